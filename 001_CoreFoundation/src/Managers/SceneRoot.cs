/*
 * Marks the root object of a scene and links it to its Scene wrapper. In the editor with launchApp
 * set, playing from a scene while the build-index-0 scene is not loaded switches to that scene
 * first. Otherwise Prepare and Initialize run right away when App already exists, or once each
 * when App raises Preparing and Initializing.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace CoreFoundation.Managers
{
    [AddComponentMenu("MelvaLio/Scene Root")]
    public class SceneRoot : MonoBehaviour
    {
        [Tooltip("True will load the first level in build settings.")]
        [SerializeField]
        bool launchApp = true;

        Scene scene = null;

        void Awake()
        {
            if (App.Instance == null)
            {
                if (Application.isEditor && launchApp)
                {
                    if (!UnityEngine.SceneManagement.SceneManager.GetSceneByBuildIndex(0).IsValid())
                    {
                        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
                        return;
                    }
                }
                // Each handler removes itself before it runs, so it fires only once.
                Action<Whether> preparingCallback = null;
                preparingCallback = (Whether result) =>
                {
                    App.Preparing -= preparingCallback;
                    Prepare();
                };
                App.Preparing += preparingCallback;
                Action<Whether> initializingCallback = null;
                initializingCallback = (Whether result) =>
                {
                    App.Initializing -= initializingCallback;
                    Initialize();
                };
                App.Initializing += initializingCallback;
            }
            else
            {
                Prepare();
                Initialize();
            }
        }

        /// <summary>
        /// Clears the wrapper's Root so that Scene.IsValid turns false once this component is gone.
        /// </summary>
        void OnDestroy()
        {
            if (scene != null)
            {
                scene.Root = null;
            }
        }

        private void Prepare()
        {
        }

        private void Initialize()
        {
        }

        internal void OnSceneLoaded(Scene scene)
        {
            this.scene = scene;
        }
    }
}
