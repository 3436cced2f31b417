/*
 * Printer states as integer codes. Paused through Waiting each take one distinct bit, so several
 * states can be combined in one value and tested bit by bit.
 */
namespace Device.print
{
    public enum ePrinterState
    {
        UnknownStatus = -1,
        /// <summary>
        /// Ready follows -1 implicitly, so it is 0 and sets no bit.
        /// </summary>
        Ready,
        Paused,
        Error,
        PendingDeletion = 4,
        PaperJam = 8,
        NoPaper = 16,
        ManualFeedPaper = 32,
        PaperProblem = 64,
        OffLine = 128,
        Transmitting = 256,
        Busy = 512,
        Printing = 1024,
        OutputBinFull = 2048,
        NotAvailable = 4096,
        Processing = 16384,
        Initializing = 32768,
        WarmingUp = 65536,
        TonerLow = 131072,
        NoToner = 262144,
        PagePunt = 524288,
        UserIntervention = 1048576,
        OutOfMemory = 2097152,
        DoorIsOpen = 4194304,
        Waiting = 536870912
    }
}
