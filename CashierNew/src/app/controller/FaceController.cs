/*
 * Bridges the cashier to a native payment-terminal library over a serial port. init registers the
 * static receive callback before the global init call. sendData turns FunctionId values into
 * numeric function ids and payloads. Both pass the native return code to getErrorMessage, which
 * toasts known failures. Codes received from the device enter the same MainController.requestCode
 * path as scanner input, and InitController's logout shuts the library down through
 * wxposGlobalDestroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System.Runtime.InteropServices;
using CashierNew.Properties;
using CashierNew.application.app.utils;
using CommonLib;

namespace CashierNew.application.app.controller
{
    class FaceController : MarshalByRefObject
    {
        private static FaceController instance;

        /// <summary>
        /// Mirrors one native port entry. With default marshalling each string field is a pointer,
        /// which fixes the stride that getPortList steps by.
        /// </summary>
        public struct WxposPort
        {
            public string comPortBuf;		//串口名
            public string portDescription;	//描述
        };

        private delegate void RecvCallback(int functionId, String pData, IntPtr pContext);

        [DllImport("LibWxpayFacePos.dll", EntryPoint = "wxposGetPortList")]
        private static extern int wxposGetPortList(ref IntPtr pPortList, ref int pPortCount);

        [DllImport("LibWxpayFacePos.dll", EntryPoint = "wxposReleasePortList")]
        private static extern void wxposReleasePortList(IntPtr pPortList);

        [DllImport("LibWxpayFacePos.dll", EntryPoint = "wxposGlobalInit")]
        private static extern int wxposGlobalInit(string comPort);

        [DllImport("LibWxpayFacePos.dll", EntryPoint = "wxposGlobalDestroy")]
        extern public static int wxposGlobalDestroy();

        [DllImport("LibWxpayFacePos.dll", EntryPoint = "wxposSetRecvCallback", CharSet = CharSet.Unicode)]
        private static extern void wxposSetRecvCallback(RecvCallback callback, IntPtr pContext);

        [DllImport("LibWxpayFacePos.dll", EntryPoint = "wxposSend")]
        private static extern int wxposSend(int functionId, string data);

        /// <summary>
        /// Kept in a static field so the delegate handed to the native side stays reachable for the
        /// life of the process. A collected delegate would leave the library calling a dead
        /// function pointer.
        /// </summary>
        private static RecvCallback callback = (int functionId, String data, IntPtr context) =>
        {
            switch (functionId)
            {
                // Function 1001 carries a code field. CR and LF are stripped before it goes to
                // requestCode as a string code, so "1234\r\n" becomes "1234".
                case 1001:
                    Dictionary<string, object> obj = data.parseObject<Dictionary<string, object>>();
                    if (obj.ContainsKey("code"))
                    {
                        string result = (string)obj["code"];//支付条件
                        if (result.Contains("\n"))
                        {
                            result = result.Replace("\n", "");
                        }
                        if (result.Contains("\r"))
                        {
                            result = result.Replace("\r", "");
                        }
                        MainController.requestCode(Device.scanner.Code_Type.STRING_CODE, result);
                    }
                    break;
                case 4004:
                    // The text is converted to GBK bytes, and those bytes are read back as UTF-8
                    // before being shown.
                    DialogManage.getInstance().showToast(Encoding.UTF8.GetString(Encoding.GetEncoding("GBK").GetBytes(data)), 2);
                    break;
            }
        };

        public static FaceController getInstance()
        {
            if (instance == null)
            {
                instance = PolicyInjection.Create<FaceController>();
            }

            return instance;
        }

        /// <summary>
        /// 初始化串口、成功返回true、失败返回false
        /// </summary>
        /// <param name="com"></param>
        /// <returns></returns>
        public bool init(string com)
        {
            // No configured port counts as success: nothing is registered or opened, and true is
            // returned.
            if (string.IsNullOrEmpty(com))
            {
                return true;
            }
            int code = 0;
            try
            {
                // Registration comes first, so the handler is already in place when the port is
                // opened.
                wxposSetRecvCallback(callback, new IntPtr(0));

                code = wxposGlobalInit(com);
                // The returned message text is dropped; only its toast matters here, and the
                // return value still comes from code.
                getErrorMessage(code);
            }
            catch (Exception ex)
            {
                DialogManage.getInstance().showToast(ex.GetType().Name + ":" + ex.Message, 2);
                Program.WriteLog(ex);
                return false;
            }

            // If the native call throws, init returns false.
            return code == 0;
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool sendData(FunctionId id, string data = "")
        {
            int code = 0;
            try
            {
                switch (id)
                {
                    //支付
                    case FunctionId.PAY:
                        // Zero and negative amounts stop here with a toast and false, before
                        // anything reaches the device.
                        if (DecimalUtil.getDecimal(data).CompareTo(0.00M) <= 0)
                        {
                            DialogManage.getInstance().showToast("请输入正确的金额", 2);
                            return false;
                        }
                        // The amount is scaled by 100 before sending. For example, "12.34" becomes
                        // 1234.00, which is formatted through decimal2String_0 and sent as the
                        // cost field.
                        string rate = DecimalUtil.decimal2String_0(decimal.Multiply(DecimalUtil.getDecimal(data), DecimalUtil.getDecimal("100")));
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        dic.Add("cost", rate);
                        code = wxposSend(1001, dic.toJsonString());
                        break;
                    case FunctionId.PAY_RESULT:
                        // Only the exact string SUCCESS reports success. Null, empty or any other
                        // value, including lowercase success, sends the FAIL payload.
                        if (!string.IsNullOrEmpty(data) && data.Equals("SUCCESS"))
                        {
                            code = wxposSend(1002, "{pay_result:SUCCESS}");
                        }
                        else
                        {
                            code = wxposSend(1002, "{pay_result:FAIL}");
                        }
                        break;
                    //会员码支付
                    case FunctionId.MEMBER:
                        code = wxposSend(1003, "");
                        break;
                    //返回首页
                    case FunctionId.BACK_MAIN:
                        code = wxposSend(1004, "");
                        break;
                    //下单
                    case FunctionId.APPLET:
                        code = wxposSend(2001, data);
                        break;
                }
            }
            catch (Exception ex)
            {
                DialogManage.getInstance().showToast(ex.GetType().Name + ":" + ex.Message, 2);
                Program.WriteLog(ex);
                return false;
            }

            // Exceptions have already returned false above. A FunctionId with no case leaves code
            // at 0, so it sends nothing and still returns true.
            getErrorMessage(code);

            return code == 0;
        }

        /// <summary>
        /// 获取可用串口
        /// </summary>
        /// <returns></returns>
        public List<string> getPortList()
        {
            IntPtr pPortList = IntPtr.Zero;
            int pPortCount = 0;
            // The native side fills in a pointer to a contiguous array and its count. A count of 0
            // yields an empty list.
            wxposGetPortList(ref pPortList, ref pPortCount);
            WxposPort[] ports = new WxposPort[pPortCount];
            List<string> list = new List<string>();
            for (int i = 0; i < pPortCount; i++)
            {
                // Each entry sits one struct size further on. In a 64-bit process two 8-byte
                // pointers make the size 16, so entry 2 is read at base + 32.
                IntPtr p = (IntPtr)((long)pPortList + i * Marshal.SizeOf(typeof(WxposPort)));
                ports[i] = (WxposPort)Marshal.PtrToStructure(p, typeof(WxposPort));
                list.Add(ports[i].comPortBuf);
            }
            return list;
        }

        /// <summary>
        /// 获取错误信息
        /// </summary>
        /// <returns></returns>
        private static string getErrorMessage(int errorCode)
        {
            // Codes not listed, including 0 for success, leave the text empty, so no toast is
            // shown and an empty string is returned.
            string result = string.Empty;
            switch (errorCode)
            {
                case -1:
                    result = "操作失败(初始化/请求/响应/设置失败等)";
                    break;
                case -2:
                    result = "运行超时";
                    break;
                case 3:
                    result = "运行时错误";
                    break;
                case -4:
                    result = "参数错误";
                    break;
                case -5:
                    result = "连接处于断开/失败状态";
                    break;
                case -10:
                    result = "未初始化错误";
                    break;
                case -11:
                    result = "操作失败(初始化/请求/响应/设置失败等)";
                    break;
                case -12:
                    result = "数据包超出限制(请求大小限制暂定10k)";
                    break;
                case -20:
                    result = "未知错误";
                    break;
            }
            // Known codes are shown together with their number. For example, -2 produces a toast
            // that starts with 错误码-2 and then gives its message.
            if (!string.IsNullOrEmpty(result))
            {
                result = string.Format("错误码{0}：{1}", errorCode, result);
                DialogManage.getInstance().showToast(result, 2);
            }

            return result;
        }
    }
}
