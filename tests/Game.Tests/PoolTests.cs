using System.Collections.Generic;
using System.Linq;
using GameCommon.Pool;
using Xunit;

namespace Game.Tests
{
    public class PoolTests
    {
        class Item { public int N; }
        class SubItem : Item { }

        [Fact]
        public void Pools_ReuseRecoveredItems()
        {
            // Tag pool: last recovered comes back first; an empty tag makes a new item.
            var a = new Item { N = 1 };
            var b = new Item { N = 2 };
            CoreFoundation.Pool.recover("pool-test", a);
            CoreFoundation.Pool.recover("pool-test", b);
            Assert.Same(b, CoreFoundation.Pool.getItemByClass<Item>("pool-test"));
            Assert.Same(a, CoreFoundation.Pool.getItemByClass<Item>("pool-test"));
            var made = CoreFoundation.Pool.getItemByClass<Item>("pool-test");
            Assert.NotNull(made);
            Assert.NotSame(a, made);

            // Type pool over LookAsideList.
            var pool = new ObjectPool();
            var first = pool.Get<Item>();
            Assert.NotNull(first);
            pool.Free(first);
            Assert.Equal(1, pool.Count);
            Assert.Same(first, pool.Get<Item>());
            Assert.Equal(0, pool.Count);
        }

        [Fact]
        public void ObjectPool_Rules()
        {
            // Without auto generation an unknown type gives default.
            var pool = new ObjectPool(false);
            Assert.Null(pool.Get<Item>());

            // Lists are per exact type: a subtype freed is not handed out for its base.
            var sub = new SubItem();
            pool.Free(sub);
            Assert.Null(pool.Get<Item>());
            Assert.Same(sub, pool.Get<SubItem>());

            // ForEach visits, Flush hands every item over and empties the pool.
            pool.Free(new Item { N = 1 });
            pool.Free(new Item { N = 2 });
            pool.Free(new SubItem { N = 3 });
            var seen = new List<int>();
            pool.ForEach<Item>(o => seen.Add(((Item)o).N));
            Assert.Equal(new[] { 1, 2 }, seen.OrderBy(n => n).ToArray());
            var flushed = new List<int>();
            pool.Flush<SubItem>(o => flushed.Add(((Item)o).N));
            Assert.Equal(new[] { 3 }, flushed.ToArray());
            Assert.Equal(2, pool.Count);
            pool.Flush(o => flushed.Add(((Item)o).N));
            Assert.Equal(3, flushed.Count);
            Assert.Equal(0, pool.Count);
        }
    }
}
