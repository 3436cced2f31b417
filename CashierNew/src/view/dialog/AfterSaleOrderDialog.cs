/*
 * Lists an order's after-sale requests as cards in a vertical scrolling panel. show clears the
 * panel and adds a placeholder when the list is null or empty, or else one card per request via
 * addItem. It then displays the dialog without waiting for it to close. Each card is a two-column
 * TableLayoutPanel that grows with its contents. Pending requests (Status 0) get buttons that
 * confirm and then pass the request to HttpAction to refund or reject.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 处理售后：列出订单的售后申请（金额、原因、图片、状态），待处理的申请可同意退款或驳回。
    /// OrderController 在刷新订单详情时关闭本窗口。
    /// </summary>
    public partial class AfterSaleOrderDialog : BaseDialog
    {
        public AfterSaleOrderDialog()
        {
            InitializeComponent();
            InitUI();
        }

        /// <summary>
        /// 填充售后申请后显示（模态）。
        /// </summary>
        public void show(List<AfterSaleOrderData> list)
        {
            // Clearing first lets the same dialog be filled again with a fresh list.
            flList.Controls.Clear();
            if (list == null || list.Count == 0)
            {
                Label none = new Label();
                none.AutoSize = false;
                none.Size = new Size(flList.Width - 30, 60);
                none.Text = "暂无售后申请";
                none.TextAlign = ContentAlignment.MiddleCenter;
                none.Font = MxFont.Default.font_10px;
                none.ForeColor = MxColor.Default.text_2;
                flList.Controls.Add(none);
            }
            else
            {
                foreach (AfterSaleOrderData data in list)
                {
                    addItem(data);
                }
            }
            addPressEvent(Controls);
            Show();
        }

        private void addItem(AfterSaleOrderData data)
        {
            // Cards are 30 pixels narrower than the list, which fits them inside its 10-pixel side
            // padding. The two columns split width so no pixel is lost on odd values: 461 gives
            // 230 and 231.
            int width = flList.Width - 30;
            TableLayoutPanel item = new TableLayoutPanel();
            item.AutoSize = true;
            item.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            item.ColumnCount = 2;
            item.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width / 2));
            item.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width - width / 2));
            item.BackColor = MxColor.Default.line_under;
            item.Margin = new Padding(0, 0, 0, 10);
            item.Padding = new Padding(5);

            item.Controls.Add(newLabel(string.Format("申请时间：{0}", data.CreateTime), MxColor.Default.text_1, width / 2), 0, 0);
            Label status = newLabel(data.StatusText, data.Status == 0 ? MxColor.Default.text_red : MxColor.Default.text_2, width - width / 2);
            status.TextAlign = ContentAlignment.MiddleRight;
            item.Controls.Add(status, 1, 0);
            Label amount = newLabel(string.Format("退款金额：￥{0}", data.RefundAmount.decimal2String()), MxColor.Default.text_red, width);
            item.Controls.Add(amount, 0, 1);
            item.SetColumnSpan(amount, 2);
            Label remark = newLabel(string.Format("售后原因：{0}", string.IsNullOrEmpty(data.ApplyForRemark) ? "无" : data.ApplyForRemark), MxColor.Default.text_1, width);
            // A MaximumSize height of 0 means no height limit. With AutoSize on, the reason wraps
            // at the card width and grows downward instead of being cut at 26 pixels.
            remark.MaximumSize = new Size(width, 0);
            remark.AutoSize = true;
            item.Controls.Add(remark, 0, 2);
            item.SetColumnSpan(remark, 2);

            // Rows are fixed: 0 holds time and status, 1 the amount, 2 the reason, 3 images when
            // there are any, and 4 buttons for pending requests. The column spans make rows 1 to 4
            // cover both columns.
            if (data.ImgData != null && data.ImgData.Count > 0)
            {
                FlowLayoutPanel flImg = new FlowLayoutPanel();
                flImg.AutoSize = true;
                flImg.MaximumSize = new Size(width, 0);
                flImg.Margin = new Padding(0);
                foreach (string url in data.ImgData)
                {
                    PictureBox img = new PictureBox();
                    img.Size = new Size(60, 60);
                    img.SizeMode = PictureBoxSizeMode.Zoom;
                    img.Cursor = Cursors.Hand;
                    if (!string.IsNullOrEmpty(url))
                    {
                        img.LoadAsync(url);
                    }
                    // Each thumbnail's handler captures its own url, because the foreach variable
                    // is new for each pass, and opens it in a new ImageDialog.
                    img.Click += delegate { new ImageDialog(url).Show(); };
                    flImg.Controls.Add(img);
                }
                item.Controls.Add(flImg, 0, 3);
                item.SetColumnSpan(flImg, 2);
            }

            // 只有待处理的申请可以操作。
            if (data.Status == 0)
            {
                FlowLayoutPanel flBtn = new FlowLayoutPanel();
                // RightToLeft puts the first-added button at the right edge, so "同意退款" sits at the
                // right and "驳回" to its left.
                flBtn.FlowDirection = FlowDirection.RightToLeft;
                flBtn.Size = new Size(width, 40);
                flBtn.Margin = new Padding(0);
                MxButton btnRefund = new MxButton();
                btnRefund.Text = "同意退款";
                btnRefund.Size = new Size(100, 32);
                btnRefund.initStyle(ButtonType.raduis32_fill);
                btnRefund.Selectable = true;
                btnRefund.Click += delegate
                {
                    // Both actions send their request only after confirmation. Nothing here
                    // changes the card, so its status text and buttons stay as they are until the
                    // list is filled again.
                    DialogManage.getInstance().showConfirmDialog(string.Format("确定同意退款￥{0}？", data.RefundAmount.decimal2String()), delegate (bool b)
                    {
                        if (b)
                        {
                            HttpAction.afterSaleRefund(data);
                        }
                    }, false);
                };
                MxButton btnReject = new MxButton();
                btnReject.Text = "驳回";
                btnReject.Size = new Size(100, 32);
                btnReject.initStyle(ButtonType.raduis32_line_them);
                btnReject.Selectable = true;
                btnReject.Click += delegate
                {
                    DialogManage.getInstance().showConfirmDialog("确定驳回该售后申请？", delegate (bool b)
                    {
                        if (b)
                        {
                            HttpAction.afterSaleRefundReject(data);
                        }
                    }, false);
                };
                flBtn.Controls.Add(btnRefund);
                flBtn.Controls.Add(btnReject);
                item.Controls.Add(flBtn, 0, 4);
                item.SetColumnSpan(flBtn, 2);
            }
            flList.Controls.Add(item);
        }

        /// <summary>
        /// Labels get a fixed 26-pixel height and do not wrap. Callers that need wrapping, such as
        /// the reason, turn AutoSize back on.
        /// </summary>
        private static Label newLabel(string text, Color color, int width)
        {
            Label label = new Label();
            label.AutoSize = false;
            label.Size = new Size(width, 26);
            label.Margin = new Padding(0);
            label.Text = text;
            label.Font = MxFont.Default.font_10px;
            label.ForeColor = color;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }
    }
}
