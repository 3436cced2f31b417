/*
 * Shows the member held in CashierPool.CUR_MEMBER and lists that member's records page by page in
 * seven tabs, each tab with its own list, header row and pager state. initUI builds the tabs, and
 * initData fills the labels, resets the pagers and requests page 1 of the open tab. Tab, previous
 * and next clicks all go through loadTab, which only sends a query. Each page comes back through
 * queryResult, which tells the tab by the result's type and hands the page to setList. The per-tab
 * arrays and currTab are the shared state that setList writes and refreshPage reads.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.controller;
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
    /// 会员详情页：展示 CashierPool.CUR_MEMBER，分页签列出积分、抵扣金、储值、优惠券、消费、次卡、代金券记录，
    /// 并提供各项会员操作。
    /// </summary>
    public partial class ChildMemberDetail : BaseForm
    {
        /// <summary>
        /// Action numbers: 1001 a record query failed, 1002 a page of records (any tab's result
        /// type), 1003 CUR_MEMBER was refreshed, 1004 a member change succeeded.
        /// </summary>
        public const int QUERY_FAIL = 1001;
        public const int QUERY_RESULT = 1002;
        public const int REFRESH_MEMBER = 1003;
        public const int MODIFY_SUCCESS = 1004;

        /// <summary>
        /// The tab numbers are also indexes into tabButtons, tabPanels, listViews, listSources,
        /// TAB_TITLES and the three per-tab arrays. This holds only because initUI calls addTab in
        /// this same order.
        /// </summary>
        private const int TAB_POINT = 0;
        private const int TAB_DEDUCTION = 1;
        private const int TAB_WALLET = 2;
        private const int TAB_COUPON = 3;
        private const int TAB_TRADE = 4;
        private const int TAB_TIMES_CARD = 5;
        private const int TAB_CASH_CARD = 6;
        /// <summary>
        /// Rows asked for per request, and the divisor that turns a total record count into a page
        /// count in setList.
        /// </summary>
        private const int PAGE_COUNT = 10;

        private static readonly string[] TAB_TITLES = { "积分记录", "抵扣金记录", "储值记录", "优惠券", "消费记录", "次卡", "代金券" };

        private readonly List<Button> tabButtons = new List<Button>();
        private readonly List<Panel> tabPanels = new List<Panel>();
        private readonly List<MxListView<object>> listViews = new List<MxListView<object>>();
        private readonly List<ListSource<object>> listSources = new List<ListSource<object>>();
        /// <summary>
        /// Sized 7, one slot per tab constant. Adding a tab means growing these three arrays and
        /// TAB_TITLES together.
        /// </summary>
        private readonly int[] pageIndex = new int[7];
        private readonly int[] totalPage = new int[7];
        /// <summary>
        /// Only the trade tab ever writes a sum. The other slots stay empty after initData, so
        /// lbSum is blank on those tabs.
        /// </summary>
        private readonly string[] sumText = new string[7];
        /// <summary>
        /// Picks whose pager refreshPage shows, which page prev and next move from, and which list
        /// a query failure empties.
        /// </summary>
        private int currTab = TAB_POINT;

        public ChildMemberDetail()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it styles and fills designer controls such as
            // lbName, flOperate, flTab and plList.
            initUI();
        }

        protected override void initUI()
        {
            this.Title = "会员详情";
            lbName.Font = MxFont.Default.font_12px;
            lbName.ForeColor = MxColor.Default.text_1;
            lbBalance.ForeColor = MxColor.Default.them_main;
            // Every control in flOperate is cast to MxButton, so any other kind of control placed
            // there would throw InvalidCastException.
            foreach (Control c in flOperate.Controls)
            {
                ((MxButton)c).initStyle(ButtonType.raduis4_fill_them2);
            }
            lbSum.ForeColor = MxColor.Default.text_2;
            lbPage.ForeColor = MxColor.Default.text_2;
            // Two adapter instances are passed: the first renders the list rows, the second is
            // used once, only to build the header row.
            addTab(TAB_POINT, new MemberPointAdapter(), new MemberPointAdapter());
            addTab(TAB_DEDUCTION, new MemberDeductionAdapter(), new MemberDeductionAdapter());
            addTab(TAB_WALLET, new MemberWalletAdapter(), new MemberWalletAdapter());
            addTab(TAB_COUPON, new MemberCouponAdapter(), new MemberCouponAdapter());
            addTab(TAB_TRADE, new MemberTradeAdapter(), new MemberTradeAdapter());
            addTab(TAB_TIMES_CARD, new MemberTimeCardAdapter(), new MemberTimeCardAdapter());
            addTab(TAB_CASH_CARD, new MemberCashCardAdapter(), new MemberCashCardAdapter());
            checkTab(TAB_POINT);
            // the tab buttons and lists are made here, so their keys are hooked after them
            base.initUI();
        }

        /// <summary>
        /// One tab: a button in flTab and a panel in plList holding a fixed header row (the
        /// adapter bound with a null value) above the record list.
        /// </summary>
        private void addTab(int tab, AdapterInterface<object> adapter, AdapterInterface<object> headerAdapter)
        {
            Button button = new Button();
            button.Text = TAB_TITLES[tab];
            button.Font = MxFont.Default.font_10px;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Size = new Size(96, 32);
            button.Margin = new Padding(0, 3, 4, 3);
            button.Cursor = Cursors.Hand;
            // The tab number rides in Tag and is unboxed back to an int in tab_Click.
            button.Tag = tab;
            button.Click += tab_Click;
            flTab.Controls.Add(button);
            tabButtons.Add(button);

            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.Visible = false;
            MxListView<object> listView = new MxListView<object>();
            listView.setAdapter(adapter);
            ListSource<object> listSource = new ListSource<object>();
            listView.setSource(listSource);
            listView.IsAddClickColor = false;
            listView.Dock = DockStyle.Fill;
            listView.NoneString = "暂无记录";
            listView.NoneImg = Resources.pic_list_no_date;
            // Shows the empty placeholder until the first page for this tab arrives.
            listView.noneData();
            Control header = headerAdapter.onBindViewHolder(listView, null, 0, 0);
            header.Dock = DockStyle.Top;
            header.BackColor = MxColor.Default.line_under;
            // The list is added first so that the header, added last, docks first at the top.
            panel.Controls.Add(listView);
            panel.Controls.Add(header);
            plList.Controls.Add(panel);
            tabPanels.Add(panel);
            listViews.Add(listView);
            listSources.Add(listSource);
            // Starts the pager at page 1 of 1, so checkTab in initUI can show "第1/1页" before any
            // data has loaded.
            pageIndex[tab] = 1;
            totalPage[tab] = 1;
        }

        protected override void initData()
        {
            showMember();
            // Every tab's pager and sum text are reset, but only the open tab is fetched here.
            // Other tabs fetch page 1 when they are clicked.
            for (int i = 0; i < pageIndex.Length; i++)
            {
                pageIndex[i] = 1;
                totalPage[i] = 1;
                sumText[i] = "";
            }
            // currTab is not reset, so the tab that was open last stays open and is the one
            // requested.
            loadTab(currTab, 1);
        }

        private void tab_Click(object sender, EventArgs e)
        {
            int tab = (int)((Button)sender).Tag;
            checkTab(tab);
            // Every click asks for page 1, even when the clicked tab is already open.
            loadTab(tab, 1);
        }

        private void checkTab(int tab)
        {
            currTab = tab;
            for (int i = 0; i < tabButtons.Count; i++)
            {
                bool isCheck = i == tab;
                tabButtons[i].BackColor = isCheck ? MxColor.Default.them_main : MxColor.Default.line_under;
                tabButtons[i].ForeColor = isCheck ? MxColor.Default.color_white : MxColor.Default.text_1;
                tabPanels[i].Visible = isCheck;
            }
            // Shows the chosen tab's stored page numbers and sum straight away, before its new
            // page arrives.
            refreshPage();
        }

        private void showMember()
        {
            MemberData member = CashierPool.CUR_MEMBER;
            if (member == null)
            {
                // With no member the labels keep whatever text they held before.
                return;
            }
            lbName.Text = string.Format("{0}  {1}", member.Nickname, member.Cellphone);
            lbCard.Text = string.Format("会员卡号：{0}", member.CardNumber);
            lbLevel.Text = string.Format("会员等级：{0}", member.LevelName);
            lbBalance.Text = string.Format("储值余额：￥{0}", DecimalUtil.decimal2String(member.RemainAmount));
            lbPoint.Text = string.Format("可用积分：{0}", DecimalUtil.decimal2String_0(member.RemainPoint));
            // RemainDeduction is a string and is shown as it is; null or empty shows 0.00.
            lbDeduction.Text = string.Format("抵扣金：￥{0}", string.IsNullOrEmpty(member.RemainDeduction) ? "0.00" : member.RemainDeduction);
            lbEntity.Text = string.IsNullOrEmpty(member.EntityCardNumber) ? "实体卡：未发卡" :
                string.Format("实体卡：{0} {1}", member.EntityCardNumber, member.MemberEntityStatusText);
            lbStatus.Text = string.Format("会员状态：{0}", member.MemberStatusText);
            lbConsume.Text = string.Format("累计消费：￥{0}（{1}次）", DecimalUtil.decimal2String(member.ConsumeAmount), member.ConsumeTimes);
            // Reporting a loss needs a physical card, so the button is hidden when
            // EntityCardNumber is empty.
            btnReportLoss.Visible = !string.IsNullOrEmpty(member.EntityCardNumber);
        }

        private void loadTab(int tab, int index)
        {
            MemberData member = CashierPool.CUR_MEMBER;
            if (member == null)
            {
                // No member means no request is sent, and the pager stays as it is.
                return;
            }
            long memberId = member.MemberId;
            // Only the query is sent here; the page it returns is handled by queryResult, and
            // pageIndex moves only once that page arrives.
            switch (tab)
            {
                case TAB_POINT:
                    HttpAction.queryMemberPointRecord(memberId, index, PAGE_COUNT);
                    break;
                case TAB_DEDUCTION:
                    HttpAction.queryMemberDeductionRecord(memberId, index, PAGE_COUNT);
                    break;
                case TAB_WALLET:
                    HttpAction.queryWalletRecord(memberId, index, PAGE_COUNT);
                    break;
                case TAB_COUPON:
                    HttpAction.queryMemberCard(memberId, index, PAGE_COUNT);
                    break;
                case TAB_TRADE:
                    HttpAction.queryMemberTrade(memberId, index, PAGE_COUNT);
                    break;
                case TAB_TIMES_CARD:
                    // The final true sets this listing apart from the false call in
                    // btnOperate_Click, whose cards go to the times-card change instead of this
                    // tab.
                    HttpAction.queryMemberMeasuredCard(memberId, index, PAGE_COUNT, true);
                    break;
                case TAB_CASH_CARD:
                    HttpAction.queryMemberCashCard(memberId, index, PAGE_COUNT);
                    break;
            }
        }

        /// <summary>
        /// One action carries every tab's page, so the tab is told by the result's type. The
        /// result types of several tabs are internal, hence the object parameter.
        /// </summary>
        [Action(action = QUERY_RESULT)]
        public void queryResult(object result)
        {
            // A result of any type not tested below is ignored.
            if (result is QueryMemberPointResult)
            {
                QueryMemberPointResult r = (QueryMemberPointResult)result;
                setList(TAB_POINT, r.PointList, r.Index, r.TotalCount);
            }
            else if (result is QueryMemberDeductionResult)
            {
                QueryMemberDeductionResult r = (QueryMemberDeductionResult)result;
                setList(TAB_DEDUCTION, r.DeductionList, r.Index, r.TotalCount);
            }
            else if (result is QueryWalletResult)
            {
                QueryWalletResult r = (QueryWalletResult)result;
                setList(TAB_WALLET, r.WalletList, r.Index, r.TotalCount);
            }
            else if (result is QueryMemberCardResult)
            {
                QueryMemberCardResult r = (QueryMemberCardResult)result;
                setList(TAB_COUPON, r.CardList, r.Index, r.TotalCount);
            }
            else if (result is MemberTradeListResult)
            {
                MemberTradeListResult r = (MemberTradeListResult)result;
                // An empty SumAmount clears the trade sum, so a later page with no sum does not
                // keep the old figure.
                sumText[TAB_TRADE] = string.IsNullOrEmpty(r.SumAmount) ? "" : string.Format("消费总额：￥{0}", r.SumAmount);
                setList(TAB_TRADE, r.TradeList, r.Index, r.TotalCount);
            }
            else if (result is QueryTimesCardResult)
            {
                QueryTimesCardResult r = (QueryTimesCardResult)result;
                setList(TAB_TIMES_CARD, r.CardList, r.Index, r.TotalCount);
            }
            else if (result is QueryCashCardResult)
            {
                QueryCashCardResult r = (QueryCashCardResult)result;
                setList(TAB_CASH_CARD, r.CardList, r.Index, r.TotalCount);
            }
        }

        private void setList<T>(int tab, List<T> list, int index, int totalCount)
        {
            // A null list is treated as an empty page. Items are boxed to object so that one
            // ListSource<object> type can serve every tab.
            List<object> data = list == null ? new List<object>() : new List<object>(list.ConvertAll(x => (object)x));
            listSources[tab].setDataList(data);
            // An empty page shows the placeholder in place of rows.
            if (data.Count == 0)
            {
                listViews[tab].noneData();
            }
            // An index of 0 or below from the server is stored as page 1.
            pageIndex[tab] = index > 0 ? index : 1;
            // Ceiling division: 25 records give (25+9)/10 = 3 pages, 10 give 19/10 = 1, and 0 give
            // 9/10 = 0, which Math.Max raises to 1.
            totalPage[tab] = Math.Max(1, (totalCount + PAGE_COUNT - 1) / PAGE_COUNT);
            // A page for a hidden tab updates only its stored state; checkTab shows it when that
            // tab is opened.
            if (tab == currTab)
            {
                refreshPage();
            }
        }

        [Action(action = QUERY_FAIL)]
        public void queryFail()
        {
            // The failure carries no tab, so the open tab's list is emptied. Its pager keeps its
            // numbers.
            listSources[currTab].setDataList(new List<object>());
            listViews[currTab].noneData();
        }

        [Action(action = REFRESH_MEMBER)]
        public void refreshMember()
        {
            showMember();
            // Reloads the page the open tab was already on, not page 1.
            loadTab(currTab, pageIndex[currTab]);
        }

        [Action(action = MODIFY_SUCCESS)]
        public void modifySuccess()
        {
            // The change's own answer may already hold the member; the detail is still fetched
            // again so every figure is current, and 1003 then reloads the open tab.
            showMember();
            // Without a member there is no id to fetch, so only the labels are redrawn.
            if (CashierPool.CUR_MEMBER != null)
            {
                HttpAction.refreshMemberDetail(CashierPool.CUR_MEMBER.MemberId);
            }
        }

        private void refreshPage()
        {
            // For example, page 2 of 3 reads "第2/3页".
            lbPage.Text = string.Format("第{0}/{1}页", pageIndex[currTab], totalPage[currTab]);
            // With pageIndex 1 and totalPage 1, both buttons are disabled.
            btnPrev.Enabled = pageIndex[currTab] > 1;
            btnNext.Enabled = pageIndex[currTab] < totalPage[currTab];
            lbSum.Text = sumText[currTab];
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // pageIndex moves only when the result arrives, so a second click before then asks for
            // the same page again.
            if (pageIndex[currTab] > 1)
            {
                loadTab(currTab, pageIndex[currTab] - 1);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (pageIndex[currTab] < totalPage[currTab])
            {
                loadTab(currTab, pageIndex[currTab] + 1);
            }
        }

        private void btnOperate_Click(object sender, EventArgs e)
        {
            // May be null. Only the times-card branch checks for that; the other branches pass the
            // value on to MemberController as it is.
            MemberData member = CashierPool.CUR_MEMBER;
            MemberController controller = MemberController.getInstance();
            if (sender == btnEdit)
            {
                controller.memberEdit(member);
            }
            else if (sender == btnRecharge)
            {
                // The top-up page takes its member from curRechargeMember when it opens.
                CashierPool.curRechargeMember = member;
                MxUiManage.getInstance().showChildForm<FormChild, ChildMemberRecharge>(MemberController.MEMBER_RECHARGE);
            }
            else if (sender == btnBalance)
            {
                controller.memberChangeBalance(member);
            }
            else if (sender == btnChangePoint)
            {
                controller.memberChangePoint(member);
            }
            else if (sender == btnDeduction)
            {
                controller.memberChangeDeduction(member);
            }
            else if (sender == btnTimesCard)
            {
                if (member == null)
                {
                    DialogManage.getInstance().showToast("数据异常，请返回刷新数据再次尝试", 2);
                    return;
                }
                // isMain false hands the member's cards to MemberController.memberChangeTimesCard.
                HttpAction.queryMemberMeasuredCard(member.MemberId, 1, 1000, false);
            }
            else if (sender == btnGiftCoupon)
            {
                controller.memberGiftCouponCard(member);
            }
            else if (sender == btnGiftTimesCard)
            {
                controller.memberGiftTimesCard(member);
            }
            else if (sender == btnResetPwd)
            {
                controller.memberResetPayPwd(member);
            }
            else if (sender == btnReportLoss)
            {
                controller.memberReportLossEntityCard(member);
            }
            else if (sender == btnReturnCard)
            {
                controller.memberReturnCard(member);
            }
        }
    }
}
