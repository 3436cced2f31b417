/*
 * Lets a cashier start a take of stored goods from a scanned or typed code, and browse the takes
 * made in a date range one page at a time. query checks the range, records the requested page and
 * sends the request; it does not use any return value. showRecordList, tagged as action 1, takes a
 * QueryResult and fills the list and the page label. refreshRecord (action 2) and a successful
 * cancel both re-run query with the current index, so index and totalCount are shared between the
 * request side and the display side.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 寄存取物：扫描或输入取物码后打开取物确认（GetTakingDialog）；下方按时间分页列出取物记录，可取消一次取物。
    /// </summary>
    public partial class ChildGet : BaseForm
    {
        /// <summary>
        /// Rows per page, used only to work out the page total; the request itself sends just the
        /// page index.
        /// </summary>
        private const int PAGE_COUNT = 20;
        /// <summary>
        /// Current page, counted from 1. query sets it before the request is sent, and a reply
        /// overwrites it only when its Index is positive.
        /// </summary>
        private int index = 1;
        private int totalCount = 0;
        /// <summary>
        /// Stays false until a query passes the date check, so refreshRecord reloads nothing before
        /// that.
        /// </summary>
        private bool isQueried = false;

        public ChildGet()
        {
            InitializeComponent();
            Title = "寄存取物";
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            foreach (Control c in new Control[] { label1, label2, label3, tbCode, dtStart, dtEnd, lbPage, lvRecord })
            {
                c.Font = MxFont.Default.font_10px;
            }
            foreach (Button btn in new Button[] { btnTake, btnSearch, btnCancel, btnSave, btnPrev, btnNext })
            {
                btn.Font = MxFont.Default.font_10px;
                btn.ForeColor = MxColor.Default.them_main;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.Cursor = Cursors.Hand;
            }
            btnTake.BackColor = MxColor.Default.them_main;
            btnTake.ForeColor = MxColor.Default.color_white;
            dtStart.CustomFormat = DateTimeUtil.DATE_YMDHMS;
            dtEnd.CustomFormat = DateTimeUtil.DATE_YMDHMS;
            // SuppressKeyPress keeps Enter from reaching the text box, and the take button's
            // handler runs instead, so input that ends with Enter starts a take.
            tbCode.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    btnTake.PerformClick();
                }
            };
        }

        /// <summary>
        /// Every show lists today's takes and puts the cursor in the code box for the scanner.
        /// </summary>
        protected override void initData()
        {
            dtStart.Value = DateTime.Now.Date;
            // The end is one second before the next midnight, so the default range is today from
            // 00:00:00 to 23:59:59, matching the seconds-level format.
            dtEnd.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            tbCode.Text = "";
            query(1);
            tbCode.Focus();
        }

        private void query(int index)
        {
            // A start later than the end shows a toast and stops; index and isQueried keep their
            // old values.
            if (dtStart.Value.CompareTo(dtEnd.Value) > 0)
            {
                DialogManage.getInstance().showToast("开始时间不能大于结束时间", 2);
                return;
            }
            // index is set before the reply arrives, so Prev and Next already work from the page
            // just requested.
            this.index = index;
            isQueried = true;
            HttpAction.orderRecordList(dtStart.Value.ToString(DateTimeUtil.DATE_YMDHMS), dtEnd.Value.ToString(DateTimeUtil.DATE_YMDHMS), index);
        }

        [Action(action = 1)]
        public void showRecordList(QueryResult<GetRecordData> result)
        {
            if (result == null)
            {
                return;
            }
            // A reply with Index 0 or less keeps the locally stored page.
            if (result.Index > 0)
            {
                index = result.Index;
            }
            totalCount = result.TotalCount;
            // Rows come from List, else RecordList, else an empty list, so a reply with neither
            // one shows the no-records text.
            List<GetRecordData> list = result.List ?? result.RecordList ?? new List<GetRecordData>();
            lvRecord.BeginUpdate();
            lvRecord.Items.Clear();
            foreach (GetRecordData data in list)
            {
                // With specs, the first column reads as name(specs), for example "Cola(330ml)".
                ListViewItem item = new ListViewItem(string.IsNullOrEmpty(data.Specs) ? data.ProductName : string.Format("{0}({1})", data.ProductName, data.Specs));
                item.SubItems.Add(data.OperateNum + data.Unit);
                item.SubItems.Add(data.AfterNum + data.Unit);
                item.SubItems.Add(data.Cellphone);
                item.SubItems.Add(data.Warehouse);
                item.SubItems.Add(data.BoxName);
                item.SubItems.Add(data.MerchantUserName);
                item.SubItems.Add(data.CreateTime);
                // The record is kept on the row so btnCancel_Click can read its Id.
                item.Tag = data;
                lvRecord.Items.Add(item);
            }
            lvRecord.EndUpdate();
            // For example, index 2 and totalCount 45 give "第2/3页 共45条".
            lbPage.Text = list.Count == 0 ? "暂无取物记录" : string.Format("第{0}/{1}页 共{2}条", index, getPageTotal(), totalCount);
        }

        /// <summary>
        /// Goods were taken: clear the code and reload the records.
        /// </summary>
        [Action(action = 2)]
        public void refreshRecord()
        {
            tbCode.Text = "";
            if (isQueried)
            {
                query(index);
            }
        }

        /// <summary>
        /// A code holding the JSON of a take QR code (code, num, product name, unit) shows the item
        /// before taking; any other text is sent as the take code itself.
        /// </summary>
        private void btnTake_Click(object sender, EventArgs e)
        {
            string code = tbCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                DialogManage.getInstance().showToast("请扫描或输入取物码", 2);
                tbCode.Focus();
                return;
            }
            TakeQrData qrData = null;
            // Only text starting with "{" is tried as JSON. A parse error is swallowed, and a
            // parsed object with an empty Code is dropped, so both cases fall back to the plain
            // text.
            if (code.StartsWith("{"))
            {
                try
                {
                    qrData = Json.parseObject<TakeQrData>(code);
                }
                catch
                {
                }
                if (qrData != null && string.IsNullOrEmpty(qrData.Code))
                {
                    qrData = null;
                }
            }
            // The dialog always gets the trimmed text, plus the parsed QR data or null.
            new GetTakingDialog(code, qrData).Show();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (lvRecord.SelectedItems.Count == 0)
            {
                DialogManage.getInstance().showToast("请选择取物记录", 2);
                return;
            }
            // The record is read now, so the confirm callback uses this row even if the selection
            // changes later.
            GetRecordData data = (GetRecordData)lvRecord.SelectedItems[0].Tag;
            DialogManage.getInstance().showConfirmDialog("是否确定取消本次取物？", delegate (bool isOk)
            {
                if (isOk)
                {
                    // The callback reloads the page that is currently shown.
                    HttpAction.getInstance().takeOrderCancle(data.Id, delegate { query(index); }, "", false);
                }
            }, false);
        }

        private int getPageTotal()
        {
            // Ceiling division with a floor of 1: 0 gives 1, 20 gives 1, 21 gives 2, 45 gives 3.
            return Math.Max(1, (totalCount + PAGE_COUNT - 1) / PAGE_COUNT);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            query(1);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            MxUiManage.getInstance().showChildForm<FormChild, ChildSave>();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (index <= 1)
            {
                DialogManage.getInstance().showToast("已经是第一页了", 2);
                return;
            }
            query(index - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The upper bound comes from the totalCount of the last reply, not from the rows
            // currently shown.
            if (index >= getPageTotal())
            {
                DialogManage.getInstance().showToast("已经是最后一页了", 2);
                return;
            }
            query(index + 1);
        }
    }
}
