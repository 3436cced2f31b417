using CashierNew.application.model;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 收款备注弹窗：保存到 CashierPool.remark，下一笔收款带上后清空
    /// </summary>
    public partial class RemarkDialog : BaseDialog
    {
        public RemarkDialog()
        {
            InitializeComponent();

            InitUI();

            etRemark.Text = CashierPool.remark;
            etRemark.SelectionStart = etRemark.Text.Length;
        }

        protected override void InitUI()
        {
            etRemark.Font = MxFont.Default.font_12px;
            etRemark.ForeColor = MxColor.Default.text_1;
            btnSave.initStyle(ButtonType.raduis32_fill);

            // 店铺设置的常用备注（以逗号分隔），点击追加到备注
            string tags = CashierPool.loginResult?.ShopInfo?.ProceedsRemarkTags;
            if (!string.IsNullOrEmpty(tags))
            {
                foreach (string tag in tags.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Button btnTag = new Button();
                    btnTag.AutoSize = true;
                    btnTag.FlatStyle = FlatStyle.Flat;
                    btnTag.FlatAppearance.BorderColor = MxColor.Default.line_1px;
                    btnTag.ForeColor = MxColor.Default.text_1;
                    btnTag.Font = MxFont.Default.font_10px;
                    btnTag.Text = tag.Trim();
                    btnTag.TabStop = false;
                    btnTag.Click += delegate
                    {
                        etRemark.Text = string.IsNullOrEmpty(etRemark.Text) ? btnTag.Text : etRemark.Text + " " + btnTag.Text;
                        etRemark.Focus();
                        etRemark.SelectionStart = etRemark.Text.Length;
                    };
                    flTags.Controls.Add(btnTag);
                }
            }
            flTags.Visible = flTags.Controls.Count > 0;

            base.InitUI();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CashierPool.remark = etRemark.Text.Trim();
            this.Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            // Enter saves instead of starting a new line.
            if (keycode == Keys.Return)
            {
                btnSave_Click(null, null);
            }
        }
    }
}
