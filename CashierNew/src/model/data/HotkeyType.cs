namespace CashierNew.application.model.data
{
    /// <summary>
    /// A shortcut: not set (COMBINE_NULL), one key, or a key with Shift/Alt/Ctrl. StepType uses
    /// the same values for key steps.
    /// </summary>
    public enum HotkeyType
    {
        COMBINE_NULL,
        SINGLE,
        COMBINE_SHIFT,
        COMBINE_ALT,
        COMBINE_CONTROL
    }
}
