// Stand-in for the hardware lock (the dongle behind the network lock server), which can't be had
// here. As a licence server's stand-in it refuses every request and hands nothing back.
using System;

namespace SolroVo.Common.Product
{
    /// <summary>
    /// 加密锁服务器替身：拒绝所有请求
    /// </summary>
    public static class LockServer
    {
        /// <summary>
        /// 拒绝请求的出错代码
        /// </summary>
        public const Int32 Refused = 1;

        /// <summary>
        /// 读取加密锁信息
        /// </summary>
        public static Int32 Read(LockMode mode, Int32 product, out String[] data)
        {
            data = null;
            return Refused;
        }

        /// <summary>
        /// 校验加密锁
        /// </summary>
        public static Int32 Check(LockMode mode, Int32 type, Int32 product, Int32 num, Int32 len, ref Int32 data)
        {
            return Refused;
        }

        /// <summary>
        /// 反注册
        /// </summary>
        public static Int32 Unregister(Int32 product)
        {
            return Refused;
        }
    }
}
