/*
 * Searches members by the typed text and lists them 20 to a page; double-clicking a row or
 * pressing Enter on it opens that member's detail. Each search or page request goes through
 * HttpAction.queryMember. The reply comes back to queryResult, which refills the list, the hint
 * line and the page controls. The fields search, index and totalPage are shared between the
 * requests and the reply. Paging reuses the last submitted search, not the current text box, and
 * the page buttons are bounded by totalPage from the last reply.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 会员页：查找会员、分页列出会员，选中一个会员打开会员详情
    /// </summary>
    public partial class ChildMember : BaseForm
    {
        /// <summary>
        /// The action number on queryResult; HttpAction.queryMember sends its page here.
        /// </summary>
        public const int QUERY_MEMBER_RESULT = 1001;
        /// <summary>
        /// Rows per page. It is sent with every query and used to work out totalPage.
        /// </summary>
        private const int PAGE_COUNT = 20;
        /// <summary>
        /// Current page, starting at 1. Only queryResult changes it, taking the value from the
        /// reply's Index.
        /// </summary>
        private int index = 1;
        /// <summary>
        /// Page count from the last reply, never below 1.
        /// </summary>
        private int totalPage = 1;
        /// <summary>
        /// Last submitted search text, which the page buttons reuse.
        /// </summary>
        private string search = "";

        public ChildMember()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            this.Title = "会员";
            etSearch.centerToVertical(15, 15);
            etSearch.Font = MxFont.Default.font_12px;
            btnSearch.initStyle(ButtonType.raduis32_fill);
            lbNone.ForeColor = MxColor.Default.text_2;
            lbPage.ForeColor = MxColor.Default.text_2;
            lvMember.ForeColor = MxColor.Default.text_1;
            // Before any reply arrives, this shows page 1 of 1 with both page buttons disabled.
            refreshPage();
        }

        protected override void initData()
        {
            // Checks the member tab (index 3) of FormMain, as ChildCheckout checks the cashier tab.
            MxUiManage.getInstance().sendMessage<FormMain>(FormMain.REFRESH_TAB_BUTTON, 3);
            // Restores the text saved by the last search click, so the first query runs with that
            // text.
            etSearch.Text = CashierPool.MEMBER_SEARCH_VALUE;
            etSearch.requestFocus();
            // The first page of all members loads when the page is shown.
            search = etSearch.Text.Trim();
            index = 1;
            HttpAction.queryMember(search, index, PAGE_COUNT, false);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            search = etSearch.Text.Trim();
            // Kept in CashierPool so that initData can restore it when the page is shown again.
            CashierPool.MEMBER_SEARCH_VALUE = search;
            index = 1;
            // A typed search that finds exactly one member opens that member at once. An empty
            // search lists every member.
            HttpAction.queryMember(search, index, PAGE_COUNT, !string.IsNullOrEmpty(search));
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Also guarded here, although refreshPage already disables the button on page 1.
            if (index <= 1)
            {
                return;
            }
            // index is not changed here. queryResult takes the new page from the reply's Index.
            HttpAction.queryMember(search, index - 1, PAGE_COUNT, false);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // totalPage comes from the last reply, so a list of 45 members allows pages 1 to 3.
            if (index >= totalPage)
            {
                return;
            }
            HttpAction.queryMember(search, index + 1, PAGE_COUNT, false);
        }

        [Action(action = QUERY_MEMBER_RESULT)]
        public void queryResult(QueryMemberResult result)
        {
            lvMember.BeginUpdate();
            lvMember.Items.Clear();
            if (result != null && result.MemberList != null)
            {
                foreach (MemberData member in result.MemberList)
                {
                    ListViewItem item = new ListViewItem(member.Nickname);
                    item.SubItems.Add(member.Cellphone);
                    item.SubItems.Add(member.CardNumber);
                    item.SubItems.Add(member.LevelName);
                    item.SubItems.Add(string.Format("￥{0}", DecimalUtil.decimal2String(member.RemainAmount)));
                    item.SubItems.Add(DecimalUtil.decimal2String_0(member.RemainPoint));
                    item.SubItems.Add(member.CreateTime);
                    // The row carries its MemberData, so openSelected can read MemberId back from
                    // the row.
                    item.Tag = member;
                    lvMember.Items.Add(item);
                }
            }
            lvMember.EndUpdate();
            // A missing reply, or an Index of 0 or less, keeps the current page.
            if (result != null && result.Index > 0)
            {
                index = result.Index;
            }
            int total = result == null ? 0 : result.TotalCount;
            // Rounds up, with a floor of one page: 45 members give (45 + 19) / 20 = 3 pages, and
            // none gives 1.
            totalPage = Math.Max(1, (total + PAGE_COUNT - 1) / PAGE_COUNT);
            // An empty list reports against the submitted search. A filled list shows the total
            // instead.
            if (lvMember.Items.Count == 0)
            {
                lbNone.Text = string.IsNullOrEmpty(search) ? "暂无会员" : string.Format("查无会员：“{0}”", search);
            }
            else
            {
                lbNone.Text = string.Format("共{0}个会员，双击或回车查看会员详情", total);
            }
            refreshPage();
        }

        private void refreshPage()
        {
            lbPage.Text = string.Format("第{0}/{1}页", index, totalPage);
            // The buttons follow index and totalPage, so on page 3 of 3 only Previous stays
            // enabled.
            btnPrev.Enabled = index > 1;
            btnNext.Enabled = index < totalPage;
        }

        private void lvMember_ItemActivate(object sender, EventArgs e)
        {
            openSelected();
        }

        private void openSelected()
        {
            // With no selection this does nothing. MultiSelect is off, so item 0 is the only
            // selected row.
            if (lvMember.SelectedItems.Count == 0)
            {
                return;
            }
            MemberData member = (MemberData)lvMember.SelectedItems[0].Tag;
            // Only the member id is passed on, and the detail request goes through
            // MemberController.
            MemberController.getInstance().queryMemberDetail(member.MemberId);
        }

        public override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // Enter in the list opens the chosen member through ItemActivate; anywhere else
                // it searches.
                if (!lvMember.Focused)
                {
                    btnSearch.PerformClick();
                }
            }
        }

        public override void ConbindPressEvent(Keys conbind, Keys keycode)
        {
            base.ConbindPressEvent(conbind, keycode);
            // After the base handling, Ctrl+Tab is forwarded to FormMain with only the key code.
            if (conbind == Keys.Control && keycode == Keys.Tab)
            {
                MxUiManage.getInstance().sendMessage<FormMain>(FormMain.OPERATE_KEYCODE, keycode);
            }
        }
    }
}
