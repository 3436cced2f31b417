/*
 * Lists pre-authorisation trades page by page, filtered by a time range and search text. query
 * checks the range, records the page and requests it through HttpAction.queryMainTrade. The reply
 * arrives in showTradeList, which fills the list and the page label. index, totalCount and
 * isQueried are shared by the paging buttons and initData.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.adapter;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 押金收款（预授权）列表。每行的“详情”打开流水详情，在那里押金消费（TradeController.authFinish）
    /// 或押金撤销（TradeController.authRevoke），撤销后回到本页。
    /// </summary>
    public partial class ChildAuthorization : BaseForm
    {
        /// <summary>
        /// Page size, used both in the request and in getPageTotal, so the two must stay equal.
        /// </summary>
        private const int PAGE_COUNT = 20;
        /// <summary>
        /// Sent as relevancePosType: the list of pre-authorisation trades (PosType 2).
        /// </summary>
        private const int AUTH_POS_TYPE = 2;
        private MxListView<TradeData> listView = new MxListView<TradeData>();
        private ListSource<TradeData> listSource;
        /// <summary>
        /// Current page, starting at 1. query sets it when the request is sent, and a reply with a
        /// positive Index overwrites it.
        /// </summary>
        private int index = 1;
        private int totalCount = 0;
        /// <summary>
        /// Becomes true only after a query passes the range check; until then initData resets the
        /// filters.
        /// </summary>
        private bool isQueried = false;

        public ChildAuthorization()
        {
            InitializeComponent();
            Title = "押金收款";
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
            new List<Button> { btnSearch, btnPrev, btnNext }.ForEach(delegate (Button btn)
            {
                btn.Font = MxFont.Default.font_10px;
                btn.ForeColor = MxColor.Default.them_main;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.Cursor = Cursors.Hand;
            });
            btnSearch.BackColor = MxColor.Default.them_main;
            btnSearch.ForeColor = MxColor.Default.color_white;

            // Same column widths as AuthorizationAdapter: 10+12+20+15+15+18+10.
            ChildTrade.initHead(tpHead, new float[] { 10, 12, 20, 15, 15, 18, 10 },
                new string[] { "序号", "金额", "交易单号", "支付方式", "流水号", "交易时间", "操作" });

            // The adapter renders each row, including the 操作 column; the header widths above must
            // match it.
            listView.setAdapter(new AuthorizationAdapter());
            listSource = new ListSource<TradeData>();
            listView.setSource(listSource);
            listView.IsAddClickColor = false;
            listView.Dock = DockStyle.Fill;
            listView.NoneString = "暂无押金流水";
            listView.NoneImg = Resources.pic_list_no_date;
            tableLayoutPanel1.Controls.Add(listView, 0, 2);
            // Shows the empty state until the first reply arrives.
            listView.noneData();

            tbSearch.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Suppressing the key stops the Enter from being passed on to the text box as
                    // a key press; the search always restarts at page 1.
                    e.SuppressKeyPress = true;
                    query(1);
                }
            };
        }

        /// <summary>
        /// The first show lists the last 30 days; later shows (back from a detail, after a revoke)
        /// reload the same page.
        /// </summary>
        protected override void initData()
        {
            CashierPool.isAuthorizationTrade = false;
            if (!isQueried)
            {
                DateTime now = DateTime.Now;
                // Start is midnight 30 days back; end is tomorrow's midnight minus one second,
                // that is, 23:59:59 today.
                dtStart.Value = now.Date.AddDays(-30);
                dtEnd.Value = now.Date.AddDays(1).AddSeconds(-1);
                tbSearch.Text = "";
                query(1);
                return;
            }
            query(index);
        }

        private void query(int index)
        {
            // A start later than the end shows a toast and sends nothing, so index and the shown
            // list stay unchanged.
            if (dtStart.Value.CompareTo(dtEnd.Value) > 0)
            {
                DialogManage.getInstance().showToast("开始时间不能大于结束时间", 2);
                return;
            }
            // Stored before the reply, so Prev and Next step from the requested page even if no
            // reply comes.
            this.index = index;
            isQueried = true;
            HttpAction.queryMainTrade(dtStart.Value.ToString(DateTimeUtil.DATE_YMDHMS), dtEnd.Value.ToString(DateTimeUtil.DATE_YMDHMS), "",
                null, null, null, "", "", index, PAGE_COUNT, null, tbSearch.Text.Trim(), AUTH_POS_TYPE);
        }

        /// <summary>
        /// Receives the trade list reply for action 1001. A null result leaves the list and label
        /// as they were, and a missing TradeList is treated as empty.
        /// </summary>
        [Action(action = 1001)]
        public void showTradeList(QueryTradeListResult result)
        {
            if (result == null)
            {
                return;
            }
            if (result.Index > 0)
            {
                index = result.Index;
            }
            totalCount = result.TotalCount;
            List<TradeData> list = result.TradeList ?? new List<TradeData>();
            listSource.setDataList(list);
            if (list.Count == 0)
            {
                listView.noneData();
            }
            lbPage.Text = string.Format("第{0}/{1}页 共{2}条", index, getPageTotal(), totalCount);
        }

        private int getPageTotal()
        {
            // Ceiling division with a floor of one page: 41 trades give (41 + 19) / 20 = 3 pages,
            // and 0 trades give 1 page, so the label never reads "/0".
            return Math.Max(1, (totalCount + PAGE_COUNT - 1) / PAGE_COUNT);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            query(1);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Page 1 is the lower bound; pressing Prev there only shows a toast.
            if (index <= 1)
            {
                DialogManage.getInstance().showToast("已经是第一页了", 2);
                return;
            }
            query(index - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Compares against the last reply's totalCount; on page 3 of 3, Next only shows a
            // toast and sends nothing.
            if (index >= getPageTotal())
            {
                DialogManage.getInstance().showToast("已经是最后一页了", 2);
                return;
            }
            query(index + 1);
        }
    }
}
