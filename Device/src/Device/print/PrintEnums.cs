namespace Device.print
{
    /// <summary>
    /// 字体大小。值从 1 起（模板对话框按 (int)Font - 1 选下拉项），n 即放大倍数：
    /// ZHONG_SIZE 为正常字，CU_SIZE 为倍宽倍高，biggest 为三倍宽高。
    /// </summary>
    public enum Font
    {
        ZHONG_SIZE = 1,
        CU_SIZE = 2,
        biggest = 3
    }

    /// <summary>
    /// 对齐方式。LEFT_SIDE：Text 靠左、Value 靠右，撑满 Width 列。
    /// </summary>
    public enum Align
    {
        LEFT,
        CENTER,
        right,
        LEFT_SIDE
    }

    /// <summary>
    /// 打印项类型。
    /// </summary>
    public enum PrintDataType
    {
        TEXT,
        BAR_CODE,
        QR_CODE,
        LIST,
        SPACE1_ROW,
        OPEN_CASH_BOX
    }

    /// <summary>
    /// 打印机类型，顺序与设置页的打印机类型下拉项一致。none 为内置打印机。
    /// </summary>
    public enum PrinterType
    {
        none,
        NET,
        DRIVE,
        com,
        LPT,
        label
    }

    public enum PrinterStatus
    {
        success,
        printer_offline,
        port_set_error,
        port_not_open,
        port_para_error,
        port_access_denied
    }
}
