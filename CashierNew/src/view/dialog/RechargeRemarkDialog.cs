/*
 * Shows a multiline box prefilled with a remark and passes the edited text back through a callback
 * supplied by the caller. Clicking the save button and pressing Enter both go through
 * btnSave_Click, which hands over the text and then closes the dialog. The constructor calls
 * InitUI after InitializeComponent so that the designer-built controls exist before they are
 * styled.
 */
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 充值备注弹窗
    /// </summary>
    public partial class RechargeRemarkDialog : BaseDialog
    {
        private Action<string> action;

        public RechargeRemarkDialog(string remark,Action<string> action):base()
        {
            InitializeComponent();

            InitUI();

            // The remark is assigned after InitUI has switched the inner text box to multiline.
            this.etRemark.Text = remark;
            this.action = action;
        }

        protected override void InitUI()
        {
            this.btnSave.initStyle(ButtonType.raduis32_fill);
            this.etRemark.TextBox.Multiline = true;
            this.etRemark.Font = MxFont.Default.font_10px_common;
            this.etRemark.InputType = EditText.InputTypeEnum.Normal;
            this.etRemark.TextBox.IsCenterToVertical = false;

            base.InitUI();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The callback may be null; the dialog closes either way.
            this.action?.Invoke(this.etRemark.Text);
            this.Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            switch (keycode)
            {
                case Keys.Return://enter
                    btnSave_Click(null,null);
                    break;
                default:
                    break;
            }
        }
    }
}
