/*
 * Shows one message with a single confirm button. The constructor builds the controls, styles them
 * through InitUI, and then applies the caller's title, the text and an optional error colour.
 * Either the button or the Enter key closes the dialog.
 */
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// Message with one button, opened by DialogManage.showMessageDialog and showErrorDialog.
    /// </summary>
    public class MessageDialog : BaseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbMessage;
        private MxButton btnConfirm;

        public MessageDialog(string message, string title = "温馨提示", bool isError = false)
        {
            InitializeComponent();
            // InitUI needs the controls created above, and it has to run before the error colour
            // is applied, because it sets ForeColor to text_1.
            InitUI();
            Text = title;
            lbMessage.Text = message;
            if (isError)
            {
                // Error messages keep this colour only because InitUI already ran; it replaces the
                // text_1 colour.
                lbMessage.ForeColor = Color.FromArgb(245, 74, 69);
            }
        }

        protected override void InitUI()
        {
            lbMessage.Font = MxFont.Default.font_12px;
            lbMessage.ForeColor = MxColor.Default.text_1;
            btnConfirm.initStyle(ButtonType.raduis32_fill);
            base.InitUI();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            // The base key handling runs first; Enter then closes the dialog just as the button
            // does.
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                Close();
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
            btnConfirm = new MxButton();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lbMessage, 0, 0);
            tableLayoutPanel1.Controls.Add(btnConfirm, 0, 1);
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

            btnConfirm.Anchor = AnchorStyles.None;
            btnConfirm.Font = new Font("微软雅黑", 9.75F);
            btnConfirm.Margin = new Padding(0);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new Size(120, 32);
            btnConfirm.TabIndex = 0;
            btnConfirm.Text = "我知道了(Enter)";
            btnConfirm.Click += new EventHandler(btnConfirm_Click);

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(380, 220);
            Controls.Add(tableLayoutPanel1);
            Name = "MessageDialog";
            Text = "温馨提示";
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
