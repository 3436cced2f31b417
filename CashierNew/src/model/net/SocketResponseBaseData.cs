namespace CashierNew.application.model.net
{
    /// <summary>
    /// The result part of a socket answer (SocketResponData.Data): ErrCode 0 is success.
    /// </summary>
    class SocketResponseBaseData
    {
        private int errCode;

        public int ErrCode
        {
            get { return errCode; }
            set { errCode = value; }
        }

        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
    }
}
