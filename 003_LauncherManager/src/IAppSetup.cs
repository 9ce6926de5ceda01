/*
 * App startup contract with two coroutine steps, Prepare and Initialize, plus init and lifecycle
 * notifications.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LauncherManager
{
    public interface IAppSetup
    {
        void init();
        IEnumerator Prepare();
        IEnumerator Initialize();
        void OnInitialized();
        void OnShutdown();
    }
}
