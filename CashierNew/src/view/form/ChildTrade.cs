/*
 * Shows a paged list of trades filtered by date range, staff, pay type, pay status, spu and search
 * text, with a summary line under it. Every request goes through query, which checks the dates,
 * records the page it asks for and calls HttpAction.queryMainTrade. The reply arrives separately
 * through the action-1001 handler, showTradeList, which stores the page and total and fills the
 * shared listSource. initData runs on each show and either re-requests the remembered page after a
 * detail view or resets the filters to today. Prev and Next rely on index and totalCount from the
 * last reply.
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
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 交易流水：按时间、收银员、支付方式、支付状态、类型和搜索词分页查询流水，并显示汇总。
    /// </summary>
    public partial class ChildTrade : BaseForm
    {
        /// <summary>
        /// Rows per request; getPageTotal divides by the same value, so both stay in step.
        /// </summary>
        private const int PAGE_COUNT = 20;
        private MxListView<TradeData> listView = new MxListView<TradeData>();
        private ListSource<TradeData> listSource;
        /// <summary>
        /// One-based page of the last request; showTradeList overwrites it when the reply carries a
        /// positive Index.
        /// </summary>
        private int index = 1;
        /// <summary>
        /// Total from the last reply; while it is zero, getPageTotal gives 1, so Next stops on the
        /// first page.
        /// </summary>
        private int totalCount = 0;
        // The filter lists arrive in the background after login, so they are filled on the first
        // show that finds them.
        private bool isFilterLoaded = false;
        /// <summary>
        /// Set by the first query. Restoring a page in initData and refreshing in refreshTrade both
        /// wait until this is true, so neither re-requests before any list exists.
        /// </summary>
        private bool isQueried = false;

        public ChildTrade()
        {
            InitializeComponent();
            Title = "交易流水";
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            tableLayoutPanel1.BackColor = MxColor.Default.color_white;
            new List<Control> { label1, label2, label3, label4, label5, label6, lbPage, lbSum }.ForEach(delegate (Control c)
            {
                c.Font = MxFont.Default.font_10px;
                c.ForeColor = MxColor.Default.text_1;
            });
            new List<Button> { btnSearch, btnReset, btnPrev, btnNext }.ForEach(delegate (Button btn)
            {
                btn.Font = MxFont.Default.font_10px;
                btn.ForeColor = MxColor.Default.them_main;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.Cursor = Cursors.Hand;
            });
            btnSearch.BackColor = MxColor.Default.them_main;
            btnSearch.ForeColor = MxColor.Default.color_white;

            // Same column widths as TradeAdapter: 6+20+12+12+12+12+20+6.
            initHead(tpHead, new float[] { 6, 20, 12, 12, 12, 12, 20, 6 },
                new string[] { "序号", "支付状态", "金额", "支付方式", "类型", "收银员", "交易时间", "操作" });

            // listSource is kept as a field because showTradeList replaces its data on every
            // reply.
            listView.setAdapter(new TradeAdapter());
            listSource = new ListSource<TradeData>();
            listView.setSource(listSource);
            listView.IsAddClickColor = false;
            listView.Dock = DockStyle.Fill;
            listView.NoneString = "暂无流水";
            listView.NoneImg = Resources.pic_list_no_date;
            tableLayoutPanel1.Controls.Add(listView, 0, 3);
            // Shows the empty placeholder until the first reply arrives.
            listView.noneData();

            // Enter searches from page 1; SuppressKeyPress keeps the key from passing on to the
            // text box.
            tbSearch.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    query(1);
                }
            };
        }

        /// <summary>
        /// Fills a one-row header panel with centred titles at the given percent widths.
        /// </summary>
        internal static void initHead(TableLayoutPanel head, float[] widths, string[] titles)
        {
            // Each entry in titles matches the width at the same position, so titles needs at
            // least as many entries as widths. Percent widths are relative to one another.
            head.BackColor = MxColor.Default.line_under;
            head.ColumnCount = widths.Length;
            head.ColumnStyles.Clear();
            for (int i = 0; i < widths.Length; i++)
            {
                head.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, widths[i]));
                Label lb = new Label();
                lb.Dock = DockStyle.Fill;
                lb.Margin = new Padding(0);
                lb.Font = MxFont.Default.font_10px_bold;
                lb.ForeColor = MxColor.Default.text_1;
                lb.Text = titles[i];
                lb.TextAlign = ContentAlignment.MiddleCenter;
                head.Controls.Add(lb, i, 0);
            }
        }

        /// <summary>
        /// Back from a trade's detail (CashierPool.isBackTrade) keeps the filters and the page;
        /// any other show starts from today's trades.
        /// </summary>
        protected override void initData()
        {
            // Notifies FormMain with REFRESH_TAB_BUTTON and the argument 2 before any data work.
            MxUiManage.getInstance().sendMessage<FormMain>(FormMain.REFRESH_TAB_BUTTON, 2);
            // Details opened from here come back here, not to the deposit list.
            CashierPool.isAuthorizationTrade = false;
            // Retried on every show until loadFilter finds both sources present.
            if (!isFilterLoaded)
            {
                loadFilter();
            }
            // The flag is cleared on both paths, so a later ordinary show goes back to resetFilter
            // and page 1.
            if (CashierPool.isBackTrade && isQueried)
            {
                CashierPool.isBackTrade = false;
                query(index);
                return;
            }
            CashierPool.isBackTrade = false;
            resetFilter();
            query(1);
        }

        private void loadFilter()
        {
            // When the filter lists are still null, each combo holds only its "全部" entry.
            fillCombo(cbPayType, CashierPool.tradeSearchFilter?.PayTypeList);
            fillCombo(cbPayStatus, CashierPool.tradeSearchFilter?.PayStatusList);
            fillCombo(cbSpu, CashierPool.tradeSearchFilter?.SpuList);

            cbStaff.Items.Clear();
            // Placeholder staff entry: getStaff returns null for it whenever its UserId is zero or
            // less.
            UserInfo all = new UserInfo();
            all.Realname = "全部";
            cbStaff.Items.Add(all);
            if (CashierPool.userResult != null && CashierPool.userResult.UserList != null)
            {
                foreach (UserInfo user in CashierPool.userResult.UserList)
                {
                    cbStaff.Items.Add(user);
                }
            }
            cbStaff.DisplayMember = "Realname";
            cbStaff.SelectedIndex = 0;
            // Counts as loaded only when both sources were present, so a partial fill is redone on
            // the next show.
            isFilterLoaded = CashierPool.tradeSearchFilter != null && CashierPool.userResult != null;
        }

        private static void fillCombo(ComboBox cb, List<FilterInfo> list)
        {
            cb.Items.Clear();
            FilterInfo all = new FilterInfo();
            all.Key = "";
            all.Value = "全部";
            cb.Items.Add(all);
            // Ends as the index of the last server item marked Selected with a non-empty key. For
            // example, with "全部", A (selected) and B (selected), the index is 2; with none marked,
            // it stays 0.
            int selected = 0;
            if (list != null)
            {
                foreach (FilterInfo info in list)
                {
                    cb.Items.Add(info);
                    if (info.Selected && !string.IsNullOrEmpty(info.Key))
                    {
                        selected = cb.Items.Count - 1;
                    }
                }
            }
            cb.DisplayMember = "Value";
            cb.SelectedIndex = selected;
        }

        private void resetFilter()
        {
            // Covers today from 00:00:00 to 23:59:59, one second before the next midnight.
            DateTime now = DateTime.Now;
            dtStart.Value = now.Date;
            dtEnd.Value = now.Date.AddDays(1).AddSeconds(-1);
            tbSearch.Text = "";
            // Each SelectedIndex is set only when the combo has items, because setting 0 on an
            // empty ComboBox throws.
            if (cbStaff.Items.Count > 0)
            {
                cbStaff.SelectedIndex = 0;
            }
            foreach (ComboBox cb in new ComboBox[] { cbPayType, cbPayStatus, cbSpu })
            {
                if (cb.Items.Count > 0)
                {
                    cb.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// "全部" (an empty key) sends no list, so the filter is left out of the request.
        /// </summary>
        private static List<object> getKeys(ComboBox cb)
        {
            FilterInfo info = cb.SelectedItem as FilterInfo;
            if (info == null || string.IsNullOrEmpty(info.Key))
            {
                return null;
            }
            return new List<object> { info.Key };
        }

        private List<object> getStaff()
        {
            // Same rule as getKeys: the placeholder or a missing selection gives null, so the
            // request carries no staff filter.
            UserInfo user = cbStaff.SelectedItem as UserInfo;
            if (user == null || user.UserId <= 0)
            {
                return null;
            }
            return new List<object> { user.UserId };
        }

        private void query(int index)
        {
            // An inverted range sends nothing and leaves index and isQueried as they were.
            if (dtStart.Value.CompareTo(dtEnd.Value) > 0)
            {
                DialogManage.getInstance().showToast("开始时间不能大于结束时间", 2);
                return;
            }
            string search = tbSearch.Text.Trim();
            // A scanned trade code ("00" + trade id) searches by the id itself.
            if (RegularUtil.IsMatchRegular(search, "^(00)\\d{18,19}$"))
            {
                // For example, "00" followed by 18 digits becomes those 18 digits.
                search = search.Substring(2);
            }
            // Recorded before the reply, so Prev and Next while a request is pending step from the
            // requested page.
            this.index = index;
            isQueried = true;
            // Both times use the DATE_YMDHMS format. Each null list from getKeys or getStaff drops
            // that filter from the request.
            HttpAction.queryMainTrade(dtStart.Value.ToString(DateTimeUtil.DATE_YMDHMS), dtEnd.Value.ToString(DateTimeUtil.DATE_YMDHMS), "",
                getKeys(cbPayType), getKeys(cbPayStatus), getKeys(cbSpu), "", "", index, PAGE_COUNT, getStaff(), search);
        }

        /// <summary>
        /// Handler for action 1001. A null result changes nothing; an Index of zero or less keeps
        /// the requested page.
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
            // A null TradeList is treated as empty, and an empty page shows the "暂无流水"
            // placeholder.
            List<TradeData> list = result.TradeList ?? new List<TradeData>();
            listSource.setDataList(list);
            if (list.Count == 0)
            {
                listView.noneData();
            }
            // For example, page 2 with 45 trades gives "第2/3页 共45条".
            lbPage.Text = string.Format("第{0}/{1}页 共{2}条", index, getPageTotal(), totalCount);
            SumInfo sum = result.SumInfo;
            // With no SumInfo the summary line is blanked, so old totals don't stay next to a new
            // list.
            if (sum == null)
            {
                lbSum.Text = "";
            }
            else
            {
                lbSum.Text = string.Format("订单金额：{0}元（{1}笔）   实收金额：{2}元（{3}笔）   退款金额：{4}元（{5}笔）",
                    sum.OrderAmount, sum.OrderCount, sum.IncomeAmount, sum.IncomeCount, sum.RefundAmount, sum.RefundCount);
            }
        }

        /// <summary>
        /// A search that hit exactly one trade has opened its detail; the search text is cleared so
        /// that coming back lists the trades instead of opening the detail again.
        /// </summary>
        [Action(action = 1002)]
        public void searchOpenDetail()
        {
            tbSearch.Text = "";
        }

        /// <summary>
        /// New trades arrived (self-service or pushed orders): reload the current page when shown.
        /// </summary>
        [Action(action = 1003)]
        public void refreshTrade()
        {
            // Reloads only while this form is visible, current, and has already queried; otherwise
            // the next initData loads fresh data.
            if (Visible && isQueried && MxUiManage.getInstance().currChildForm == this)
            {
                query(index);
            }
        }

        private int getPageTotal()
        {
            // Rounds up: 45 trades gives (45+19)/20 = 3 pages; 0 trades gives 0, raised to 1.
            return Math.Max(1, (totalCount + PAGE_COUNT - 1) / PAGE_COUNT);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            query(1);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            resetFilter();
            query(1);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // On the first page, shows a toast and sends no request.
            if (index <= 1)
            {
                DialogManage.getInstance().showToast("已经是第一页了", 2);
                return;
            }
            query(index - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // On the last page, or before any reply when the total is 1, shows a toast and sends
            // no request.
            if (index >= getPageTotal())
            {
                DialogManage.getInstance().showToast("已经是最后一页了", 2);
                return;
            }
            query(index + 1);
        }

        public override void ConbindPressEvent(Keys conbind, Keys keycode)
        {
            base.ConbindPressEvent(conbind, keycode);
            // Ctrl+Tab is passed on to FormMain as OPERATE_KEYCODE with the key after the base
            // handling.
            if (conbind == Keys.Control && keycode == Keys.Tab)
            {
                MxUiManage.getInstance().sendMessage<FormMain>(FormMain.OPERATE_KEYCODE, keycode);
            }
        }
    }
}
