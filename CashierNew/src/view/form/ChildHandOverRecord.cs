/*
 * Shows this cash desk's hand-over records between two picked times, 20 to a page. query checks
 * the time range and sends the request with the cash desk code id. The reply comes back to
 * showRecordList, which fills the list and the page label. index and totalCount carry the current
 * page and the row total from the reply to the paging buttons, which work out the next page to ask
 * for from them.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 交班记录：本款台的交班记录分页列表（/api/StaffStat/printRecordList，action 1001）。
    /// </summary>
    public partial class ChildHandOverRecord : BaseForm
    {
        /// <summary>
        /// Rows per page. It sets the request size, the row numbering and the page count.
        /// </summary>
        private const int PAGE_COUNT = 20;
        /// <summary>
        /// Current page, starting at 1. query sets it when a request is sent, and a positive Index
        /// in the reply sets it again.
        /// </summary>
        private int index = 1;
        /// <summary>
        /// Row total from the last reply. It stays 0 until a reply arrives, which still counts as
        /// one page.
        /// </summary>
        private int totalCount = 0;

        public ChildHandOverRecord()
        {
            InitializeComponent();
            Title = "交班记录";
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            new List<Control> { label1, label2, lbPage }.ForEach(delegate (Control c)
            {
                c.Font = MxFont.Default.font_10px;
                c.ForeColor = MxColor.Default.text_1;
            });
            foreach (Button btn in new Button[] { btnSearch, btnBack, btnPrev, btnNext })
            {
                btn.Font = MxFont.Default.font_10px;
                btn.ForeColor = MxColor.Default.them_main;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.Cursor = Cursors.Hand;
            }
            btnSearch.BackColor = MxColor.Default.them_main;
            btnSearch.ForeColor = MxColor.Default.color_white;
            lvRecord.Font = MxFont.Default.font_10px;
        }

        /// <summary>
        /// Each show lists the last 7 days.
        /// </summary>
        protected override void initData()
        {
            DateTime now = DateTime.Now;
            dtStart.Value = now.Date.AddDays(-7);
            // Tomorrow's midnight minus one second is 23:59:59 today, so the whole of today is
            // included.
            dtEnd.Value = now.Date.AddDays(1).AddSeconds(-1);
            query(1);
        }

        private void query(int index)
        {
            // A start later than the end is refused with a toast and nothing is sent, so index
            // keeps its old page.
            if (dtStart.Value.CompareTo(dtEnd.Value) > 0)
            {
                DialogManage.getInstance().showToast("开始时间不能大于结束时间", 2);
                return;
            }
            this.index = index;
            HttpAction.queryDutyRecord(dtStart.Value.ToString(DateTimeUtil.DATE_YMDHMS), dtEnd.Value.ToString(DateTimeUtil.DATE_YMDHMS),
                MainController.getInstance().getCashDeskCodeId(), null, index, PAGE_COUNT);
        }

        [Action(action = 1001)]
        public void showRecordList(SettleRecordResult result)
        {
            if (result == null)
            {
                return;
            }
            // A reply Index of 0 or less keeps the page that query recorded.
            if (result.Index > 0)
            {
                index = result.Index;
            }
            totalCount = result.TotalCount;
            lvRecord.BeginUpdate();
            lvRecord.Items.Clear();
            if (result.RecordList != null)
            {
                // Row numbers continue across pages, so the first row on page 3 is numbered 41.
                int i = (index - 1) * PAGE_COUNT;
                foreach (SettleRecordData record in result.RecordList)
                {
                    // The number advances before the null check, so a null record leaves a gap in
                    // the numbering instead of shifting the rows after it.
                    i++;
                    if (record == null)
                    {
                        continue;
                    }
                    lvRecord.Items.Add(new ListViewItem(new string[] { i.ToString(), record.Realname, record.StartTime, record.EndTime,
                        record.CreateTime, record.AllAmount, record.PrintCount.ToString() }));
                }
            }
            lvRecord.EndUpdate();
            lbPage.Text = string.Format("第{0}/{1}页 共{2}条", index, getPageTotal(), totalCount);
        }

        private int getPageTotal()
        {
            // Rounds up: 45 rows give (45 + 19) / 20 = 3 pages. 0 rows give 0, which is raised to
            // 1 so the label never reads page 1 of 0.
            return Math.Max(1, (totalCount + PAGE_COUNT - 1) / PAGE_COUNT);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            query(1);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            MxUiManage.getInstance().showChildForm<FormChild, ChildHandOver>();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // On page 1 this shows a toast instead of asking for page 0.
            if (index <= 1)
            {
                DialogManage.getInstance().showToast("已经是第一页了", 2);
                return;
            }
            query(index - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Compares with the page count from the last reply. On the last page it only shows a
            // toast.
            if (index >= getPageTotal())
            {
                DialogManage.getInstance().showToast("已经是最后一页了", 2);
                return;
            }
            query(index + 1);
        }
    }
}
