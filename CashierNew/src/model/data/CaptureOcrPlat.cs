namespace CashierNew.application.model.data
{
    /// <summary>
    /// The text recognition used for a screen capture (CaptureData.Platform).
    /// </summary>
    class CaptureOcrPlat
    {
        public const string LOCAL_ONE = "local_one";//本地识别一
        public const string LOCAL_TWO = "local_two";//本地识别二
    }
}
