/*
 * Identifies one process to watch by its process name and its file path. Both are strings with
 * pass-through properties and no validation of either value.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 进程监视数据结构
    /// </summary>
    public class CommMonitorData
    {
        private String processName;
        private String processPath;

        public string ProcessName
        {
            get
            {
                return processName;
            }

            set
            {
                processName = value;
            }
        }

        public string ProcessPath
        {
            get
            {
                return processPath;
            }

            set
            {
                processPath = value;
            }
        }
    }
}
