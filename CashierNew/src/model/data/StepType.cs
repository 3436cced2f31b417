namespace CashierNew.application.model.data
{
    /// <summary>
    /// One step of an automatic checkout: the key values equal HotkeyType's (StepData casts
    /// them), MOUSE_CLICK is a click at a screen position.
    /// </summary>
    public enum StepType
    {
        NONE = HotkeyType.COMBINE_NULL,
        SINGLE = HotkeyType.SINGLE,
        COMBINE_SHIFT = HotkeyType.COMBINE_SHIFT,
        COMBINE_ALT = HotkeyType.COMBINE_ALT,
        COMBINE_CONTROL = HotkeyType.COMBINE_CONTROL,
        MOUSE_CLICK
    }
}
