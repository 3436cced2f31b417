using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// Base of the plain settings pages: one row per field (a caption on the left, the input on
    /// the right) in a scrolling table. Subclasses add their rows in the constructor, fill them in
    /// initData and store them in saveData.
    /// </summary>
    public class FieldSettingPanel : BaseChildPanel
    {
        protected TableLayoutPanel table;

        public FieldSettingPanel()
        {
            BackColor = Color.White;
            Dock = DockStyle.Fill;
            table = new TableLayoutPanel();
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.AutoSize = true;
            table.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            table.Location = new Point(0, 0);
            table.Padding = new Padding(10, 10, 10, 10);
            // The rows scroll in a plain panel: Mono scrolls a UserControl to the field that takes
            // the focus as if the field's place in the table were its place in the page, and sent a
            // page scrolled to its bottom past its end (white until its scroll bar was dragged).
            Panel box = new Panel();
            box.AutoScroll = true;
            box.Dock = DockStyle.Fill;
            box.Controls.Add(table);
            Controls.Add(box);
        }

        private Label newCaption(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = false;
            label.Size = new Size(165, 30);
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Font = MxFont.Default.font_10px;
            label.ForeColor = MxColor.Default.text_1;
            return label;
        }

        /// <summary>
        /// Adds a row; a null caption leaves the left cell empty.
        /// </summary>
        protected T addRow<T>(string caption, T control) where T : Control
        {
            int row = table.RowCount;
            table.RowCount = row + 1;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            if (caption != null)
            {
                table.Controls.Add(newCaption(caption), 0, row);
            }
            control.Font = MxFont.Default.font_10px;
            control.Margin = new Padding(3, 4, 3, 4);
            table.Controls.Add(control, 1, row);
            return control;
        }

        protected Label addTitle(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Font = MxFont.Default.font_12px;
            label.ForeColor = MxColor.Default.them_main;
            label.Margin = new Padding(3, 12, 3, 4);
            int row = table.RowCount;
            table.RowCount = row + 1;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(label, 0, row);
            table.SetColumnSpan(label, 2);
            return label;
        }

        protected CheckBox addCheck(string text)
        {
            CheckBox check = new CheckBox();
            check.Text = text;
            check.AutoSize = true;
            check.ForeColor = MxColor.Default.text_1;
            return addRow(null, check);
        }

        protected ComboBox addCombo(string caption, params string[] items)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Width = 240;
            combo.Items.AddRange(items);
            return addRow(caption, combo);
        }

        protected NumericUpDown addNumber(string caption, int min, int max)
        {
            NumericUpDown number = new NumericUpDown();
            number.Minimum = min;
            number.Maximum = max;
            number.Width = 120;
            return addRow(caption, number);
        }

        protected TextBox addText(string caption, int width = 240)
        {
            TextBox text = new TextBox();
            text.Width = width;
            return addRow(caption, text);
        }

        protected MxButton addButton(string text, EventHandler click)
        {
            MxButton button = newButton(text, click);
            return addRow(null, button);
        }

        protected static MxButton newButton(string text, EventHandler click)
        {
            MxButton button = new MxButton();
            button.Text = text;
            button.Size = new Size(120, 32);
            button.initStyle(ButtonType.raduis32_fill);
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Puts several controls side by side in one row.
        /// </summary>
        protected FlowLayoutPanel addFlow(string caption, params Control[] controls)
        {
            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.AutoSize = true;
            flow.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flow.WrapContents = true;
            flow.MaximumSize = new Size(560, 0);
            foreach (Control control in controls)
            {
                control.Font = MxFont.Default.font_10px;
                flow.Controls.Add(control);
            }
            return addRow(caption, flow);
        }

        /// <summary>
        /// Sets a number box within its range.
        /// </summary>
        protected static void setNumber(NumericUpDown number, decimal value)
        {
            number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, value));
        }

        /// <summary>
        /// Selects index, or nothing when it is out of range.
        /// </summary>
        protected static void setIndex(ComboBox combo, int index)
        {
            combo.SelectedIndex = index >= 0 && index < combo.Items.Count ? index : (combo.Items.Count > 0 ? 0 : -1);
        }
    }
}
