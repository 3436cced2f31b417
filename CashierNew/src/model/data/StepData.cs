/*
 * Describes one automation step, built from a hotkey record, a click location, or nothing. Key
 * code, key text, step type and click count describe a key step. X and Y hold a mouse position.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 步骤数据结构
    /// </summary>
    class StepData
    {
        private System.Windows.Forms.Keys keyCode;
        private String keyText;
        private StepType keyType;
        private int clickCount;
        /// <summary>
        /// -1 marks that no click position was given. The hotkey and default constructors leave X
        /// and Y at -1.
        /// </summary>
        private int x=-1;
        private int y=-1;

        /// <summary>
        /// Copies the click count, key code and key text, and casts the hotkey's KeyType to
        /// StepType. The cast does not check that the value is a defined enum member. X and Y stay
        /// -1.
        /// </summary>
        public StepData(HotkeyData data)
        {
            this.ClickCount = data.ClickCount;
            this.KeyCode = data.KeyCode;
            this.KeyText = data.KeyText;
            this.KeyType = (StepType)data.KeyType;
        }

        /// <summary>
        /// Sets only X, Y and KeyType (MOUSE_CLICK). Key code, key text and click count keep their
        /// defaults: Keys.None, null and 0.
        /// </summary>
        public StepData(ClickLoactionData data)
        {
            x = data.X;
            y = data.Y;
            this.KeyType = StepType.MOUSE_CLICK;
        }

        /// <summary>
        /// Leaves every field at its default: X and Y at -1, and KeyType at the enum's zero value.
        /// </summary>
        public StepData()
        {
        }

        public System.Windows.Forms.Keys KeyCode
        {
            get
            {
                return keyCode;
            }

            set
            {
                keyCode = value;
            }
        }

        public string KeyText
        {
            get
            {
                return keyText;
            }

            set
            {
                keyText = value;
            }
        }

        public StepType KeyType
        {
            get
            {
                return keyType;
            }

            set
            {
                keyType = value;
            }
        }

        public int ClickCount
        {
            get
            {
                return clickCount;
            }

            set
            {
                clickCount = value;
            }
        }

        public int X
        {
            get
            {
                return x;
            }

            set
            {
                x = value;
            }
        }

        public int Y
        {
            get
            {
                return y;
            }

            set
            {
                y = value;
            }
        }
    }
}
