namespace CoreFoundation.Managers
{
    /// <summary>
    /// 场景策略
    /// </summary>
    public interface ISceneStrategy
    {
        /// <summary>
        /// 初始化
        /// </summary>
        void OnAdded(SceneObject scenObject);

        /// <summary>
        /// Counterpart of OnAdded, called when the scene object is removed.
        /// </summary>
        void OnRemoved(SceneObject scenObject);

        /// <summary>
        /// 刷新
        /// </summary>
        void OnUpdating();
    }
}
