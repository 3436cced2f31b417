using CashierNew.application.app.manage;
using CashierNew.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// Page shown in place of a module the shop has not opened.
    /// </summary>
    public class ChildNotOpen : BaseForm
    {
        private Label lbTips;

        public ChildNotOpen()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            lbTips.Font = MxFont.Default.font_12px;
            lbTips.ForeColor = MxColor.Default.text_2;
            base.initUI();
        }

        private void InitializeComponent()
        {
            lbTips = new Label();
            SuspendLayout();

            lbTips.Dock = DockStyle.Fill;
            lbTips.Font = new Font("微软雅黑", 12F);
            lbTips.ForeColor = Color.FromArgb(153, 153, 153);
            lbTips.Name = "lbTips";
            lbTips.Text = "该功能暂未开通，如需使用请联系服务商开通";
            lbTips.TextAlign = ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(800, 550);
            Controls.Add(lbTips);
            Name = "ChildNotOpen";
            Text = "功能未开通";
            Title = "功能未开通";
            ResumeLayout(false);
        }
    }
}
