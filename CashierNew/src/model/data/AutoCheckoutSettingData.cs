/*
 * Holds the auto-checkout settings: an ordered list of steps plus a run period, an input amount
 * and a delay. It also keeps two older lists, one of hotkeys and one of click locations.
 * transformNewData turns one of those older lists into steps and then empties both lists.
 * resetData rebuilds the first ten steps as blank entries and restores the numeric settings. clone
 * makes a separate copy by writing the object to JSON and reading it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CashierNew.application.model.data
{
    class AutoCheckoutSettingData
    {
        /// <summary>
        /// Older list of key-press entries. transformNewData turns it into steps and then empties
        /// it.
        /// </summary>
        private List<HotkeyData> hotKeyList = new List<HotkeyData>();
        /// <summary>
        /// Older list of click positions. transformNewData turns it into steps when type is 1, and
        /// every call empties it.
        /// </summary>
        private List<ClickLoactionData> mouseList = new List<ClickLoactionData>();
        /// <summary>
        /// Ordered steps used by the current settings. transformNewData and resetData both add to
        /// it, and neither one removes entries.
        /// </summary>
        private List<StepData> stepList = new List<StepData>();
        /// <summary>
        /// Starts at -1. resetData sets it back to -1.
        /// </summary>
        private int step = -1;
        /// <summary>
        /// Starts at 300. resetData sets it back to 300.
        /// </summary>
        private int periodSecond = 300;
        private int inputAmount = 0;
        /// <summary>
        /// A new instance starts at 300, but resetData sets this to 0.
        /// </summary>
        private int delayMillisecond = 300;

        public AutoCheckoutSettingData() { }

        /// <summary>
        /// Writes this object to a JSON string with CommonLib.Json and parses it back. The copy
        /// therefore holds only what that serializer writes and reads.
        /// </summary>
        public AutoCheckoutSettingData clone()
        {
            return CommonLib.Json.parseObject<AutoCheckoutSettingData>(CommonLib.Json.toJsonString(this, false));
        }

        /// <summary>
        /// Appends steps and does not replace them. Type 0 turns each hotkey into a step. Type 1
        /// turns each click location into a step. Any other value adds nothing. Both older lists
        /// are emptied afterward in every case. So with type 0, all click locations are dropped,
        /// and a second call adds nothing.
        /// </summary>
        public void transformNewData(int type = 0)
        {
            switch(type)
            {
                case 0:
                    foreach(HotkeyData h in hotKeyList)
                    {
                        StepList.Add(new StepData(h));
                    }
                    break;
                case 1:
                    foreach (ClickLoactionData c in mouseList)
                    {
                        StepList.Add(new StepData(c));
                    }
                    break;
            }
            // Clearing both lists no matter the type keeps the same entries from being turned into
            // steps twice.
            hotKeyList.Clear();
            mouseList.Clear();
        }

        /// <summary>
        /// Makes sure at least ten steps exist and blanks the first ten. Entries past index 9 are
        /// left as they are.
        /// </summary>
        public void resetData()
        {
            hotKeyList.Clear();
            mouseList.Clear();
            for (int i = 0; i < 10;++i )
            {
                // Each pass adds at most one step, so the list always has at least i+1 entries
                // before it is indexed. Example: starting from 7 steps, passes 0, 1 and 2 each add
                // one, reaching 10, and no more are added after that.
                if (StepList.Count < 10)
                {
                    StepList.Add(new StepData());
                }

                StepData step = StepList[i];
                step.ClickCount = 0;
                step.KeyCode = System.Windows.Forms.Keys.None;
                step.KeyType = StepType.NONE;
                step.KeyText = string.Empty;
                // -1 for X and Y matches the default of a new ClickLoactionData and marks the
                // position as not set.
                step.X = -1;
                step.Y = -1;
            }
            DelayMillisecond = 0;
            PeriodSecond = 300;
            Step = -1;
            InputAmount = 0;
        }

        public List<HotkeyData> HotKeyList
        {
            get { return hotKeyList; }
            set { hotKeyList = value; }
        }
        public List<ClickLoactionData> MouseList
        {
            get { return mouseList; }
            set { mouseList = value; }
        }
        public int Step
        {
            get { return step; }
            set { step = value; }
        }
        public int PeriodSecond
        {
            get { return periodSecond; }
            set { periodSecond = value; }
        }
        public int InputAmount
        {
            get { return inputAmount; }
            set { inputAmount = value; }
        }
        public int DelayMillisecond
        {
            get { return delayMillisecond; }
            set { delayMillisecond = value; }
        }
        public List<StepData> StepList
        {
            get { return stepList; }
            set { stepList = value; }
        }
    }
}
