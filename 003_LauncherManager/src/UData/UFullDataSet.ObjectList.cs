using System.Collections.Generic;

namespace LauncherManager.UData
{
    public partial class UFullDataSet
    {
        private partial class ObjectList
        {
            /// <summary>
            /// Typed copy of the items; an item that is not a T comes back as null, as in GetValue.
            /// </summary>
            public List<T> GetValues<T>() where T : UnityEngine.Object
            {
                List<T> res = new List<T>(objectVals.Count);
                for (int i = 0, count = objectVals.Count; i < count; i++) {
                    res.Add(objectVals[i] as T);
                }
                return res;
            }
        }
    }
}
