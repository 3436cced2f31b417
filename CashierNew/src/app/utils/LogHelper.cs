using System;
using System.Threading.Tasks;

namespace CashierNew.application.app.utils
{
    public class LogHelper
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("log4net");

        public enum LogType
        {
            INFO,
            WARN,
            DEBUG,
            ERROR_MESSAGE,
            ERROR_EXCEPTION,
            FATAL
        }

        public static void Info(string msg)
        {
            writerLog(LogType.INFO, msg);
        }

        public static void Error(string msg)
        {
            writerLog(LogType.ERROR_MESSAGE, msg);
        }

        public static void Error(Exception ex,string msg="")
        {
            writerLog(LogType.ERROR_EXCEPTION, msg,ex);
        }

        public static void Debug(string msg)
        {
            writerLog(LogType.DEBUG, msg);
        }

        public static void Fatal(string msg)
        {
            writerLog(LogType.FATAL, msg);
        }

        public static void Warn(string msg)
        {
            writerLog(LogType.WARN, msg);
        }

        public static void writerLog(LogType type, string msg,Exception ex=null)
        {
            Task.Factory.StartNew(() =>
            {
                switch (type)
                {
                    case LogType.INFO:
                        log.Info(msg);
                        break;
                    case LogType.WARN:
                        log.Warn(msg);
                        break;
                    case LogType.DEBUG:
                        log.Debug(msg);
                        break;
                    case LogType.ERROR_MESSAGE:
                        log.Error(msg);
                        break;
                    case LogType.ERROR_EXCEPTION:
                        log.Error(msg, ex);
                        break;
                    case LogType.FATAL:
                        log.Fatal(msg);
                        break;
                    default:
                        break;
                }

            }).ContinueWith(t =>
            {
                Program.WriteLog(t.Exception, "TaskException:writerLog");
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        
    }

   
}
