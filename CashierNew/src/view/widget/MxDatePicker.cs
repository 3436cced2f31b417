/*
 * Wraps a DateTimePicker with a custom format and keeps its own DateTime as the value of record.
 * Value, IsShowTimePanel and Format each push their state to the picker through refreshPicker, and
 * a change made by the user is copied back and reported through callBack.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CashierNew.Properties;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// Date field (date and time when IsShowTimePanel). Text is Value in Format, by default
    /// "yyyy-MM-dd HH:mm:ss" with the time and "yyyy-MM-dd" without. callBack runs after the user
    /// picks a value.
    /// </summary>
    public class MxDatePicker : UserControl
    {
        private DateTimePicker picker;
        /// <summary>
        /// Starts at the time the control is created until Value or Text is set.
        /// </summary>
        private DateTime value = DateTime.Now;
        private bool isShowTimePanel;
        private string format;
        /// <summary>
        /// Set only while refreshPicker writes to the picker, so those programmatic changes neither
        /// overwrite value nor fire callBack.
        /// </summary>
        private bool isSetting;

        public MxDatePicker()
        {
            this.picker = new DateTimePicker();
            this.picker.Dock = DockStyle.Fill;
            this.picker.Margin = new Padding(0);
            this.picker.Format = DateTimePickerFormat.Custom;
            this.picker.Font = MxFont.Default.font_10px;
            this.picker.ValueChanged += this.picker_ValueChanged;
            this.Controls.Add(this.picker);
            this.BackColor = MxColor.Default.line_1px;
            this.Margin = new Padding(0);
            // Applies the default "yyyy-MM-dd" format and the current time before the control is
            // first shown.
            this.refreshPicker();
        }

        public Action callBack { get; set; }

        public DateTime Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
                this.refreshPicker();
            }
        }

        public bool IsShowTimePanel
        {
            get { return this.isShowTimePanel; }
            set
            {
                this.isShowTimePanel = value;
                this.refreshPicker();
            }
        }

        /// <summary>
        /// A DateTime format string; null or empty for the default.
        /// </summary>
        public string Format
        {
            get { return this.format; }
            set
            {
                this.format = value;
                this.refreshPicker();
            }
        }

        /// <summary>
        /// Reading formats value with the current format. Writing parses the string, and a string
        /// that TryParse rejects leaves Value unchanged.
        /// </summary>
        public override string Text
        {
            get { return this.value.ToString(this.getFormat()); }
            set
            {
                DateTime time;
                if (DateTime.TryParse(value, out time))
                {
                    this.Value = time;
                }
            }
        }

        private string getFormat()
        {
            if (!string.IsNullOrEmpty(this.format))
            {
                return this.format;
            }
            // The format is chosen by IsShowTimePanel only when no Format has been given.
            return this.isShowTimePanel ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";
        }

        private void refreshPicker()
        {
            this.isSetting = true;
            this.picker.CustomFormat = this.getFormat();
            // The picker cannot show dates outside its range (the designer's new DateTime(0)).
            if (this.value >= DateTimePicker.MinimumDateTime && this.value <= DateTimePicker.MaximumDateTime)
            {
                // For a value outside the range, value is still stored and Text still formats it,
                // but the picker keeps showing its previous date.
                this.picker.Value = this.value;
            }
            this.isSetting = false;
        }

        private void picker_ValueChanged(object sender, EventArgs e)
        {
            if (this.isSetting)
            {
                return;
            }
            // A change made by the user becomes the new Value before callBack runs, so callBack
            // can read it.
            this.value = this.picker.Value;
            if (this.callBack != null)
            {
                this.callBack();
            }
        }
    }
}
