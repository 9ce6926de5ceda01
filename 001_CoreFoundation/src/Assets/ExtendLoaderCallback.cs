using System;
using UnityEngine;

namespace CoreFoundation.Assets
{
    /// <summary>
    /// 扩展加载
    /// </summary>
    public delegate UnityEngine.Object ExtendLoaderCallback(string name, Type type);
}
