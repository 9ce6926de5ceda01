using UnityEngine;
using UnityEngine.SceneManagement;

namespace CoreFoundation.Managers
{
    /// <summary>
    /// Scene configuration interface
    /// </summary>
    public interface ISceneConfigurator
    {
        /// <summary>
        /// Called when scene strategy initializing
        /// </summary>
        void OnInitializing();

        /// <summary>
        /// Called when scene strategy load scene finished
        /// </summary>
        void OnSceneLoaded();
    }
}
