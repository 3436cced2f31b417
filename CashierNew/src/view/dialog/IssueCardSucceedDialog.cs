/*
 * Shows a fixed success message for an issued card. The title and message come from the designer
 * setup, and the button or Enter only closes the dialog.
 */
using CashierNew.application.app.manage;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 实体卡发卡成功弹窗。发卡结果不需要跳转充值时显示。
    /// </summary>
    public class IssueCardSucceedDialog : BaseDialog
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbTitle;
        private Label lbMsg;
        private MxButton btnSure;

        public IssueCardSucceedDialog()
        {
            this.InitializeComponent();
            // InitializeComponent must run first: initUI uses the controls it creates and the
            // button width it sets.
            this.initUI();
        }

        private void initUI()
        {
            base.InitUI();
            this.lbTitle.Font = MxFont.Default.font_14px;
            this.lbTitle.ForeColor = MxColor.Default.them_main;
            this.lbMsg.Font = MxFont.Default.font_10px;
            this.lbMsg.ForeColor = MxColor.Default.text_2;
            // With the designed button width of 322, each side margin is (322-120)/2 = 101, so the
            // filled cell holds a centred 120-pixel button.
            this.btnSure.Margin = new Padding((this.btnSure.Width - 120) / 2, 10, (this.btnSure.Width - 120) / 2, 0);
            this.btnSure.initStyle(ButtonType.raduis32_fill);
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // Enter acts like the button and closes the dialog.
                this.btnSure.PerformClick();
            }
        }

        /// <summary>
        /// Frees the component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbTitle = new Label();
            this.lbMsg = new Label();
            this.btnSure = new MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbMsg, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new Size(342, 202);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = DockStyle.Fill;
            this.lbTitle.Font = new Font("微软雅黑", 14F);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Text = "发卡成功";
            this.lbTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbMsg
            // 
            this.lbMsg.Dock = DockStyle.Fill;
            this.lbMsg.Font = new Font("微软雅黑", 10F);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Text = "实体卡已发放给会员，可在会员管理中查看该会员。";
            this.lbMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = Color.Transparent;
            this.btnSure.Dock = DockStyle.Fill;
            this.btnSure.Font = new Font("微软雅黑", 9.75F);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new Size(322, 42);
            this.btnSure.TabIndex = 1;
            this.btnSure.Text = "我知道了(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            // 
            // IssueCardSucceedDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(350, 240);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "IssueCardSucceedDialog";
            this.Text = "实体卡发卡";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
