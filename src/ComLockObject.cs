/*
 * Exposes a COM-visible, dual-interface object that forwards read, reread, check and unregister
 * calls to a ProductManager switched to network lock mode. Each call returns that manager's
 * integer error code. LockReadNet joins the returned strings into one COM-friendly string, and
 * clientResponse posts a window message only when a nonzero window handle is held.
 */
using System;
using System.Runtime.InteropServices;

namespace SolroVo.Common.Product
{
    /// <summary>
    /// Summary description for ComLockObject.
    /// </summary>
    [ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("A2691E8B-BBDC-34E3-B64E-80ECE4A47B00")]
    public class ComLockObject
    {
        private const Int32 pb_windowMessage = 1025;
        private const String splitChar = "##";
        /// <summary>
        /// Zero means no client window, so clientResponse skips sending.
        /// </summary>
        private Int32 clientWindow = 0;

        [DllImport("User32.dll")]
        private static extern Int32 SendMessage(Int32 hWnd, Int32 Msg, Int32 wParam, Int32 lParam);

        /// <summary>
        /// LockObject对象管理类
        /// </summary>
        private ProductManager manager = new ProductManager();

        public ComLockObject()
        {
            // Set once at construction so every later manager call runs in network mode.
            manager.NetMode = LockMode.Network;
        }

        /// <summary>
        /// 客户端消息窗口句柄设置接口(当前不保存句柄)
        /// </summary>
        /// <param name="windowHandle">消息窗口句柄</param>
        public void setClientWindow(Int32 windowHandle)
        {
        }

        /// <summary>
        /// 网络链接模式读取本机加密锁信息
        /// </summary>
        /// <param name="product">产品代码</param>
        /// <param name="len">返回读取字段的长度</param>
        /// <param name="lockdata">返回读取的锁信息内容</param>
        /// <returns>出错代码</returns>
        public Int32 LockReadNet(Int32 product, ref UInt32 len, ref String lockdata)
        {
            String[] data = new String[0];
            // Starts at -1 so an exception thrown by LockRead is reported as a nonzero error and
            // skips the join.
            Int32 err = -1;
            try
            {
                err = manager.LockRead(product, ref len, ref data);
            }
            catch (Exception)
            {
            }
            // Strings are joined only on success, which leaves lockdata unchanged on any error.
            if (err == 0)
            {
                //对返回的字符串数据进行拼接
                for (Int32 ix = 0; ix < data.Length; ix++)
                {
                    // Each item is appended with a trailing "##" onto whatever lockdata already
                    // holds; data {"A","B"} appends "A##B##".
                    lockdata += data[ix];
                    lockdata += splitChar;
                }
            }

            return err;
        }

        /// <summary>
        /// 网络链接模式重读加密锁
        /// </summary>
        /// <param name="product">产品代码</param>
        /// <returns>出错代码</returns>
        public Int32 LockRereadNet(Int32 product)
        {
            Int32 err = 0;
            try
            {
                // Overload that takes only the product code and returns no lock data.
                err = manager.LockRead(product);
            }
            catch
            {
            }
            return err;
        }

        /// <summary>
        /// 网络链接模式校验本机加密锁
        /// </summary>
        /// <param name="type">加密校验类型</param>
        /// <param name="product">产品代码</param>
        /// <param name="num">锁内计算公式编号</param>
        /// <param name="len">计算公式参数长度</param>
        /// <param name="data">传入参数值数据</param>
        /// <returns>出错代码</returns>
        public Int32 LockCheckNet(Int32 type, Int32 product, Int32 num, Int32 len, ref Int32 data)
        {
            // No try/catch here, so exceptions from LockCheck reach the COM caller.
            return manager.LockCheck(type, product, num, len, ref data);
        }

        /// <summary>
        /// 网络链接模式反注册
        /// </summary>
        /// <param name="product">产品代码</param>
        /// <returns>出错代码</returns>
        public Int32 UnregisterLock(Int32 product)
        {
            return manager.UnRegisterNet(product);
        }

        /// <summary>
        /// 客户端响应函数，响应客户端的警报信息
        /// </summary>
        private void clientResponse()
        {
            if (this.clientWindow != 0)
            {
                // Sent only when a handle is held, with fixed wParam and lParam of 10.
                SendMessage(this.clientWindow, pb_windowMessage, 10, 10);
            }
        }
    }
}
