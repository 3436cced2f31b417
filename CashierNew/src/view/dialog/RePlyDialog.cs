/*
 * Replies to a customer's reminder about an order. The header shows the order id and the reminder
 * time. Each quick-reply button copies its text into the editable box. Confirm sends the trimmed
 * text with the order through repeatRemind and closes the dialog without waiting for the result.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 回复催单：选一条常用回复或自行填写，提交后该催单记为已读。
    /// </summary>
    public partial class RePlyDialog : BaseDialog
    {
        /// <summary>
        /// The array order is the order of the buttons.
        /// </summary>
        private static readonly string[] quickReplies = { "商品正在制作中，请耐心等待", "骑手正在赶来，请耐心等待", "商品已出餐，正在配送中" };
        private OrderData data;

        public RePlyDialog(OrderData data)
        {
            this.data = data;
            InitializeComponent();
            InitUI();
        }

        protected override void InitUI()
        {
            base.InitUI();
            lbRemind.Font = MxFont.Default.font_10px;
            lbRemind.ForeColor = MxColor.Default.text_2;
            tbReply.Font = MxFont.Default.font_10px;
            btnConfirm.initStyle(ButtonType.raduis32_fill);
            // With no RemindInfo the time is left blank.
            lbRemind.Text = string.Format("订单号：{0}    催单时间：{1}", data.OrderId, data.RemindInfo != null ? data.RemindInfo.RemindTime : "");
            foreach (string text in quickReplies)
            {
                Button btn = new Button();
                btn.AutoSize = true;
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.ForeColor = MxColor.Default.them_main;
                btn.Font = MxFont.Default.font_10px;
                btn.Text = text;
                // Each iteration captures its own loop variable, so each button copies its own
                // text and overwrites anything typed before.
                btn.Click += delegate { tbReply.Text = text; };
                flReply.Controls.Add(btn);
            }
            addPressEvent(Controls);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string reply = tbReply.Text.Trim();
            // Text made only of spaces is rejected; the box itself caps input at 100 characters.
            if (string.IsNullOrEmpty(reply))
            {
                DialogManage.getInstance().showToast("请输入回复内容", 2);
                return;
            }
            HttpAction.getInstance().repeatRemind(data, reply);
            Close();
        }
    }
}
