/*
 * Lets a cashier raise or lower a member's deduction balance. show(member) stores the member and
 * opens the dialog, and the Shown handler resets it to "add" with empty fields. The confirm
 * button, also reached with Enter, checks the amount, prefixes a minus sign for a decrease, strips
 * slashes from the remark and hands everything to submit with the shop and operator names, then
 * closes. Because submit is virtual and unitName protected, a subclass can reuse the flow.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 会员抵扣金变更弹窗
    /// </summary>
    public class MemberChangeDeductionDialog : BaseDialog
    {
        /// <summary>
        /// Set only by show(); while it is null the confirm click does nothing, so the dialog must
        /// be opened through show(member).
        /// </summary>
        private MemberData memberData;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private MxRadioButton rbAdd;
        private MxRadioButton rbMinus;
        protected Label label2;
        protected EditText etPoint;
        private Label label3;
        private EditText etRemark;
        private MxButton btnSure;
        /// <summary>What the dialog changes, named in the empty-field tip.</summary>
        protected string unitName = "抵扣金";

        public MemberChangeDeductionDialog()
        {
            this.InitializeComponent();
            this.initUI();
        }

        private void initUI()
        {
            base.InitUI();
            //设置备注输入框
            this.etRemark.Font = MxFont.Default.font_10px;
            this.etRemark.Multiline();
            this.etRemark.leftToTop();
            //设置抵扣金输入框
            this.etPoint.centerToVertical(15, 15);
            this.etPoint.Font = MxFont.Default.font_10px;
            //设置确定按钮
            this.btnSure.Margin = new Padding((this.btnSure.Width - 120) / 2, this.btnSure.Height - 32, (this.btnSure.Width - 120) / 2, 0);
            this.btnSure.initStyle(ButtonType.raduis32_fill);

            // Subscribed here in the constructor path, so the reset handler is attached once
            // however often show is called.
            this.Shown += MemberChangePointDialog_Shown;
        }

        /// <summary>
        /// Runs on every showing, so a reused dialog always starts on "add" with empty fields
        /// instead of keeping the last entry.
        /// </summary>
        private void MemberChangePointDialog_Shown(object sender, EventArgs e)
        {
            this.rbAdd.Checked = true;
            this.etPoint.Text = "";
            this.etRemark.Text = "";
            this.etPoint.requestFocus();
        }

        /// <summary>
        /// 展示会员抵扣金变更弹窗
        /// </summary>
        /// <param name="memberData"></param>
        public void show(MemberData memberData)
        {
            this.memberData = memberData;
            this.Show();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            if (this.memberData == null)
            {
                return;
            }
            string point = this.etPoint.Text;
            if (string.IsNullOrEmpty(point))
            {
                this.etPoint.requestFocus();
                // Only emptiness is checked here; the field is numeric input limited to 6
                // characters.
                DialogManage.getInstance().showToast("请输入" + unitName, 2);
                return;
            }
            //如果是减少抵扣金
            if (this.rbMinus.Checked)
            {
                // The direction travels as a sign on the amount string, e.g. "50" becomes "-50";
                // the server gets one value for both operations.
                point = string.Format("-{0}", point);
            }
            // CashierPool.loginResult with its ShopInfo and UserInfo must already be set, or these
            // reads throw before anything is sent. An empty remark goes as an empty string, and
            // slashes are removed from a filled one, so "a/b" is sent as "ab".
            submit(
                memberData.MemberId,
                CashierPool.loginResult.ShopInfo.ShopName,
                CashierPool.loginResult.UserInfo.Username,
                point,
                string.IsNullOrEmpty(this.etRemark.Text) ? "" : this.etRemark.Text.Replace("/", ""));

            // The dialog closes as soon as submit returns; nothing here checks a reply from the
            // server.
            this.Close();
        }

        /// <summary>
        /// Receives values that already passed the empty check, with point possibly carrying a
        /// leading minus; an override can send them elsewhere and keep the validation and sign
        /// handling in btnSure_Click.
        /// </summary>
        protected virtual void submit(long memberId, string shopName, string username, string point, string remark)
        {
            HttpAction.getInstance().modifyMemberDeduction(memberId, shopName, username, point, remark);
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            switch (keycode)
            {
                // Enter goes through PerformClick so the keyboard path runs the same checks as a
                // mouse click.
                case Keys.Return:
                    this.btnSure.PerformClick();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column, four-row grid: the operation label and two radio buttons, then
        /// amount, then remark, then the confirm button spanning every column in the last row,
        /// which takes the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.rbAdd = new MxRadioButton(this.components);
            this.rbMinus = new MxRadioButton(this.components);
            this.label2 = new Label();
            this.etPoint = new EditText();
            this.label3 = new Label();
            this.etRemark = new EditText();
            this.btnSure = new MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbAdd, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbMinus, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.etPoint, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.etRemark, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(442, 402);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("微软雅黑", 10F);
            this.label1.Location = new Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(51, 38);
            this.label1.TabIndex = 0;
            this.label1.Text = "操作：";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rbAdd
            // 
            this.rbAdd.Dock = DockStyle.Fill;
            this.rbAdd.Font = new Font("微软雅黑", 10F);
            this.rbAdd.Location = new Point(70, 13);
            this.rbAdd.Name = "rbAdd";
            this.rbAdd.Size = new Size(150, 32);
            this.rbAdd.TabIndex = 1;
            this.rbAdd.TabStop = true;
            this.rbAdd.Text = "增加";
            this.rbAdd.UseVisualStyleBackColor = true;
            // 
            // rbMinus
            // 
            this.rbMinus.AutoSize = true;
            this.rbMinus.Dock = DockStyle.Fill;
            this.rbMinus.Font = new Font("微软雅黑", 10F);
            this.rbMinus.Location = new Point(226, 13);
            this.rbMinus.Name = "rbMinus";
            this.rbMinus.Size = new Size(203, 32);
            this.rbMinus.TabIndex = 2;
            this.rbMinus.TabStop = true;
            this.rbMinus.Text = "减少";
            this.rbMinus.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("微软雅黑", 10F);
            this.label2.Location = new Point(13, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(51, 52);
            this.label2.TabIndex = 3;
            this.label2.Text = "抵扣金：";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // etPoint
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.etPoint, 2);
            this.etPoint.Data = null;
            this.etPoint.Dock = DockStyle.Fill;
            this.etPoint.GotFocus = null;
            this.etPoint.HintText = "请输入抵扣金......";
            this.etPoint.InputType = EditText.InputTypeEnum.Number;
            this.etPoint.IsDrawBorder = true;
            this.etPoint.IsFocusSelect = false;
            this.etPoint.IsReport = false;
            this.etPoint.Location = new Point(67, 58);
            this.etPoint.Margin = new Padding(0, 10, 0, 10);
            this.etPoint.MaxLength = 6;
            this.etPoint.Name = "etPoint";
            this.etPoint.Size = new Size(365, 32);
            this.etPoint.TabIndex = 4;
            this.etPoint.TextAlign = HorizontalAlignment.Left;
            this.etPoint.TextChangeListener = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("微软雅黑", 10F);
            this.label3.Location = new Point(13, 100);
            this.label3.Name = "label3";
            this.label3.Size = new Size(51, 170);
            this.label3.TabIndex = 5;
            this.label3.Text = "备注：";
            // 
            // etRemark
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.etRemark, 2);
            this.etRemark.Data = null;
            this.etRemark.Dock = DockStyle.Fill;
            this.etRemark.GotFocus = null;
            this.etRemark.HintText = "请输入备注......";
            this.etRemark.InputType = EditText.InputTypeEnum.Normal;
            this.etRemark.IsDrawBorder = true;
            this.etRemark.IsFocusSelect = false;
            this.etRemark.IsReport = false;
            this.etRemark.Location = new Point(67, 100);
            this.etRemark.Margin = new Padding(0);
            this.etRemark.MaxLength = 32767;
            this.etRemark.Name = "etRemark";
            this.etRemark.Size = new Size(365, 170);
            this.etRemark.TabIndex = 6;
            this.etRemark.TextAlign = HorizontalAlignment.Left;
            this.etRemark.TextChangeListener = null;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.btnSure, 3);
            this.btnSure.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSure.Dock = DockStyle.Fill;
            this.btnSure.DownBack = null;
            this.btnSure.Font = new Font("微软雅黑", 9.75F);
            this.btnSure.IsDrawGlass = false;
            this.btnSure.IsLimit = true;
            this.btnSure.Location = new Point(13, 273);
            this.btnSure.MouseBack = null;
            this.btnSure.Name = "btnSure";
            this.btnSure.NormlBack = null;
            this.btnSure.PressForeColor = Color.Empty;
            this.btnSure.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSure.Selectable = false;
            this.btnSure.Size = new Size(416, 116);
            this.btnSure.TabIndex = 7;
            this.btnSure.Text = "确定(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            // 
            // MemberChangeDeductionDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(450, 440);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MemberChangePointDialog";
            this.Text = "抵扣金变更";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
