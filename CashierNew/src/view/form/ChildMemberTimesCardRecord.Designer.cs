namespace CashierNew.application.view.form
{
    partial class ChildMemberTimesCardRecord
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbCard = new System.Windows.Forms.Label();
            this.lvRecord = new System.Windows.Forms.ListView();
            this.tpPage = new System.Windows.Forms.TableLayoutPanel();
            this.lbTips = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lbPage = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbCard, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvRecord, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tpPage, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbCard
            // 
            this.lbCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCard.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbCard.Name = "lbCard";
            this.lbCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvRecord
            // 
            this.lvRecord.Columns.Add("核销时间", 150);
            this.lvRecord.Columns.Add("类型", 90);
            this.lvRecord.Columns.Add("次数", 80);
            this.lvRecord.Columns.Add("剩余", 80);
            this.lvRecord.Columns.Add("门店", 140);
            this.lvRecord.Columns.Add("操作员", 100);
            this.lvRecord.Columns.Add("来源", 100);
            this.lvRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRecord.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lvRecord.FullRowSelect = true;
            this.lvRecord.HideSelection = false;
            this.lvRecord.MultiSelect = false;
            this.lvRecord.Name = "lvRecord";
            this.lvRecord.TabIndex = 1;
            this.lvRecord.View = System.Windows.Forms.View.Details;
            this.lvRecord.ItemActivate += new System.EventHandler(this.lvRecord_ItemActivate);
            // 
            // tpPage
            // 
            this.tpPage.ColumnCount = 4;
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tpPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tpPage.Controls.Add(this.lbTips, 0, 0);
            this.tpPage.Controls.Add(this.btnPrev, 1, 0);
            this.tpPage.Controls.Add(this.lbPage, 2, 0);
            this.tpPage.Controls.Add(this.btnNext, 3, 0);
            this.tpPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpPage.Margin = new System.Windows.Forms.Padding(0);
            this.tpPage.Name = "tpPage";
            this.tpPage.RowCount = 1;
            this.tpPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // lbTips
            // 
            this.lbTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbTips.Name = "lbTips";
            this.lbTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrev
            // 
            this.btnPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrev.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.TabIndex = 2;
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
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ChildMemberTimesCardRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChildMemberTimesCardRecord";
            this.Text = "ChildMemberTimesCardRecord";
            this.tpPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbCard;
        private System.Windows.Forms.ListView lvRecord;
        private System.Windows.Forms.TableLayoutPanel tpPage;
        private System.Windows.Forms.Label lbTips;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lbPage;
        private System.Windows.Forms.Button btnNext;
    }
}
