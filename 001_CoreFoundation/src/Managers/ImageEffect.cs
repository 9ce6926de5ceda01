 /*
  * Abstract base for a screen image effect. It holds a name, a priority and an enabled flag. Each
  * internal Do* method and CheckIsValid only forwards to a protected virtual hook, so code in this
  * assembly runs the lifecycle while subclasses override just the hooks they need. OnRenderImage
  * is the one required hook; the others do nothing by default, and IsValid returns true. Refresh
  * and Commond are public no-op hooks for keyed float updates or loose arguments.
  */
 using UnityEngine;

 namespace CoreFoundation.Managers
 {
     public abstract class ImageEffect
     {
         public string Name { get; set; }

         public int Priority { get; set; }

         public bool IsEnabled { get; set; }

         public ImageEffect()
         {
             // GetType gives the concrete subclass, so a subclass named Bloom starts out named
             // "Bloom" rather than "ImageEffect".
             this.Name = this.GetType().Name;
             // Priority starts at -1 until a caller assigns one.
             this.Priority = -1;
             this.IsEnabled = true;
         }

         public virtual void Refresh(int key, float value)
         {
         }

         public virtual void Commond(params object[] args)
         {
         }

         protected virtual void OnInitialize()
         {
         }

         protected virtual void OnShutdown()
         {
         }

         /// <summary>
         /// A subclass returns false here to report that it cannot run; the base never does.
         /// </summary>
         protected virtual bool IsValid()
         {
             return true;
         }

         protected virtual void OnUpdating()
         {
         }

         protected virtual void OnPreCull()
         {
         }

         protected virtual void OnPreRender()
         {
         }

         protected virtual void OnPostRender()
         {
         }

         protected abstract void OnRenderImage(RenderTexture src, RenderTexture dst);

         internal void DoInitialize()
         {
             this.OnInitialize();
         }

         internal void DoShutdown()
         {
             this.OnShutdown();
         }

         internal bool CheckIsValid()
         {
             return this.IsValid();
         }

         internal void DoUpdating()
         {
             this.OnUpdating();
         }

         internal void DoPreCull()
         {
             this.OnPreCull();
         }

         internal void DoPreRender()
         {
             this.OnPreRender();
         }

         internal void DoPostRender()
         {
             this.OnPostRender();
         }

         /// <summary>
         /// 在所有渲染完成后进行特效Image的叠加图
         /// </summary>
         /// <param name="src">场景渲染结束后得到的一张图片,没有特效.</param>
         /// <param name="dst">需要输出一张特效渲染的图片</param>
         internal void DoRenderImage(RenderTexture src, RenderTexture dst)
         {
             this.OnRenderImage(src, dst);
         }
     }
 }
