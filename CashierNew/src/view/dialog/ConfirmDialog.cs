/*
 * Shows a message with confirm and cancel buttons and records in IsConfirm which one closed it.
 * Both buttons, and Enter through PressEvent, set the flag and then close. InitializeComponent
 * builds the layout in code: a message row fills the space above a fixed 60-pixel button row.
 */
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// Question with confirm and cancel, opened by DialogManage.showConfirmDialog. The callback
    /// gets true only for confirm; closing in any other way gives false.
    /// </summary>
    public class ConfirmDialog : BaseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbMessage;
        private FlowLayoutPanel flowLayoutPanel1;
        private MxButton btnConfirm;
        private MxButton btnCancel;

        /// <summary>
        /// Starts false and is set only by the button handlers, so closing by any other path reads
        /// as not confirmed.
        /// </summary>
        private bool isConfirm;

        public ConfirmDialog(string message, string title = "温馨提示")
        {
            InitializeComponent();
            InitUI();
            // Title and message are set after InitUI, so they replace the defaults from
            // InitializeComponent.
            Text = title;
            lbMessage.Text = message;
        }

        protected override void InitUI()
        {
            lbMessage.Font = MxFont.Default.font_12px;
            lbMessage.ForeColor = MxColor.Default.text_1;
            btnConfirm.initStyle(ButtonType.raduis32_fill);
            btnCancel.initStyle(ButtonType.raduis32_line_them);
            base.InitUI();
        }

        /// <summary>
        /// True once the confirm button (or Enter) closed the dialog.
        /// </summary>
        public bool IsConfirm
        {
            get { return isConfirm; }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            isConfirm = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isConfirm = false;
            Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // Enter behaves exactly like the confirm button.
                btnConfirm_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            lbMessage = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            btnConfirm = new MxButton();
            btnCancel = new MxButton();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();

            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lbMessage, 0, 0);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(4, 34);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel1.Size = new Size(372, 182);
            tableLayoutPanel1.TabIndex = 0;

            lbMessage.Dock = DockStyle.Fill;
            lbMessage.Font = new Font("微软雅黑", 12F);
            lbMessage.Margin = new Padding(20, 10, 20, 0);
            lbMessage.Name = "lbMessage";
            lbMessage.TabIndex = 0;
            lbMessage.TextAlign = ContentAlignment.MiddleCenter;

            flowLayoutPanel1.Controls.Add(btnConfirm);
            flowLayoutPanel1.Controls.Add(btnCancel);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(56, 12, 0, 0);
            flowLayoutPanel1.TabIndex = 1;

            btnConfirm.Font = new Font("微软雅黑", 9.75F);
            btnConfirm.Margin = new Padding(0, 0, 20, 0);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new Size(120, 32);
            btnConfirm.TabIndex = 0;
            btnConfirm.Text = "确定(Enter)";
            btnConfirm.Click += new EventHandler(btnConfirm_Click);

            btnCancel.Font = new Font("微软雅黑", 9.75F);
            btnCancel.Margin = new Padding(0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(120, 32);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "取消(Esc)";
            btnCancel.Click += new EventHandler(btnCancel_Click);

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(380, 220);
            Controls.Add(tableLayoutPanel1);
            Name = "ConfirmDialog";
            Text = "温馨提示";
            tableLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
