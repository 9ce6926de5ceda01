/*
 * Exposes a public static Init entry point that only calls Register.
 */
using LuaInterface;
using UnityEngine;

public partial class UnityDelegateFactory
{

    static public void Init() { Register(); }
}
