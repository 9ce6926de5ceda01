/*
 * Holds an ordered set of ImageEffect objects for a camera and drives each of them through Unity's
 * camera callbacks. Every frame the effects are re-sorted by ascending Priority. Pre-cull and
 * pre-render hooks run in that order, and post-render hooks run in reverse. OnRenderImage chains
 * the enabled and valid effects, so each effect's output becomes the next one's input, with
 * temporary render textures between steps. OnLateUpdate is not a Unity message, so it runs only
 * when called from outside; it acts only after Start has initialized the effects and while Open is
 * true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CoreFoundation.Managers
{
    [AddComponentMenu("")]
    class ImageEffectProcessor : MonoBehaviour
    {
        /// <summary>
        /// Effects in processing order; Update re-sorts this list by Priority, so insertion order
        /// holds only until the next frame.
        /// </summary>
        List<ImageEffect> imageEffectList = new List<ImageEffect>();
        private List<ImageEffect> ImageEffectList { get { return imageEffectList; } }

        /// <summary>
        /// Scratch list reused by OnRenderImage to avoid allocating each frame; it holds only that
        /// frame's enabled and valid effects.
        /// </summary>
        List<ImageEffect> validList = new List<ImageEffect>();
        /// <summary>
        /// Set by Start once the registered effects are initialized and cleared in OnDestroy;
        /// OnLateUpdate does nothing while it is false.
        /// </summary>
        bool isInit = false;

        public bool Open { get; set; }

        /// <summary>
        /// Duplicates are ignored. The effect is not initialized here, so an effect added after
        /// Start never gets DoInitialize from this class.
        /// </summary>
        public void AddImageEffect(ImageEffect imageEffect)
        {
            if (!ImageEffectList.Contains(imageEffect))
            {
                ImageEffectList.Add(imageEffect);
            }
        }

        /// <summary>
        /// The effect is shut down only when it was actually registered; a null or unknown effect
        /// returns false with no side effects.
        /// </summary>
        public bool RemoveImageEffect(ImageEffect imageEffect)
        {
            if (imageEffect == null)
            {
                return false;
            }
            if (ImageEffectList.Remove(imageEffect))
            {
                imageEffect.DoShutdown();
                return true;
            }
            return false;
        }

        public ImageEffect GetImageEffect(string name)
        {
            var list = ImageEffectList;
            for (var i = 0; i < list.Count; ++i)
            {
                var effect = list[i];
                if (effect.Name == name)
                {
                    return effect;
                }
            }
            return null;
        }

        public void OnLateUpdate()
        {
            if (!Open || !isInit)
                return;
            // Counts enabled effects that report valid after their update. A count of zero
            // disables this component, which stops Unity's camera callbacks on it. Because this
            // method is called from outside, it can switch the component back on once an effect
            // becomes valid.
            var count = 0;
            var list = ImageEffectList;
            for (var i = 0; i < list.Count; ++i)
            {
                var effect = list[i];
                if (effect == null || !effect.IsEnabled)
                    continue;
                effect.DoUpdating();
                if (effect.CheckIsValid())
                {
                    count++;
                }
            }
            enabled = count > 0;
        }

        void Start()
        {
            foreach (var effect in ImageEffectList)
            {
                effect.DoInitialize();
            }
            isInit = true;
        }

        // Update is called once per frame
        void Update()
        {
            if (!App.IsInitialized)
                return;
            // Ascending Priority, so lower values render first. List.Sort is not stable, so
            // effects with equal priority have no fixed order.
            imageEffectList.Sort(SortByPriority);
        }

        void OnPreCull()
        {
            if (!App.IsInitialized)
                return;
            for (var i = 0; i < imageEffectList.Count; ++i)
            {
                var effect = imageEffectList[i];
                if (effect.IsEnabled)
                {
                    effect.DoPreCull();
                }
            }
        }

        void OnPreRender()
        {
            if (!App.IsInitialized)
                return;
            for (var i = 0; i < imageEffectList.Count; ++i)
            {
                var effect = imageEffectList[i];
                if (effect.IsEnabled)
                {
                    effect.DoPreRender();
                }
            }
        }

        void OnPostRender()
        {
            if (!App.IsInitialized)
                return;
            // Runs in reverse, so the last effect prepared in OnPreRender is the first to finish
            // here.
            for (var i = imageEffectList.Count - 1; i >= 0; --i)
            {
                var effect = imageEffectList[i];
                if (effect.IsEnabled)
                {
                    effect.DoPostRender();
                }
            }
        }

        void OnRenderImage(RenderTexture src, RenderTexture dst)
        {
            // Before the app is ready, the source is copied straight through so the camera still
            // outputs an image.
            if (!App.IsInitialized)
            {
                Graphics.Blit(src, dst);
                return;
            }
            validList.Clear();
            for (var i = 0; i < imageEffectList.Count; ++i)
            {
                var effect = imageEffectList[i];
                if (!effect.IsEnabled || !effect.CheckIsValid())
                    continue;
                validList.Add(effect);
            }
            if (validList.Count == 0)
            {
                Graphics.Blit(src, dst);
                return;
            }
            // Example with three valid effects A, B and C. A renders src into temporary T1. B
            // renders T1 into T2, and T1 is then released. C renders T2 into dst, and T2 is
            // released. src is never released because Unity owns it.
            RenderTexture effectSrc = src;
            for (var i = 0; i < validList.Count; ++i)
            {
                var effect = validList[i];
                var srcTmp = effectSrc;
                if (i == validList.Count - 1)
                {
                    effect.DoRenderImage(effectSrc, dst);
                }
                else
                {
                    // Intermediate targets copy the source's size, depth and format, so every
                    // effect gets input of the same shape.
                    var rt = RenderTexture.GetTemporary(src.width, src.height, src.depth, src.format);
                    effect.DoRenderImage(effectSrc, rt);
                    effectSrc = rt;
                }
                // srcTmp is the previous step's temporary texture, which is no longer needed once
                // this effect has read it.
                if (srcTmp != src)
                {
                    RenderTexture.ReleaseTemporary(srcTmp);
                }
            }
        }

        /// <summary>
        /// Shuts down every registered effect but leaves them in the list.
        /// </summary>
        void OnDestroy()
        {
            isInit = false;
            var list = ImageEffectList;
            if (list != null)
            {
                for (var i = 0; i < list.Count; ++i)
                {
                    list[i].DoShutdown();
                }
            }
        }

        private int SortByPriority(ImageEffect a, ImageEffect b)
        {
            return a.Priority.CompareTo(b.Priority);
        }
    }
}
