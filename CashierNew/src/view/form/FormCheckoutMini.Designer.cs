using CCWin.SkinControl;
using CashierNew.application.view.widget;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    partial class FormCheckoutMini
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCheckoutMini));
            this.tp = new CashierNew.application.view.widget.MxTablePanel();
            this.keyBoard1 = new CashierNew.application.view.widget.KeyBoard();
            this.panelPreAuth = new System.Windows.Forms.TableLayoutPanel();
            this.btnRemark = new CashierNew.application.view.widget.MxButton();
            this.btnWaitFinish = new CashierNew.application.view.widget.MxButton();
            this.btnPoint = new CashierNew.application.view.widget.MxButton();
            this.btnQueryMember = new CashierNew.application.view.widget.MxButton();
            this.line1 = new System.Windows.Forms.Label();
            this.line2 = new System.Windows.Forms.Label();
            this.line3 = new System.Windows.Forms.Label();
            this.tpTop = new System.Windows.Forms.TableLayoutPanel();
            this.etCode = new CashierNew.application.view.widget.EditText();
            this.line = new CCWin.SkinControl.SkinLine();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.plControl = new System.Windows.Forms.Panel();
            this.lbNetwork = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lbAmount = new System.Windows.Forms.Label();
            this.lbUnDiscountAmount = new System.Windows.Forms.Label();
            this.lbCode = new System.Windows.Forms.Label();
            this.etAmount = new CashierNew.application.view.widget.EditText();
            this.etNotDiscount = new CashierNew.application.view.widget.EditText();
            this.skuPane = new System.Windows.Forms.TableLayoutPanel();
            this.lbSkuTitle = new System.Windows.Forms.Label();
            this.etSku = new CashierNew.application.view.widget.EditText();
            this.btnRearch = new CashierNew.application.view.widget.MxButton();
            this.btnClear = new CashierNew.application.view.widget.MxButton();
            this.lbSkuCount = new System.Windows.Forms.Label();
            this.lbSkuAmount = new System.Windows.Forms.Label();
            this.skuView = new CashierNew.application.view.widget.MxDataGridView(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbSubbranch = new System.Windows.Forms.Label();
            this.tp.SuspendLayout();
            this.panelPreAuth.SuspendLayout();
            this.tpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.plControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.skuPane.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tp
            // 
            this.tp.BackColor = System.Drawing.Color.White;
            this.tp.ColumnCount = 2;
            this.tp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tp.Controls.Add(this.keyBoard1, 0, 2);
            this.tp.Controls.Add(this.panelPreAuth, 0, 1);
            this.tp.Controls.Add(this.tpTop, 0, 0);
            this.tp.Controls.Add(this.skuPane, 1, 0);
            this.tp.Controls.Add(this.panel1, 0, 3);
            this.tp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tp.Location = new System.Drawing.Point(0, 0);
            this.tp.Name = "tp";
            this.tp.RowCount = 4;
            this.tp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tp.Size = new System.Drawing.Size(580, 530);
            this.tp.TabIndex = 0;
            // 
            // keyBoard1
            // 
            this.keyBoard1.BackColor = System.Drawing.Color.White;
            this.keyBoard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoard1.Location = new System.Drawing.Point(5, 231);
            this.keyBoard1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 0);
            this.keyBoard1.Name = "keyBoard1";
            this.keyBoard1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.keyBoard1.Size = new System.Drawing.Size(370, 279);
            this.keyBoard1.TabIndex = 0;
            this.keyBoard1.TabStop = false;
            this.keyBoard1.TargetEditext = null;
            // 
            // panelPreAuth
            // 
            this.panelPreAuth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(246)))), ((int)(((byte)(251)))));
            this.panelPreAuth.ColumnCount = 7;
            this.panelPreAuth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.panelPreAuth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.panelPreAuth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.panelPreAuth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.panelPreAuth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPreAuth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.panelPreAuth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.panelPreAuth.Controls.Add(this.btnRemark, 6, 0);
            this.panelPreAuth.Controls.Add(this.btnWaitFinish, 4, 0);
            this.panelPreAuth.Controls.Add(this.btnPoint, 2, 0);
            this.panelPreAuth.Controls.Add(this.btnQueryMember, 0, 0);
            this.panelPreAuth.Controls.Add(this.line1, 1, 0);
            this.panelPreAuth.Controls.Add(this.line2, 3, 0);
            this.panelPreAuth.Controls.Add(this.line3, 5, 0);
            this.panelPreAuth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreAuth.Location = new System.Drawing.Point(0, 188);
            this.panelPreAuth.Margin = new System.Windows.Forms.Padding(0);
            this.panelPreAuth.Name = "panelPreAuth";
            this.panelPreAuth.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelPreAuth.RowCount = 1;
            this.panelPreAuth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.panelPreAuth.Size = new System.Drawing.Size(380, 40);
            this.panelPreAuth.TabIndex = 9;
            // 
            // btnRemark
            // 
            this.btnRemark.BackColor = System.Drawing.Color.Transparent;
            this.btnRemark.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemark.DownBack = null;
            this.btnRemark.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnRemark.Image = global::CashierNew.Properties.Resources.num_keyboard_add_icon;
            this.btnRemark.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemark.ImageSize = new System.Drawing.Size(20, 20);
            this.btnRemark.IsDrawGlass = false;
            this.btnRemark.IsLimit = false;
            this.btnRemark.Location = new System.Drawing.Point(290, 1);
            this.btnRemark.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemark.MouseBack = null;
            this.btnRemark.Name = "btnRemark";
            this.btnRemark.NormlBack = null;
            this.btnRemark.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.btnRemark.PressForeColor = System.Drawing.Color.Empty;
            this.btnRemark.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRemark.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRemark.Selectable = true;
            this.btnRemark.Size = new System.Drawing.Size(90, 39);
            this.btnRemark.TabIndex = 17;
            this.btnRemark.Text = "备注";
            this.btnRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemark.UseVisualStyleBackColor = false;
            this.btnRemark.Click += new System.EventHandler(this.btnRemark_Click);
            // 
            // btnWaitFinish
            // 
            this.btnWaitFinish.BackColor = System.Drawing.Color.Transparent;
            this.btnWaitFinish.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnWaitFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWaitFinish.DownBack = null;
            this.btnWaitFinish.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnWaitFinish.Image = global::CashierNew.Properties.Resources.num_cash_yajin_icon;
            this.btnWaitFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWaitFinish.ImageSize = new System.Drawing.Size(22, 22);
            this.btnWaitFinish.IsDrawGlass = false;
            this.btnWaitFinish.IsLimit = false;
            this.btnWaitFinish.Location = new System.Drawing.Point(182, 1);
            this.btnWaitFinish.Margin = new System.Windows.Forms.Padding(0);
            this.btnWaitFinish.MouseBack = null;
            this.btnWaitFinish.Name = "btnWaitFinish";
            this.btnWaitFinish.NormlBack = null;
            this.btnWaitFinish.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnWaitFinish.PressForeColor = System.Drawing.Color.Empty;
            this.btnWaitFinish.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnWaitFinish.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnWaitFinish.Selectable = true;
            this.btnWaitFinish.Size = new System.Drawing.Size(107, 39);
            this.btnWaitFinish.TabIndex = 16;
            this.btnWaitFinish.Text = "待处理押金";
            this.btnWaitFinish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWaitFinish.UseVisualStyleBackColor = false;
            this.btnWaitFinish.Click += new System.EventHandler(this.btnWaitFinish_Click);
            // 
            // btnPoint
            // 
            this.btnPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnPoint.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPoint.DownBack = null;
            this.btnPoint.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnPoint.Image = global::CashierNew.Properties.Resources.bar_meun_gray_icon;
            this.btnPoint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPoint.ImageSize = new System.Drawing.Size(22, 22);
            this.btnPoint.IsDrawGlass = false;
            this.btnPoint.IsLimit = false;
            this.btnPoint.Location = new System.Drawing.Point(91, 1);
            this.btnPoint.Margin = new System.Windows.Forms.Padding(0);
            this.btnPoint.MouseBack = null;
            this.btnPoint.Name = "btnPoint";
            this.btnPoint.NormlBack = null;
            this.btnPoint.PressForeColor = System.Drawing.Color.Empty;
            this.btnPoint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnPoint.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnPoint.Selectable = true;
            this.btnPoint.Size = new System.Drawing.Size(90, 39);
            this.btnPoint.TabIndex = 13;
            this.btnPoint.Text = "快速积分";
            this.btnPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPoint.UseVisualStyleBackColor = false;
            this.btnPoint.Click += new System.EventHandler(this.btnPoint_Click);
            // 
            // btnQueryMember
            // 
            this.btnQueryMember.BackColor = System.Drawing.Color.Transparent;
            this.btnQueryMember.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnQueryMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQueryMember.DownBack = null;
            this.btnQueryMember.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnQueryMember.Image = global::CashierNew.Properties.Resources.num_search_icon;
            this.btnQueryMember.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQueryMember.ImageSize = new System.Drawing.Size(22, 22);
            this.btnQueryMember.IsDrawGlass = false;
            this.btnQueryMember.IsLimit = false;
            this.btnQueryMember.Location = new System.Drawing.Point(0, 1);
            this.btnQueryMember.Margin = new System.Windows.Forms.Padding(0);
            this.btnQueryMember.MouseBack = null;
            this.btnQueryMember.Name = "btnQueryMember";
            this.btnQueryMember.NormlBack = null;
            this.btnQueryMember.PressForeColor = System.Drawing.Color.Empty;
            this.btnQueryMember.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnQueryMember.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnQueryMember.Selectable = true;
            this.btnQueryMember.Size = new System.Drawing.Size(90, 39);
            this.btnQueryMember.TabIndex = 11;
            this.btnQueryMember.Text = "查找会员";
            this.btnQueryMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQueryMember.UseVisualStyleBackColor = false;
            this.btnQueryMember.Click += new System.EventHandler(this.btnQueryMember_Click);
            // 
            // line1
            // 
            this.line1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.line1.Location = new System.Drawing.Point(90, 9);
            this.line1.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(1, 23);
            this.line1.TabIndex = 12;
            // 
            // line2
            // 
            this.line2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.line2.Location = new System.Drawing.Point(181, 9);
            this.line2.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(1, 23);
            this.line2.TabIndex = 14;
            // 
            // line3
            // 
            this.line3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.line3.Location = new System.Drawing.Point(289, 9);
            this.line3.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(1, 23);
            this.line3.TabIndex = 15;
            // 
            // tpTop
            // 
            this.tpTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(123)))), ((int)(((byte)(209)))));
            this.tpTop.ColumnCount = 2;
            this.tpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.66667F));
            this.tpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.33333F));
            this.tpTop.Controls.Add(this.etCode, 1, 4);
            this.tpTop.Controls.Add(this.line, 0, 2);
            this.tpTop.Controls.Add(this.pictureBox1, 0, 0);
            this.tpTop.Controls.Add(this.plControl, 1, 0);
            this.tpTop.Controls.Add(this.lbAmount, 0, 1);
            this.tpTop.Controls.Add(this.lbUnDiscountAmount, 0, 3);
            this.tpTop.Controls.Add(this.lbCode, 0, 4);
            this.tpTop.Controls.Add(this.etAmount, 1, 1);
            this.tpTop.Controls.Add(this.etNotDiscount, 1, 3);
            this.tpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpTop.Location = new System.Drawing.Point(0, 0);
            this.tpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tpTop.Name = "tpTop";
            this.tpTop.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tpTop.RowCount = 5;
            this.tpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tpTop.Size = new System.Drawing.Size(380, 188);
            this.tpTop.TabIndex = 1;
            // 
            // etCode
            // 
            this.etCode.BackColor = System.Drawing.Color.Transparent;
            this.etCode.Data = null;
            this.etCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etCode.GotFocus = null;
            this.etCode.HintText = "请输入收款码";
            this.etCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.etCode.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Number;
            this.etCode.IsDrawBorder = false;
            this.etCode.IsFocusSelect = false;
            this.etCode.IsReport = false;
            this.etCode.Location = new System.Drawing.Point(142, 158);
            this.etCode.Margin = new System.Windows.Forms.Padding(0);
            this.etCode.MaxLength = 30;
            this.etCode.Name = "etCode";
            this.etCode.Size = new System.Drawing.Size(228, 30);
            this.etCode.TabIndex = 8;
            this.etCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.etCode.TextChangeListener = null;
            // 
            // line
            // 
            this.line.BackColor = System.Drawing.Color.Transparent;
            this.tpTop.SetColumnSpan(this.line, 2);
            this.line.Dock = System.Windows.Forms.DockStyle.Fill;
            this.line.LineColor = System.Drawing.Color.Black;
            this.line.LineHeight = 1;
            this.line.Location = new System.Drawing.Point(13, 125);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(354, 2);
            this.line.TabIndex = 0;
            this.line.TabStop = false;
            this.line.Text = "skinLine1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Image = global::CashierNew.Properties.Resources.title_left_white_logo;
            this.pictureBox1.Location = new System.Drawing.Point(10, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // plControl
            // 
            this.plControl.Controls.Add(this.lbNetwork);
            this.plControl.Controls.Add(this.pictureBox2);
            this.plControl.Controls.Add(this.btnClose);
            this.plControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plControl.Location = new System.Drawing.Point(142, 0);
            this.plControl.Margin = new System.Windows.Forms.Padding(0);
            this.plControl.Name = "plControl";
            this.plControl.Size = new System.Drawing.Size(228, 51);
            this.plControl.TabIndex = 2;
            // 
            // lbNetwork
            // 
            this.lbNetwork.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbNetwork.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNetwork.ForeColor = System.Drawing.Color.White;
            this.lbNetwork.Image = global::CashierNew.Properties.Resources.bar_network_bad_icon;
            this.lbNetwork.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbNetwork.Location = new System.Drawing.Point(48, 0);
            this.lbNetwork.Name = "lbNetwork";
            this.lbNetwork.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbNetwork.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbNetwork.Size = new System.Drawing.Size(100, 51);
            this.lbNetwork.TabIndex = 3;
            this.lbNetwork.Text = "网络异常";
            this.lbNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox2.Image = global::CashierNew.Properties.Resources.bar_meun_white_icon;
            this.pictureBox2.Location = new System.Drawing.Point(148, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 51);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Image = global::CashierNew.Properties.Resources.bar_close_white_icon;
            this.btnClose.Location = new System.Drawing.Point(188, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 51);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnClose.TabIndex = 1;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbAmount
            // 
            this.lbAmount.AutoSize = true;
            this.lbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAmount.ForeColor = System.Drawing.Color.White;
            this.lbAmount.Location = new System.Drawing.Point(10, 51);
            this.lbAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(132, 71);
            this.lbAmount.TabIndex = 3;
            this.lbAmount.Text = "收款金额";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUnDiscountAmount
            // 
            this.lbUnDiscountAmount.AutoSize = true;
            this.lbUnDiscountAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbUnDiscountAmount.ForeColor = System.Drawing.Color.White;
            this.lbUnDiscountAmount.Location = new System.Drawing.Point(10, 130);
            this.lbUnDiscountAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lbUnDiscountAmount.Name = "lbUnDiscountAmount";
            this.lbUnDiscountAmount.Size = new System.Drawing.Size(132, 28);
            this.lbUnDiscountAmount.TabIndex = 4;
            this.lbUnDiscountAmount.Text = "不打折金额";
            this.lbUnDiscountAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCode.ForeColor = System.Drawing.Color.White;
            this.lbCode.Location = new System.Drawing.Point(10, 158);
            this.lbCode.Margin = new System.Windows.Forms.Padding(0);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(132, 30);
            this.lbCode.TabIndex = 5;
            this.lbCode.Text = "收款码";
            this.lbCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // etAmount
            // 
            this.etAmount.BackColor = System.Drawing.Color.Transparent;
            this.etAmount.Data = null;
            this.etAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etAmount.GotFocus = null;
            this.etAmount.HintText = "";
            this.etAmount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.etAmount.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Decimal;
            this.etAmount.IsDrawBorder = false;
            this.etAmount.IsFocusSelect = false;
            this.etAmount.IsReport = true;
            this.etAmount.Location = new System.Drawing.Point(142, 51);
            this.etAmount.Margin = new System.Windows.Forms.Padding(0);
            this.etAmount.MaxLength = 9;
            this.etAmount.Name = "etAmount";
            this.etAmount.Size = new System.Drawing.Size(228, 71);
            this.etAmount.TabIndex = 6;
            this.etAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.etAmount.TextChangeListener = null;
            // 
            // etNotDiscount
            // 
            this.etNotDiscount.BackColor = System.Drawing.Color.Transparent;
            this.etNotDiscount.Data = null;
            this.etNotDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etNotDiscount.GotFocus = null;
            this.etNotDiscount.HintText = "请输入不打折金额";
            this.etNotDiscount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.etNotDiscount.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Decimal;
            this.etNotDiscount.IsDrawBorder = false;
            this.etNotDiscount.IsFocusSelect = false;
            this.etNotDiscount.IsReport = false;
            this.etNotDiscount.Location = new System.Drawing.Point(142, 130);
            this.etNotDiscount.Margin = new System.Windows.Forms.Padding(0);
            this.etNotDiscount.MaxLength = 9;
            this.etNotDiscount.Name = "etNotDiscount";
            this.etNotDiscount.Size = new System.Drawing.Size(228, 28);
            this.etNotDiscount.TabIndex = 7;
            this.etNotDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.etNotDiscount.TextChangeListener = null;
            // 
            // skuPane
            // 
            this.skuPane.ColumnCount = 3;
            this.skuPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.skuPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.skuPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.skuPane.Controls.Add(this.lbSkuTitle, 0, 0);
            this.skuPane.Controls.Add(this.etSku, 0, 1);
            this.skuPane.Controls.Add(this.btnRearch, 2, 1);
            this.skuPane.Controls.Add(this.btnClear, 2, 3);
            this.skuPane.Controls.Add(this.lbSkuCount, 0, 3);
            this.skuPane.Controls.Add(this.lbSkuAmount, 1, 3);
            this.skuPane.Controls.Add(this.skuView, 0, 2);
            this.skuPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skuPane.Location = new System.Drawing.Point(381, 1);
            this.skuPane.Margin = new System.Windows.Forms.Padding(1);
            this.skuPane.Name = "skuPane";
            this.skuPane.Padding = new System.Windows.Forms.Padding(5);
            this.skuPane.RowCount = 4;
            this.tp.SetRowSpan(this.skuPane, 4);
            this.skuPane.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.skuPane.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.skuPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.skuPane.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.skuPane.Size = new System.Drawing.Size(198, 528);
            this.skuPane.TabIndex = 10;
            this.skuPane.Visible = false;
            // 
            // lbSkuTitle
            // 
            this.lbSkuTitle.AutoSize = true;
            this.skuPane.SetColumnSpan(this.lbSkuTitle, 3);
            this.lbSkuTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSkuTitle.Location = new System.Drawing.Point(5, 5);
            this.lbSkuTitle.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbSkuTitle.Name = "lbSkuTitle";
            this.lbSkuTitle.Size = new System.Drawing.Size(188, 12);
            this.lbSkuTitle.TabIndex = 0;
            this.lbSkuTitle.Text = "单品券核销";
            this.lbSkuTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // etSku
            // 
            this.skuPane.SetColumnSpan(this.etSku, 2);
            this.etSku.Data = null;
            this.etSku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etSku.GotFocus = null;
            this.etSku.HintText = "输入商品编码查询";
            this.etSku.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            this.etSku.IsDrawBorder = true;
            this.etSku.IsFocusSelect = false;
            this.etSku.IsReport = false;
            this.etSku.Location = new System.Drawing.Point(5, 22);
            this.etSku.Margin = new System.Windows.Forms.Padding(0);
            this.etSku.MaxLength = 32767;
            this.etSku.Name = "etSku";
            this.etSku.Size = new System.Drawing.Size(128, 24);
            this.etSku.TabIndex = 1;
            this.etSku.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.etSku.TextChangeListener = null;
            // 
            // btnRearch
            // 
            this.btnRearch.BackColor = System.Drawing.Color.Transparent;
            this.btnRearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRearch.DownBack = null;
            this.btnRearch.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnRearch.IsDrawGlass = false;
            this.btnRearch.IsLimit = true;
            this.btnRearch.Location = new System.Drawing.Point(133, 22);
            this.btnRearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnRearch.MouseBack = null;
            this.btnRearch.Name = "btnRearch";
            this.btnRearch.NormlBack = null;
            this.btnRearch.PressForeColor = System.Drawing.Color.Empty;
            this.btnRearch.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRearch.Selectable = true;
            this.btnRearch.Size = new System.Drawing.Size(60, 24);
            this.btnRearch.TabIndex = 2;
            this.btnRearch.Text = "查询";
            this.btnRearch.UseVisualStyleBackColor = false;
            this.btnRearch.Click += new System.EventHandler(this.btnRearch_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.DownBack = null;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnClear.IsDrawGlass = false;
            this.btnClear.IsLimit = true;
            this.btnClear.Location = new System.Drawing.Point(133, 499);
            this.btnClear.Margin = new System.Windows.Forms.Padding(0);
            this.btnClear.MouseBack = null;
            this.btnClear.Name = "btnClear";
            this.btnClear.NormlBack = null;
            this.btnClear.PressForeColor = System.Drawing.Color.Empty;
            this.btnClear.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnClear.Selectable = true;
            this.btnClear.Size = new System.Drawing.Size(60, 24);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lbSkuCount
            // 
            this.lbSkuCount.AutoSize = true;
            this.lbSkuCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSkuCount.Location = new System.Drawing.Point(5, 499);
            this.lbSkuCount.Margin = new System.Windows.Forms.Padding(0);
            this.lbSkuCount.Name = "lbSkuCount";
            this.lbSkuCount.Size = new System.Drawing.Size(35, 24);
            this.lbSkuCount.TabIndex = 4;
            this.lbSkuCount.Text = "共0个";
            this.lbSkuCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSkuAmount
            // 
            this.lbSkuAmount.AutoSize = true;
            this.lbSkuAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSkuAmount.Location = new System.Drawing.Point(40, 499);
            this.lbSkuAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lbSkuAmount.Name = "lbSkuAmount";
            this.lbSkuAmount.Size = new System.Drawing.Size(93, 24);
            this.lbSkuAmount.TabIndex = 5;
            this.lbSkuAmount.Text = "￥0.00";
            this.lbSkuAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skuView
            // 
            this.skuView.AddSource = null;
            this.skuView.AutoScroll = true;
            this.skuView.ColumnCount = 1;
            this.skuPane.SetColumnSpan(this.skuView, 3);
            this.skuView.DataGridViewItem = null;
            this.skuView.DataSource = null;
            this.skuView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skuView.IsAddClickColor = false;
            this.skuView.IsInvalidatedMonitor = true;
            this.skuView.IsInverse = false;
            this.skuView.Location = new System.Drawing.Point(5, 46);
            this.skuView.Margin = new System.Windows.Forms.Padding(0);
            this.skuView.Name = "skuView";
            this.skuView.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.skuView.SelectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(237)))));
            this.skuView.SelectIndex = -1;
            this.skuView.Size = new System.Drawing.Size(188, 453);
            this.skuView.Source = ((System.Collections.Generic.List<object>)(resources.GetObject("skuView.Source")));
            this.skuView.Spacing = 5;
            this.skuView.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbVersion);
            this.panel1.Controls.Add(this.lbSubbranch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 510);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 20);
            this.panel1.TabIndex = 11;
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbVersion.Location = new System.Drawing.Point(375, 0);
            this.lbVersion.MaximumSize = new System.Drawing.Size(150, 0);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lbVersion.Size = new System.Drawing.Size(5, 12);
            this.lbVersion.TabIndex = 1;
            this.lbVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSubbranch
            // 
            this.lbSubbranch.AutoSize = true;
            this.lbSubbranch.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbSubbranch.Location = new System.Drawing.Point(0, 0);
            this.lbSubbranch.MaximumSize = new System.Drawing.Size(220, 0);
            this.lbSubbranch.Name = "lbSubbranch";
            this.lbSubbranch.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lbSubbranch.Size = new System.Drawing.Size(5, 12);
            this.lbSubbranch.TabIndex = 0;
            this.lbSubbranch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormCheckoutMini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(580, 530);
            this.Controls.Add(this.tp);
            this.Name = "FormCheckoutMini";
            this.Text = "CheckoutMini";
            this.tp.ResumeLayout(false);
            this.panelPreAuth.ResumeLayout(false);
            this.tpTop.ResumeLayout(false);
            this.tpTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.plControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.skuPane.ResumeLayout(false);
            this.skuPane.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MxTablePanel tp;

        private System.Windows.Forms.TableLayoutPanel tpTop;
        private SkinLine line;
        private PictureBox pictureBox1;
        private Panel plControl;
        private PictureBox pictureBox2;
        private PictureBox btnClose;
        private Label lbNetwork;
        private Label lbAmount;
        private Label lbUnDiscountAmount;
        private Label lbCode;
        private EditText etAmount;
        private EditText etCode;
        private EditText etNotDiscount;
        private KeyBoard keyBoard1;
        private TableLayoutPanel panelPreAuth;
        private TableLayoutPanel skuPane;
        private Label lbSkuTitle;
        private EditText etSku;
        private MxButton btnRearch;
        private MxButton btnClear;
        private Label lbSkuCount;
        private Label lbSkuAmount;
        private MxDataGridView skuView;
        private MxButton btnRemark;
        private MxButton btnWaitFinish;
        private MxButton btnPoint;
        private MxButton btnQueryMember;
        private Label line1;
        private Label line2;
        private Label line3;
        private Panel panel1;
        private Label lbVersion;
        private Label lbSubbranch;
    }
}
