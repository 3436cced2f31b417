/*
 * Lets staff pick a bookable service. A category list on the left filters a server-paged product
 * list on the right, which can also be narrowed by name. query fetches a page for the current
 * categoryId and search text. Page 1 replaces the rows and later pages append to them, while the
 * result handler records the page number and total so btnMore knows whether more remain.
 * Confirming closes the dialog and passes the selected product to the callback.
 */
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 选择预约服务：左侧分类，右侧该分类下可预约的服务（可按名称搜索，分页加载），选中后交给回调。
    /// </summary>
    public partial class ChooseBookServiceDialog : BaseDialog
    {
        private const int PAGE_COUNT = 15;
        private Action<ReserveProductData> callback;
        private List<ReserveProductData> productList = new List<ReserveProductData>();
        /// <summary>
        /// 0 stands for the 全部 entry that the constructor adds first.
        /// </summary>
        private long categoryId = 0;
        /// <summary>
        /// The last page actually loaded; it changes only when a result arrives, so btnMore asks
        /// for the page after it.
        /// </summary>
        private int index = 1;
        private int totalCount = 0;

        public ChooseBookServiceDialog(Action<ReserveProductData> callback)
        {
            this.callback = callback;
            InitializeComponent();
            InitUI();
            lbCategory.Items.Add(new CategoryItem(0, "全部"));
            // The entry is selected before SelectedIndexChanged is subscribed, so only the
            // explicit query(1) at the end loads the first page.
            lbCategory.SelectedIndex = 0;
            HttpAction.reserveCategoryList(delegate (ReserveCategoryData[] cateList)
            {
                if (cateList != null)
                {
                    foreach (ReserveCategoryData cate in cateList)
                    {
                        // Server categories are appended after 全部 as they arrive; a null array
                        // leaves only 全部.
                        lbCategory.Items.Add(new CategoryItem(cate.Id, cate.CategoryName));
                    }
                }
            });
            lbCategory.SelectedIndexChanged += delegate
            {
                CategoryItem item = lbCategory.SelectedItem as CategoryItem;
                if (item != null)
                {
                    categoryId = item.Id;
                    query(1);
                }
            };
            query(1);
        }

        protected override void InitUI()
        {
            base.InitUI();
            lbCategory.Font = MxFont.Default.font_10px;
            lvProduct.Font = MxFont.Default.font_10px;
            tbSearch.Font = MxFont.Default.font_10px;
            btnConfirm.initStyle(ButtonType.raduis32_fill);
            lvProduct.DoubleClick += delegate { btnConfirm.PerformClick(); };
            tbSearch.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Keeps Enter from reaching the text box as a keystroke and starts a fresh
                    // search from page 1.
                    e.SuppressKeyPress = true;
                    query(1);
                }
            };
        }

        private void query(int index)
        {
            HttpAction.reserveProductList(categoryId, tbSearch.Text.Trim(), index, delegate (QueryResult<ReserveProductData> result)
            {
                this.index = index;
                // Page 1 means a new category or search, so earlier rows are dropped.
                if (index == 1)
                {
                    productList.Clear();
                    lvProduct.Items.Clear();
                }
                totalCount = result == null ? 0 : result.TotalCount;
                // Rows come from List, or from RecordList when List is null; a null result gives
                // no rows and a total of 0.
                List<ReserveProductData> list = result == null ? null : (result.List ?? result.RecordList);
                if (list != null)
                {
                    foreach (ReserveProductData product in list)
                    {
                        productList.Add(product);
                        ListViewItem item = new ListViewItem(product.ReserveName);
                        item.SubItems.Add(product.Duration > 0 ? string.Format("约{0}分钟", product.Duration) : "");
                        // A duration of 0 leaves the cell blank, and a person count of 0 or less
                        // shows 不限.
                        item.SubItems.Add(product.ConsumePersonNum > 0 ? string.Format("最多{0}人", product.ConsumePersonNum) : "不限");
                        item.Tag = product;
                        lvProduct.Items.Add(item);
                    }
                }
                // More pages are offered only while fewer rows are held than the total and the
                // last page was not empty. For example, with a total of 40 and 30 rows loaded the
                // button stays enabled; a third page of 10 brings the count to 40 and disables it.
                btnMore.Enabled = productList.Count < totalCount && list != null && list.Count > 0;
            });
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            query(1);
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            query(index + 1);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (lvProduct.SelectedItems.Count == 0)
            {
                app.manage.DialogManage.getInstance().showToast("请选择服务项目", 2);
                return;
            }
            ReserveProductData product = (ReserveProductData)lvProduct.SelectedItems[0].Tag;
            // The dialog closes before the callback runs.
            Close();
            callback?.Invoke(product);
        }

        private class CategoryItem
        {
            public long Id;
            public string Name;

            public CategoryItem(long id, string name)
            {
                Id = id;
                Name = name;
            }

            public override string ToString()
            {
                // ListBox displays items by ToString, so the category name is what appears.
                return Name;
            }
        }
    }
}
