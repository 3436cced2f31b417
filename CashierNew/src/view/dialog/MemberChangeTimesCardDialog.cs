using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 会员次卡次数变更弹窗
    /// </summary>
    public class MemberChangeTimesCardDialog : BaseDialog
    {
        private long memberId;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private ComboBox cbCard;
        private Label label4;
        private Label lbRemain;
        private Label label5;
        private MxRadioButton rbAdd;
        private MxRadioButton rbMinus;
        private Label label2;
        private EditText etTimes;
        private Label label3;
        private EditText etRemark;
        private MxButton btnSure;

        public MemberChangeTimesCardDialog()
        {
            this.InitializeComponent();
            this.initUI();
        }

        private void initUI()
        {
            base.InitUI();
            this.cbCard.Font = MxFont.Default.font_10px;
            this.lbRemain.Font = MxFont.Default.font_10px;
            this.lbRemain.ForeColor = MxColor.Default.them_main;
            this.etRemark.Font = MxFont.Default.font_10px;
            this.etRemark.Multiline();
            this.etRemark.leftToTop();
            this.etTimes.centerToVertical(15, 15);
            this.etTimes.Font = MxFont.Default.font_10px;
            this.btnSure.Margin = new Padding((this.btnSure.Width - 120) / 2, 10, (this.btnSure.Width - 120) / 2, 0);
            this.btnSure.initStyle(ButtonType.raduis32_fill);
            this.cbCard.SelectedIndexChanged += cbCard_SelectedIndexChanged;
        }

        /// <summary>
        /// 展示次卡变更弹窗
        /// </summary>
        /// <param name="cardList">会员的次卡</param>
        /// <param name="memberId">会员ID</param>
        public void show(List<TimesCardData> cardList, long memberId)
        {
            this.memberId = memberId;
            this.cbCard.Items.Clear();
            foreach (TimesCardData card in cardList)
            {
                this.cbCard.Items.Add(card);
            }
            if (this.cbCard.Items.Count > 0)
            {
                this.cbCard.SelectedIndex = 0;
            }
            this.rbAdd.Checked = true;
            this.etTimes.Text = "";
            this.etRemark.Text = "";
            this.Show();
        }

        private void cbCard_SelectedIndexChanged(object sender, EventArgs e)
        {
            TimesCardData card = this.cbCard.SelectedItem as TimesCardData;
            if (card == null)
            {
                this.lbRemain.Text = "";
                return;
            }
            // A time-limited card (IsInfinite 1) has no count to change, as the detail list shows
            // its remaining days instead.
            this.lbRemain.Text = card.IsInfinite == 1 ? "不限次数" : string.Format("{0}{1}", card.RetainTimes, string.IsNullOrEmpty(card.Unit) ? "次" : card.Unit);
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            TimesCardData card = this.cbCard.SelectedItem as TimesCardData;
            if (card == null)
            {
                DialogManage.getInstance().showToast("请选择次卡", 2);
                return;
            }
            if (card.IsInfinite == 1)
            {
                DialogManage.getInstance().showToast("不限次数的次卡不能修改次数", 2);
                return;
            }
            string times = this.etTimes.Text.Trim();
            if (string.IsNullOrEmpty(times) || CommonLib.DecimalUtil.getDecimal(times).CompareTo(decimal.Zero) < 1)
            {
                this.etTimes.requestFocus();
                DialogManage.getInstance().showToast("请输入变更次数", 2);
                return;
            }
            if (this.rbMinus.Checked)
            {
                if (CommonLib.DecimalUtil.getDecimal(times).CompareTo((decimal)card.RetainTimes) > 0)
                {
                    this.etTimes.requestFocus();
                    DialogManage.getInstance().showToast("减少次数不能大于剩余次数", 2);
                    return;
                }
                // As with points and deduction money, a reduction travels as a "-" prefix.
                times = string.Format("-{0}", times);
            }
            HttpAction.modifyTimesCard(this.memberId, card.RecordId, times,
                string.IsNullOrEmpty(this.etRemark.Text) ? "" : this.etRemark.Text.Replace("/", ""));
            this.Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                this.btnSure.PerformClick();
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

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.cbCard = new ComboBox();
            this.label4 = new Label();
            this.lbRemain = new Label();
            this.label5 = new Label();
            this.rbAdd = new MxRadioButton(this.components);
            this.rbMinus = new MxRadioButton(this.components);
            this.label2 = new Label();
            this.etTimes = new EditText();
            this.label3 = new Label();
            this.etRemark = new EditText();
            this.btnSure = new MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbCard, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbRemain, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.rbAdd, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.rbMinus, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.etTimes, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.etRemark, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.cbCard, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.lbRemain, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.etTimes, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.etRemark, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.btnSure, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(442, 402);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("微软雅黑", 10F);
            this.label1.Name = "label1";
            this.label1.Text = "次卡：";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbCard
            // 
            this.cbCard.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbCard.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCard.Font = new Font("微软雅黑", 10F);
            this.cbCard.Name = "cbCard";
            this.cbCard.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("微软雅黑", 10F);
            this.label4.Name = "label4";
            this.label4.Text = "剩余：";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbRemain
            // 
            this.lbRemain.Dock = DockStyle.Fill;
            this.lbRemain.Font = new Font("微软雅黑", 10F);
            this.lbRemain.Name = "lbRemain";
            this.lbRemain.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Dock = DockStyle.Fill;
            this.label5.Font = new Font("微软雅黑", 10F);
            this.label5.Name = "label5";
            this.label5.Text = "操作：";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rbAdd
            // 
            this.rbAdd.Dock = DockStyle.Fill;
            this.rbAdd.Font = new Font("微软雅黑", 10F);
            this.rbAdd.Name = "rbAdd";
            this.rbAdd.TabIndex = 2;
            this.rbAdd.TabStop = true;
            this.rbAdd.Text = "增加";
            this.rbAdd.UseVisualStyleBackColor = true;
            // 
            // rbMinus
            // 
            this.rbMinus.Dock = DockStyle.Fill;
            this.rbMinus.Font = new Font("微软雅黑", 10F);
            this.rbMinus.Name = "rbMinus";
            this.rbMinus.TabIndex = 3;
            this.rbMinus.TabStop = true;
            this.rbMinus.Text = "减少";
            this.rbMinus.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("微软雅黑", 10F);
            this.label2.Name = "label2";
            this.label2.Text = "次数：";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // etTimes
            // 
            this.etTimes.Dock = DockStyle.Fill;
            this.etTimes.HintText = "请输入变更次数......";
            this.etTimes.InputType = EditText.InputTypeEnum.Number;
            this.etTimes.IsDrawBorder = true;
            this.etTimes.Margin = new Padding(0, 10, 0, 10);
            this.etTimes.MaxLength = 6;
            this.etTimes.Name = "etTimes";
            this.etTimes.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("微软雅黑", 10F);
            this.label3.Name = "label3";
            this.label3.Text = "备注：";
            // 
            // etRemark
            // 
            this.etRemark.Dock = DockStyle.Fill;
            this.etRemark.HintText = "请输入备注......";
            this.etRemark.InputType = EditText.InputTypeEnum.Normal;
            this.etRemark.IsDrawBorder = true;
            this.etRemark.Margin = new Padding(0);
            this.etRemark.Name = "etRemark";
            this.etRemark.TabIndex = 5;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = Color.Transparent;
            this.btnSure.Dock = DockStyle.Top;
            this.btnSure.Font = new Font("微软雅黑", 9.75F);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new Size(422, 44);
            this.btnSure.TabIndex = 6;
            this.btnSure.Text = "确定(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            // 
            // MemberChangeTimesCardDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(450, 440);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MemberChangeTimesCardDialog";
            this.Text = "次卡变更";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
