/*
 * Pairs an int version code with a task id; unlike the other types in this namespace, the task id
 * here is a string, not a long.
 */
namespace CashierNew.application.model.net
{
    class VersionData
    {
        private int versionCode;
        private string taskId;
        public int VersionCode
        {
            get { return this.versionCode; }
            set { this.versionCode = value; }
        }
        public string TaskId
        {
            get { return this.taskId; }
            set { this.taskId = value; }
        }
    }
}
