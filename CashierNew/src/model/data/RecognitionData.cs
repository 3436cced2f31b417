/*
 * Holds a set of matching values: name and class strings for an entry and for its parent, a size,
 * a list of strings, an index, a process name and several flags. Each property only stores and
 * returns its field. index starts at -1, childParentStr at an empty string and isOldMethod at
 * false, and every other field starts at its type's default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CashierNew.application.model.data
{
    class RecognitionData
    {
        private string szWindowName;
        private string szClassName;

        private string szPWindowName;
        private string szPClasName;

        /// <summary>
        /// Size is the System.Drawing struct, so it is never null; when unset it is 0 by 0, the
        /// same as Size.Empty.
        /// </summary>
        private Size size;
        private List<string> windows;

        /// <summary>
        /// Starting at -1 lets code tell an index that was never assigned from an assigned 0.
        /// </summary>
        private int index = -1;
        private int isVerifyChildParent;
        /// <summary>
        /// Starts empty rather than null, so string methods can be called on ChildParentStr of a
        /// new object without a null check.
        /// </summary>
        private string childParentStr = "";
        private string processName;
        /// <summary>
        /// isCheckIndex and isVerifyChildParent have no initializer, so they start as false and 0.
        /// </summary>
        private bool isCheckIndex;
        private bool isOldMethod = false;

        public string SzWindowName
        {
            get { return szWindowName; }
            set { szWindowName = value; }
        }

        public string SzClassName
        {
            get { return szClassName; }
            set { szClassName = value; }
        }

        public string SzPWindowName
        {
            get { return szPWindowName; }
            set { szPWindowName = value; }
        }

        public string SzPClasName
        {
            get { return szPClasName; }
            set { szPClasName = value; }
        }

        public Size Size
        {
            get { return size; }
            set { size = value; }
        }

        public List<string> Windows
        {
            get { return windows; }
            set { windows = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public int IsVerifyChildParent
        {
            get
            {
                return isVerifyChildParent;
            }

            set
            {
                isVerifyChildParent = value;
            }
        }

        public string ChildParentStr
        {
            get
            {
                return childParentStr;
            }

            set
            {
                childParentStr = value;
            }
        }

        public string ProcessName
        {
            get
            {
                return processName;
            }

            set
            {
                processName = value;
            }
        }

        public bool IsCheckIndex
        {
            get
            {
                return isCheckIndex;
            }

            set
            {
                isCheckIndex = value;
            }
        }

        public bool IsOldMethod
        {
            get
            {
                return isOldMethod;
            }

            set
            {
                isOldMethod = value;
            }
        }
    }
}
