/*
 * Shows a read-only detail popup with a window title, a subtitle line and a scrollable multi-line
 * text. A caller constructs it, then calls show, which fills the fields and opens it modeless. The
 * button or Enter only closes it.
 */
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 详情弹窗：标题、副标题与一段说明文字
    /// </summary>
    public class DetailDialog : BaseDialog
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbSubtitle;
        private TextBox tbContext;
        private MxButton btnSure;

        public DetailDialog()
        {
            this.InitializeComponent();
            this.initUI();
        }

        /// <summary>
        /// Base styling runs first so the fonts and colours set here win. With the button's
        /// designed width of 372, the side margins are (372-120)/2 = 126 each, leaving a 120-pixel
        /// button centred in its filled cell.
        /// </summary>
        private void initUI()
        {
            base.InitUI();
            this.lbSubtitle.Font = MxFont.Default.font_12px;
            this.lbSubtitle.ForeColor = MxColor.Default.text_1;
            this.tbContext.Font = MxFont.Default.font_10px;
            this.tbContext.ForeColor = MxColor.Default.text_2;
            this.tbContext.BackColor = MxColor.Default.line_under;
            this.btnSure.Margin = new Padding((this.btnSure.Width - 120) / 2, 10, (this.btnSure.Width - 120) / 2, 0);
            this.btnSure.initStyle(ButtonType.raduis32_fill);
        }

        /// <summary>
        /// 展示详情弹窗
        /// </summary>
        /// <param name="title">弹窗标题</param>
        /// <param name="subtitle">副标题</param>
        /// <param name="text">详情内容，多行以\n分隔</param>
        public void show(string title, string subtitle, string text)
        {
            this.Text = title;
            this.lbSubtitle.Text = subtitle;
            // A multi-line TextBox breaks lines only on CR LF, so "a\r\nb\nc" is first reduced to
            // bare "\n" and then every "\n" becomes Environment.NewLine; null or empty text shows
            // nothing.
            this.tbContext.Text = string.IsNullOrEmpty(text) ? "" : text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            // The caret is placed at the start with no selection, so the view opens at the top and
            // no text is highlighted.
            this.tbContext.Select(0, 0);
            this.Show();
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
        /// Frees the designer's component container before the base form is disposed.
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
            this.lbSubtitle = new Label();
            this.tbContext = new TextBox();
            this.btnSure = new MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbSubtitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbContext, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new Size(392, 332);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbSubtitle
            // 
            this.lbSubtitle.Dock = DockStyle.Fill;
            this.lbSubtitle.Font = new Font("微软雅黑", 12F);
            this.lbSubtitle.Name = "lbSubtitle";
            this.lbSubtitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbContext
            // 
            this.tbContext.BorderStyle = BorderStyle.None;
            this.tbContext.Dock = DockStyle.Fill;
            this.tbContext.Multiline = true;
            this.tbContext.Name = "tbContext";
            this.tbContext.ReadOnly = true;
            this.tbContext.ScrollBars = ScrollBars.Vertical;
            this.tbContext.TabStop = false;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = Color.Transparent;
            this.btnSure.Dock = DockStyle.Fill;
            this.btnSure.Font = new Font("微软雅黑", 9.75F);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new Size(372, 42);
            this.btnSure.TabIndex = 1;
            this.btnSure.Text = "我知道了(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            // 
            // DetailDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(400, 370);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DetailDialog";
            this.Text = "详情";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
