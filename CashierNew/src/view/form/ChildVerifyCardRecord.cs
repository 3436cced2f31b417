/*
 * Lists verified coupon records in pages of 20, filtered by a search keyword and a date range.
 * query sends the current filters and takes no callback, so the list, the page label and the
 * paging buttons change only when queryResult receives a VerifyRecordResult. That result also
 * resets index and totalPage. The paging buttons and the Enter key all go back through query, and
 * activating a row opens its MemberCouponsData in CardDetailDialog.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 卡券核销记录页：按关键字和日期查询已核销的卡券
    /// </summary>
    public partial class ChildVerifyCardRecord : BaseForm
    {
        public const int QUERY_RESULT = 1001;
        /// <summary>
        /// Page size sent to the server and also the divisor for totalPage, so both uses must keep
        /// the same value.
        /// </summary>
        private const int PAGE_COUNT = 20;
        /// <summary>
        /// Current 1-based page, taken from the server's answer rather than from the page that was
        /// requested.
        /// </summary>
        private int index = 1;
        private int totalPage = 1;

        public ChildVerifyCardRecord()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            this.Title = "核销记录";
            etSearch.centerToVertical(15, 15);
            etSearch.Font = MxFont.Default.font_10px;
            btnSearch.initStyle(ButtonType.raduis32_fill);
            lbTips.ForeColor = MxColor.Default.text_2;
            lbPage.ForeColor = MxColor.Default.text_2;
        }

        protected override void initData()
        {
            // Opens on the last 30 days up to today, starting at page 1.
            dtStart.Value = DateTime.Today.AddDays(-30);
            dtEnd.Value = DateTime.Today;
            query(1);
        }

        private void query(int page)
        {
            // Dates are widened to whole days, so a start and end on the same day query 00:00:00
            // to 23:59:59 of that day.
            HttpAction.queryVerifyRecord(0, 0, 0, 0, etSearch.Text.Trim(),
                dtStart.Value.ToString("yyyy-MM-dd 00:00:00"), dtEnd.Value.ToString("yyyy-MM-dd 23:59:59"), page, PAGE_COUNT);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so a range within a single day is accepted.
            if (dtStart.Value.Date > dtEnd.Value.Date)
            {
                app.manage.DialogManage.getInstance().showToast("开始日期不能晚于结束日期", 2);
                return;
            }
            query(1);
        }

        [Action(action = QUERY_RESULT)]
        public void queryResult(VerifyRecordResult result)
        {
            lvRecord.BeginUpdate();
            lvRecord.Items.Clear();
            if (result != null && result.RecordList != null)
            {
                foreach (MemberCouponsData data in result.RecordList)
                {
                    ListViewItem item = new ListViewItem(data.Title);
                    item.SubItems.Add(data.CardTypeText);
                    item.SubItems.Add(data.MemberNickname);
                    item.SubItems.Add(data.MemberCellphone);
                    item.SubItems.Add(data.CardUseTime);
                    item.SubItems.Add(data.ShopName);
                    item.SubItems.Add(data.UserRealname);
                    // The row keeps its record so lvRecord_ItemActivate can cast it back without a
                    // lookup.
                    item.Tag = data;
                    lvRecord.Items.Add(item);
                }
            }
            lvRecord.EndUpdate();
            // Falls back to page 1 when there is no result or the server returns 0 or less.
            index = result != null && result.Index > 0 ? result.Index : 1;
            int total = result == null ? 0 : result.TotalCount;
            // Ceiling division with at least one page: 45 records give (45+19)/20 = 3 pages, and 0
            // records give 19/20 = 0, which is raised to 1.
            totalPage = Math.Max(1, (total + PAGE_COUNT - 1) / PAGE_COUNT);
            lbTips.Text = lvRecord.Items.Count == 0 ? "暂无核销记录" : string.Format("共{0}条，双击记录查看详情并补打小票", total);
            refreshPage();
        }

        private void refreshPage()
        {
            lbPage.Text = string.Format("第{0}/{1}页", index, totalPage);
            btnPrev.Enabled = index > 1;
            btnNext.Enabled = index < totalPage;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (index > 1)
            {
                // index moves only when the next result arrives, so a second click before then
                // asks for the same page again.
                query(index - 1);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (index < totalPage)
            {
                query(index + 1);
            }
        }

        private void lvRecord_ItemActivate(object sender, EventArgs e)
        {
            if (lvRecord.SelectedItems.Count == 0)
            {
                return;
            }
            // Relies on every row's Tag holding a MemberCouponsData, which queryResult always
            // sets.
            new CardDetailDialog().show((MemberCouponsData)lvRecord.SelectedItems[0].Tag, null);
        }

        public override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            // When the list has focus, Enter is left to the list and does not also restart the
            // search from page 1.
            if (keycode == Keys.Return && !lvRecord.Focused)
            {
                btnSearch.PerformClick();
            }
        }
    }
}
