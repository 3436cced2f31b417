/*
 * Shows the members that one lookup returned as rows of a details list and passes the one the
 * cashier picks to a callback from the caller. show() stores the callback, fills the rows with
 * each MemberData kept in its row's Tag, and preselects the first row. The confirm button, a
 * double-click on a row and the Enter key all lead to choose(), which reads the Tag back, closes
 * the dialog and then invokes the callback.
 */
using CashierNew.application.app.manage;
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
    /// 会员选择弹窗：一次查找命中多个会员时，由收银员选出其中一个
    /// </summary>
    public class MemberListChooseDialog : BaseDialog
    {
        /// <summary>
        /// Replaced on every show() call and may be null, in which case a pick only closes the
        /// dialog.
        /// </summary>
        private Action<MemberData> callback;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbTitle;
        private ListView lvMember;
        private MxButton btnSure;

        public MemberListChooseDialog()
        {
            this.InitializeComponent();
            this.initUI();
        }

        private void initUI()
        {
            base.InitUI();
            this.lbTitle.Font = MxFont.Default.font_10px;
            this.lbTitle.ForeColor = MxColor.Default.text_2;
            this.lvMember.Font = MxFont.Default.font_10px;
            // Centres a 120-pixel button by splitting the spare width into equal side margins; for
            // the width of 572 set in InitializeComponent, each side gets (572 - 120) / 2 = 226.
            this.btnSure.Margin = new Padding((this.btnSure.Width - 120) / 2, 10, (this.btnSure.Width - 120) / 2, 0);
            this.btnSure.initStyle(ButtonType.raduis32_fill);
        }

        /// <summary>
        /// 展示会员选择弹窗
        /// </summary>
        /// <param name="title">查找的内容</param>
        /// <param name="memberDatas">命中的会员</param>
        /// <param name="callback">选中后回调</param>
        public void show(string title, List<MemberData> memberDatas, Action<MemberData> callback)
        {
            this.callback = callback;
            // A null list counts as zero hits; for example, a search for 138 with three matches
            // reads “138”查到3个会员.
            this.lbTitle.Text = string.Format("“{0}”查到{1}个会员，请选择：", title, memberDatas == null ? 0 : memberDatas.Count);
            this.lvMember.Items.Clear();
            if (memberDatas != null)
            {
                foreach (MemberData member in memberDatas)
                {
                    ListViewItem item = new ListViewItem(member.Nickname);
                    item.SubItems.Add(member.Cellphone);
                    item.SubItems.Add(member.CardNumber);
                    item.SubItems.Add(member.LevelName);
                    item.SubItems.Add(string.Format("￥{0}", CommonLib.DecimalUtil.decimal2String(member.RemainAmount)));
                    // The row keeps its own MemberData, so choose() never has to map a row back to
                    // an index in the list.
                    item.Tag = member;
                    this.lvMember.Items.Add(item);
                }
            }
            // Preselecting the first row lets Enter or the confirm button take it at once; with an
            // empty list nothing is selected, and choose() shows a toast instead.
            if (this.lvMember.Items.Count > 0)
            {
                this.lvMember.Items[0].Selected = true;
                this.lvMember.Items[0].Focused = true;
            }
            this.Show();
        }

        private void choose()
        {
            if (this.lvMember.SelectedItems.Count == 0)
            {
                DialogManage.getInstance().showToast("请选择会员", 2);
                return;
            }
            // MultiSelect is off, so SelectedItems[0] is the only selected row.
            MemberData member = (MemberData)this.lvMember.SelectedItems[0].Tag;
            this.Close();
            this.callback?.Invoke(member);
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            this.choose();
        }

        private void lvMember_DoubleClick(object sender, EventArgs e)
        {
            this.choose();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                this.choose();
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
            this.lbTitle = new Label();
            this.lvMember = new ListView();
            this.btnSure = new MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvMember, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new Size(592, 392);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = DockStyle.Fill;
            this.lbTitle.Font = new Font("微软雅黑", 10F);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lvMember
            // 
            this.lvMember.Columns.Add("昵称", 120);
            this.lvMember.Columns.Add("手机号", 120);
            this.lvMember.Columns.Add("会员卡号", 130);
            this.lvMember.Columns.Add("等级", 90);
            this.lvMember.Columns.Add("余额", 100);
            this.lvMember.Dock = DockStyle.Fill;
            this.lvMember.FullRowSelect = true;
            this.lvMember.HideSelection = false;
            this.lvMember.MultiSelect = false;
            this.lvMember.Name = "lvMember";
            this.lvMember.TabIndex = 1;
            this.lvMember.View = View.Details;
            this.lvMember.DoubleClick += new EventHandler(this.lvMember_DoubleClick);
            // 
            // btnSure
            // 
            this.btnSure.BackColor = Color.Transparent;
            this.btnSure.Dock = DockStyle.Fill;
            this.btnSure.Font = new Font("微软雅黑", 9.75F);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new Size(572, 42);
            this.btnSure.TabIndex = 2;
            this.btnSure.Text = "确定(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            // 
            // MemberListChooseDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(600, 430);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MemberListChooseDialog";
            this.Text = "选择会员";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
