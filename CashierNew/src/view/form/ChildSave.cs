/*
 * Lists deposited items page by page, filtered by the status drop-down and the search text, and
 * opens dialogs to add, view or take deposits. Every filter change, Enter in the search box, page
 * button or refresh goes through query, which records the requested page and sends the request.
 * The list is rebuilt only when showSaveList receives a QueryResult. index and totalCount from
 * that reply drive the page label and the bounds checks of the prev/next buttons. Each row's Tag
 * holds its SaveItemData, which the click handler reads back.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 寄存管理（deposit_view）：按状态和手机号/取物码分页列出寄存物品；新增寄存，点一行查看寄存详情，
    /// 点“图片”列查看物品图片，“取物”进入取物页。
    /// </summary>
    public partial class ChildSave : BaseForm
    {
        /// <summary>
        /// Rows per page, used only to turn totalCount into a page total; the request itself does
        /// not send it.
        /// </summary>
        private const int PAGE_COUNT = 20;
        /// <summary>
        /// Sub-item index of the image cell: phone 0, nickname 1, product 2, quantity 3, warehouse
        /// 4, box 5, status 6, deposit time 7, expiry time 8, images 9. It must follow the order in
        /// which showSaveList builds rows.
        /// </summary>
        private const int COLUMN_IMAGE = 9;
        private int index = 1;
        private int totalCount = 0;
        /// <summary>
        /// Set by the first query, so initData returns to the same page when the page is shown
        /// again, and refreshSave loads nothing before that.
        /// </summary>
        private bool isQueried = false;

        public ChildSave()
        {
            InitializeComponent();
            Title = "寄存管理";
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            foreach (Control c in new Control[] { cbStatus, tbSearch, lbPage, lvSave })
            {
                c.Font = MxFont.Default.font_10px;
            }
            foreach (Button btn in new Button[] { btnSearch, btnAdd, btnGet, btnPrev, btnNext })
            {
                btn.Font = MxFont.Default.font_10px;
                btn.ForeColor = MxColor.Default.them_main;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.Cursor = Cursors.Hand;
            }
            btnSearch.BackColor = MxColor.Default.them_main;
            btnSearch.ForeColor = MxColor.Default.color_white;
            // status: 0 all, 1 active, 2 auto-expired, 3 taken, 4 expired (SaveDetailDialog).
            cbStatus.Items.AddRange(new object[] { "全部", "寄存中", "自动过期", "已取", "已过期" });
            cbStatus.SelectedIndex = 0;
            // Subscribed after the default selection is set, so setting index 0 sends no query;
            // any later change restarts at page 1.
            cbStatus.SelectedIndexChanged += delegate { query(1); };
            tbSearch.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Keeps the Enter key from reaching the text box once it has started the
                    // search.
                    e.SuppressKeyPress = true;
                    query(1);
                }
            };
            lvSave.MouseClick += lvSave_MouseClick;
        }

        protected override void initData()
        {
            query(isQueried ? index : 1);
        }

        private void query(int index)
        {
            this.index = index;
            isQueried = true;
            // SelectedIndex is -1 when nothing is chosen, and Max sends 0 (all) instead.
            HttpAction.querySaveItem(Math.Max(0, cbStatus.SelectedIndex), index, tbSearch.Text.Trim());
        }

        [Action(action = 1)]
        public void showSaveList(QueryResult<SaveItemData> result)
        {
            if (result == null)
            {
                return;
            }
            // A positive page number in the reply overrides the one query stored; 0 or less keeps
            // it.
            if (result.Index > 0)
            {
                index = result.Index;
            }
            totalCount = result.TotalCount;
            // Rows come from List, else RecordList, else an empty list, so a reply with neither
            // shows 暂无寄存.
            List<SaveItemData> list = result.List ?? result.RecordList ?? new List<SaveItemData>();
            lvSave.BeginUpdate();
            lvSave.Items.Clear();
            foreach (SaveItemData data in list)
            {
                ListViewItem item = new ListViewItem(data.Cellphone);
                item.SubItems.Add(data.MemberNickname);
                item.SubItems.Add(string.IsNullOrEmpty(data.Specs) ? data.ProductName : string.Format("{0}({1})", data.ProductName, data.Specs));
                item.SubItems.Add(data.ProductNum + data.Unit);
                item.SubItems.Add(data.Warehouse);
                item.SubItems.Add(data.BoxName);
                item.SubItems.Add(data.StatusText);
                item.SubItems.Add(data.DepositTime);
                item.SubItems.Add(data.ExpiredTime);
                // The image cell gets text only when there are images, which is the same condition
                // the click handler checks.
                item.SubItems.Add(data.ImgList != null && data.ImgList.Count > 0 ? string.Format("查看({0})", data.ImgList.Count) : "");
                item.Tag = data;
                lvSave.Items.Add(item);
            }
            lvSave.EndUpdate();
            lbPage.Text = list.Count == 0 ? "暂无寄存" : string.Format("第{0}/{1}页 共{2}条", index, getPageTotal(), totalCount);
        }

        /// <summary>
        /// A deposit was added, changed, cancelled or taken: reload the current page.
        /// </summary>
        [Action(action = 2)]
        public void refreshSave()
        {
            if (isQueried)
            {
                query(index);
            }
        }

        /// <summary>
        /// A click on the image column shows the first image; anywhere else opens the detail.
        /// </summary>
        private void lvSave_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo hit = lvSave.HitTest(e.X, e.Y);
            if (hit.Item == null || !(hit.Item.Tag is SaveItemData))
            {
                return;
            }
            SaveItemData data = (SaveItemData)hit.Item.Tag;
            // IndexOf gives the column of the clicked cell. A click on the image column of a row
            // without images falls through to the detail dialog.
            if (hit.SubItem != null && hit.Item.SubItems.IndexOf(hit.SubItem) == COLUMN_IMAGE && data.ImgList != null && data.ImgList.Count > 0)
            {
                new ImageDialog(data.ImgList[0].ImagePath).Show();
                return;
            }
            new SaveDetailDialog(data).Show();
        }

        private int getPageTotal()
        {
            // Ceiling division, never below 1: 41 items give (41+19)/20 = 3 pages, 40 give 2, and
            // 0 gives 0, which is raised to 1.
            return Math.Max(1, (totalCount + PAGE_COUNT - 1) / PAGE_COUNT);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            query(1);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            new AddSaveProductDialog().Show();
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            MxUiManage.getInstance().showChildForm<FormChild, ChildGet>();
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
            // Checked against the total from the last reply. Before any reply the total is 1, so
            // next is refused.
            if (index >= getPageTotal())
            {
                DialogManage.getInstance().showToast("已经是最后一页了", 2);
                return;
            }
            query(index + 1);
        }
    }
}
