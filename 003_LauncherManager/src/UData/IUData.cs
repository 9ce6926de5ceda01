/*
 * Agent contracts driven by NValue parameter arrays: one executes an event, the other can refresh
 * itself and find a Unity object.
 */
using System;
using LauncherManager.Variables;
using UnityEngine;

namespace LauncherManager.UData
{
    public interface IUEventAgentHandler
    {
        void Execute(NValue[] parameters);
    }

    public interface IUObjectAgentFinder
    {
        void Refresh();
        UnityEngine.Object Find(NValue[] parameters);
    }
}
