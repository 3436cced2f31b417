/*
 * Describes a screen capture setup: a parent window's name and class, a rectangle, a second X/Y
 * pair, and image settings. It can be copied through ICloneable.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// Each field is a value type or a string, and .NET strings cannot be changed in place. So the
    /// shallow copy from Clone is fully separate from the original.
    /// </summary>
    public class CaptureData : ICloneable
    {
        /// <summary>
        /// The window's name and class name are kept as strings. Both are null until assigned.
        /// </summary>
        private string szPWindowName;

        public string SzPWindowName
        {
            get { return szPWindowName; }
            set { szPWindowName = value; }
        }
        private string szPClasName;

        public string SzPClasName
        {
            get { return szPClasName; }
            set { szPClasName = value; }
        }
        private int x;

        public int X
        {
            get { return x; }
            set { x = value; }
        }
        private int y;

        public int Y
        {
            get { return y; }
            set { y = value; }
        }
        private int width;

        public int Width
        {
            get { return width; }
            set { width = value; }
        }
        private int height;

        public int Height
        {
            get { return height; }
            set { height = value; }
        }
        private bool isFixedPoint;

        public bool IsFixedPoint
        {
            get { return isFixedPoint; }
            set { isFixedPoint = value; }
        }
        /// <summary>
        /// Starts at -1, unlike the other integer settings, which start at 0.
        /// </summary>
        private int average = -1;

        public int Average
        {
            get { return average; }
            set { average = value; }
        }
        private int erosionValue;

        public int ErosionValue
        {
            get { return erosionValue; }
            set { erosionValue = value; }
        }
        private int expansionValue;

        public int ExpansionValue
        {
            get { return expansionValue; }
            set { expansionValue = value; }
        }
        /// <summary>
        /// Starts at 1.0, not 0.
        /// </summary>
        private double multiple = 1d;

        public double Multiple
        {
            get { return multiple; }
            set { multiple = value; }
        }
        private bool isClear;

        public bool IsClear
        {
            get { return isClear; }
            set { isClear = value; }
        }
        /// <summary>
        /// A second X/Y pair, separate from the X and Y of the rectangle.
        /// </summary>
        private int xP;

        public int XP
        {
            get { return xP; }
            set { xP = value; }
        }
        private int yP;

        public int YP
        {
            get { return yP; }
            set { yP = value; }
        }
        /// <summary>
        /// Starts as an empty string, not null, so it can be read without a null check.
        /// </summary>
        private string platform = "";

        public string Platform
        {
            get { return platform; }
            set { platform = value; }
        }
        /// <summary>
        /// Starts at 500.
        /// </summary>
        private int cutTick = 500;

        public int CutTick
        {
            get { return cutTick; }
            set { cutTick = value; }
        }
        private bool isPixelDeal;

        public bool IsPixelDeal
        {
            get { return isPixelDeal; }
            set { isPixelDeal = value; }
        }

        /// <summary>
        /// MemberwiseClone copies every field as it stands, including the defaults above.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
