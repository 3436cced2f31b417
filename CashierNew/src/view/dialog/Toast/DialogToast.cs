namespace CashierNew.application.view.dialog.Toast
{
    /// <summary>
    /// Kinds of toast for DialogManage.showToast(msg, type); the kind becomes the toast's title.
    /// </summary>
    public class DialogToast
    {
        public enum TYPE
        {
            SUCCESS,
            ERROR,
            WARNING
        }

        public static string getTitle(TYPE type)
        {
            switch (type)
            {
                case TYPE.SUCCESS:
                    return "成功";
                case TYPE.ERROR:
                    return "错误";
                default:
                    return "提示";
            }
        }
    }
}
