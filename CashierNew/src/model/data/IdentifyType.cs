namespace CashierNew.application.model.data
{
    /// <summary>
    /// Where the amount to collect is read from.
    /// </summary>
    public enum IdentifyType
    {
        CAPTURE,//截屏识别
        WINDOW,//窗口识别
        DISPLAY,//客显识别
        SERIAL_PORT//串口识别
    }
}
