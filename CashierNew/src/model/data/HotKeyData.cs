
/*
 * One hotkey entry with an id, a key code, text for the key, a type and a click count.
 */
namespace CashierNew.application.model.data
{
    class HotkeyData
    {
        private int id;
        private System.Windows.Forms.Keys keyCode;
        private string keyText;
        private HotkeyType keyType;
        private int clickCount;

        /// <summary>
        /// Sets the id to 10000 + i, so i = 3 gives 10003. The parameterless constructor leaves the
        /// id at 0.
        /// </summary>
        public HotkeyData(int i)
        {
            id = (10000 + i);
        }

        public HotkeyData() { }

        public void resetId(int i)
        {
            this.id = (10000 + i);
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public System.Windows.Forms.Keys KeyCode
        {
            get { return keyCode; }
            set { keyCode = value; }
        }

        public string KeyText
        {
            get { return keyText; }
            set { keyText = value; }
        }

        public HotkeyType KeyType
        {
            get { return keyType; }
            set { keyType = value; }
        }

        public int ClickCount
        {
            get { return clickCount; }
            set { clickCount = value; }
        }

        /// <summary>
        /// The argument passed in is not read. A new instance is always built and returned, so
        /// callers must use the return value. The key type is set to SINGLE, and KeyText is filled
        /// in by DeviceLib's KeyCharUtil.KeyCodeToStr.
        /// </summary>
        public static HotkeyData initHotkeyData(HotkeyData hotkeyData, System.Windows.Forms.Keys key)
        {
            hotkeyData = new HotkeyData();
            hotkeyData.KeyType = HotkeyType.SINGLE;
            hotkeyData.KeyCode = key;
            hotkeyData.KeyText = DeviceLib.hotKey.KeyCharUtil.KeyCodeToStr(key);
            return hotkeyData;
        }

    }
}
