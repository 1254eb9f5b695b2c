namespace SolroVo.Common.Product
{
    /// <summary>
    /// 加密锁连接模式
    /// </summary>
    public enum LockMode
    {
        /// <summary>
        /// 本机模式
        /// </summary>
        Local,
        /// <summary>
        /// 网络模式
        /// </summary>
        Network
    }
}
