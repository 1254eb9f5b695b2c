using System;

namespace SolroVo.Common.Product
{
    /// <summary>
    /// 加密锁对象管理类
    /// </summary>
    public class ProductManager
    {
        /// <summary>
        /// 加密锁连接模式
        /// </summary>
        public LockMode NetMode { get; set; }

        /// <summary>
        /// 读取加密锁信息
        /// </summary>
        /// <param name="product">产品代码</param>
        /// <param name="len">返回读取字段的长度</param>
        /// <param name="data">返回读取的字段</param>
        /// <returns>出错代码</returns>
        public Int32 LockRead(Int32 product, ref UInt32 len, ref String[] data)
        {
            String[] fields;
            Int32 err = LockServer.Read(NetMode, product, out fields);
            if (err == 0)
            {
                data = fields;
                len = (UInt32)fields.Length;
            }
            return err;
        }

        /// <summary>
        /// 重读加密锁
        /// </summary>
        /// <param name="product">产品代码</param>
        /// <returns>出错代码</returns>
        public Int32 LockRead(Int32 product)
        {
            UInt32 len = 0;
            String[] data = new String[0];
            return LockRead(product, ref len, ref data);
        }

        /// <summary>
        /// 校验加密锁
        /// </summary>
        /// <returns>出错代码</returns>
        public Int32 LockCheck(Int32 type, Int32 product, Int32 num, Int32 len, ref Int32 data)
        {
            return LockServer.Check(NetMode, type, product, num, len, ref data);
        }

        /// <summary>
        /// 网络模式反注册
        /// </summary>
        /// <param name="product">产品代码</param>
        /// <returns>出错代码</returns>
        public Int32 UnRegisterNet(Int32 product)
        {
            return LockServer.Unregister(product);
        }
    }
}
