namespace CashierNew.application.view.form
{
    partial class ChildMemberDetail
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label newInfoLabel(string name)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.AutoEllipsis = true;
            label.Dock = System.Windows.Forms.DockStyle.Fill;
            label.Font = new System.Drawing.Font("微软雅黑", 10F);
            label.Name = name;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            return label;
        }

        private CashierNew.application.view.widget.MxButton newButton(string name, string text, int tabIndex)
        {
            CashierNew.application.view.widget.MxButton button = new CashierNew.application.view.widget.MxButton();
            button.BackColor = System.Drawing.Color.Transparent;
            button.Font = new System.Drawing.Font("微软雅黑", 9F);
            button.Margin = new System.Windows.Forms.Padding(0, 4, 8, 4);
            button.Name = name;
            button.Size = new System.Drawing.Size(88, 30);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            button.Click += new System.EventHandler(this.btnOperate_Click);
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tpInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lbName = this.newInfoLabel("lbName");
            this.lbCard = this.newInfoLabel("lbCard");
            this.lbLevel = this.newInfoLabel("lbLevel");
            this.lbBalance = this.newInfoLabel("lbBalance");
            this.lbPoint = this.newInfoLabel("lbPoint");
            this.lbDeduction = this.newInfoLabel("lbDeduction");
            this.lbEntity = this.newInfoLabel("lbEntity");
            this.lbStatus = this.newInfoLabel("lbStatus");
            this.lbConsume = this.newInfoLabel("lbConsume");
            this.flOperate = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEdit = this.newButton("btnEdit", "编辑资料", 1);
            this.btnRecharge = this.newButton("btnRecharge", "储值充值", 2);
            this.btnBalance = this.newButton("btnBalance", "余额变更", 3);
            this.btnChangePoint = this.newButton("btnChangePoint", "积分变更", 4);
            this.btnDeduction = this.newButton("btnDeduction", "抵扣金变更", 5);
            this.btnTimesCard = this.newButton("btnTimesCard", "次卡变更", 6);
            this.btnGiftCoupon = this.newButton("btnGiftCoupon", "赠送优惠券", 7);
            this.btnGiftTimesCard = this.newButton("btnGiftTimesCard", "赠送次卡", 8);
            this.btnResetPwd = this.newButton("btnResetPwd", "重置支付密码", 9);
            this.btnReportLoss = this.newButton("btnReportLoss", "实体卡挂失", 10);
            this.btnReturnCard = this.newButton("btnReturnCard", "退卡", 11);
            this.flTab = new System.Windows.Forms.FlowLayoutPanel();
            this.plList = new System.Windows.Forms.Panel();
            this.tpPage = new System.Windows.Forms.TableLayoutPanel();
            this.lbSum = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lbPage = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpInfo.SuspendLayout();
            this.flOperate.SuspendLayout();
            this.tpPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tpInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flOperate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flTab, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.plList, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tpPage, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tpInfo
            // 
            this.tpInfo.ColumnCount = 3;
            this.tpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tpInfo.Controls.Add(this.lbName, 0, 0);
            this.tpInfo.Controls.Add(this.lbCard, 0, 1);
            this.tpInfo.Controls.Add(this.lbEntity, 0, 2);
            this.tpInfo.Controls.Add(this.lbLevel, 1, 0);
            this.tpInfo.Controls.Add(this.lbBalance, 1, 1);
            this.tpInfo.Controls.Add(this.lbStatus, 1, 2);
            this.tpInfo.Controls.Add(this.lbPoint, 2, 0);
            this.tpInfo.Controls.Add(this.lbDeduction, 2, 1);
            this.tpInfo.Controls.Add(this.lbConsume, 2, 2);
            this.tpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tpInfo.Name = "tpInfo";
            this.tpInfo.RowCount = 3;
            this.tpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            // 
            // flOperate
            // 
            this.flOperate.Controls.Add(this.btnEdit);
            this.flOperate.Controls.Add(this.btnRecharge);
            this.flOperate.Controls.Add(this.btnBalance);
            this.flOperate.Controls.Add(this.btnChangePoint);
            this.flOperate.Controls.Add(this.btnDeduction);
            this.flOperate.Controls.Add(this.btnTimesCard);
            this.flOperate.Controls.Add(this.btnGiftCoupon);
            this.flOperate.Controls.Add(this.btnGiftTimesCard);
            this.flOperate.Controls.Add(this.btnResetPwd);
            this.flOperate.Controls.Add(this.btnReportLoss);
            this.flOperate.Controls.Add(this.btnReturnCard);
            this.flOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flOperate.Margin = new System.Windows.Forms.Padding(0);
            this.flOperate.Name = "flOperate";
            // 
            // flTab
            // 
            this.flTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flTab.Margin = new System.Windows.Forms.Padding(0);
            this.flTab.Name = "flTab";
            // 
            // plList
            // 
            this.plList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plList.Margin = new System.Windows.Forms.Padding(0);
            this.plList.Name = "plList";
            // 
            // tpPage
            // 
            this.tpPage.ColumnCount = 4;
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tpPage.Controls.Add(this.lbSum, 0, 0);
            this.tpPage.Controls.Add(this.btnPrev, 1, 0);
            this.tpPage.Controls.Add(this.lbPage, 2, 0);
            this.tpPage.Controls.Add(this.btnNext, 3, 0);
            this.tpPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpPage.Margin = new System.Windows.Forms.Padding(0);
            this.tpPage.Name = "tpPage";
            this.tpPage.RowCount = 1;
            this.tpPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // lbSum
            // 
            this.lbSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbSum.Name = "lbSum";
            this.lbSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrev
            // 
            this.btnPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrev.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.TabIndex = 20;
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lbPage
            // 
            this.lbPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbPage.Name = "lbPage";
            this.lbPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnNext.Name = "btnNext";
            this.btnNext.TabIndex = 21;
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ChildMemberDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChildMemberDetail";
            this.Text = "ChildMemberDetail";
            this.tpInfo.ResumeLayout(false);
            this.flOperate.ResumeLayout(false);
            this.tpPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tpInfo;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbCard;
        private System.Windows.Forms.Label lbLevel;
        private System.Windows.Forms.Label lbBalance;
        private System.Windows.Forms.Label lbPoint;
        private System.Windows.Forms.Label lbDeduction;
        private System.Windows.Forms.Label lbEntity;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Label lbConsume;
        private System.Windows.Forms.FlowLayoutPanel flOperate;
        private CashierNew.application.view.widget.MxButton btnEdit;
        private CashierNew.application.view.widget.MxButton btnRecharge;
        private CashierNew.application.view.widget.MxButton btnBalance;
        private CashierNew.application.view.widget.MxButton btnChangePoint;
        private CashierNew.application.view.widget.MxButton btnDeduction;
        private CashierNew.application.view.widget.MxButton btnTimesCard;
        private CashierNew.application.view.widget.MxButton btnGiftCoupon;
        private CashierNew.application.view.widget.MxButton btnGiftTimesCard;
        private CashierNew.application.view.widget.MxButton btnResetPwd;
        private CashierNew.application.view.widget.MxButton btnReportLoss;
        private CashierNew.application.view.widget.MxButton btnReturnCard;
        private System.Windows.Forms.FlowLayoutPanel flTab;
        private System.Windows.Forms.Panel plList;
        private System.Windows.Forms.TableLayoutPanel tpPage;
        private System.Windows.Forms.Label lbSum;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lbPage;
        private System.Windows.Forms.Button btnNext;
    }
}
