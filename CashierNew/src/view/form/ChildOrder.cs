using CashierNew.application.app.attribute;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.print;
using CashierNew.application.app.utils;
using CashierNew.application.model;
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
    /// 订单：商城订单（/api/Order/orderList，催单列表 /api/Order/remindOrderList）按类型、状态和搜索词分页查询，
    /// 点一行打开订单详情；预约订单按状态查询并显示各状态数量，可新增、修改、接单、拒单、取消、完成和打印。
    /// </summary>
    public partial class ChildOrder : BaseForm
    {
        private const int PAGE_COUNT = 20;
        // reserve orderStatus (ReserveOrderData): 0 待接单, 1 已接单, 2 已拒绝, 3 已完成, 4 已过期, 5 已取消
        private static readonly string[] reserveStatusTexts = { "待接单", "已接单", "已拒绝", "已完成", "已过期", "已取消" };
        private bool isReserve = false;
        private bool isQueried = false;
        // True while initMode refills the filters, so their change events send no query.
        private bool isIniting = false;
        private int index = 1;
        private int totalCount = 0;

        public ChildOrder()
        {
            InitializeComponent();
            Title = "订单管理";
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            foreach (Control c in new Control[] { cbModule, cbStatus, tbSearch, lbCount, lbPage, lvOrder })
            {
                c.Font = MxFont.Default.font_10px;
            }
            lbCount.ForeColor = MxColor.Default.them_main;
            foreach (Button btn in new Button[] { tabOrder, tabReserve, btnSearch, btnPrev, btnNext, btnAdd, btnEdit, btnAccept, btnRefuse, btnCancel, btnFinish, btnPrint })
            {
                btn.Font = MxFont.Default.font_10px;
                btn.ForeColor = MxColor.Default.them_main;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.Cursor = Cursors.Hand;
            }
            btnSearch.BackColor = MxColor.Default.them_main;
            btnSearch.ForeColor = MxColor.Default.color_white;

            // Only the modules the shop opened are offered; with none of the mall modules open the
            // page starts on reservations.
            cbModule.Items.Add(new FilterItem(null, "全部类型"));
            if (CashierPool.isOpenEatIn) cbModule.Items.Add(new FilterItem("eatIn", "堂食"));
            if (CashierPool.isOpenTakeOut) cbModule.Items.Add(new FilterItem("takeOut", "外送"));
            if (CashierPool.isOpenSelfTake) cbModule.Items.Add(new FilterItem("selfTake", "自取"));
            cbModule.SelectedIndex = 0;
            // The order settings' default page: 0 堂食, 1 外卖, 2 自提, 3 预约.
            int defaultModule = CashierPool.orderSetting == null ? 0 : CashierPool.orderSetting.DefaultModule;
            string[] modules = { "eatIn", "takeOut", "selfTake" };
            for (int i = 0; i < cbModule.Items.Count; i++)
            {
                if (defaultModule >= 0 && defaultModule < modules.Length && Equals(((FilterItem)cbModule.Items[i]).Value, modules[defaultModule]))
                {
                    cbModule.SelectedIndex = i;
                }
            }
            bool hasOrder = cbModule.Items.Count > 1 || !CashierPool.isOpenReserveOrder;
            tabOrder.Visible = hasOrder;
            tabReserve.Visible = CashierPool.isOpenReserveOrder;
            isReserve = !hasOrder || (defaultModule == 3 && CashierPool.isOpenReserveOrder);
            tabOrder.Click += delegate { switchMode(false); };
            tabReserve.Click += delegate { switchMode(true); };
            initMode();

            EventHandler filterChanged = delegate
            {
                if (!isIniting)
                {
                    query(1);
                }
            };
            cbModule.SelectedIndexChanged += filterChanged;
            cbStatus.SelectedIndexChanged += filterChanged;
            tbSearch.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    query(1);
                }
            };
            lvOrder.MouseClick += lvOrder_MouseClick;
            lvOrder.SelectedIndexChanged += delegate { refreshReserveButtons(); };
            lvOrder.DoubleClick += delegate
            {
                if (isReserve)
                {
                    btnEdit.PerformClick();
                }
            };
        }

        protected override void initData()
        {
            query(isQueried ? index : 1);
        }

        private void switchMode(bool reserve)
        {
            if (isReserve == reserve)
            {
                return;
            }
            isReserve = reserve;
            initMode();
            query(1);
        }

        /// <summary>
        /// Rebuilds the status filter and the list columns for the current mode.
        /// </summary>
        private void initMode()
        {
            isIniting = true;
            cbStatus.Items.Clear();
            lvOrder.Items.Clear();
            lvOrder.Columns.Clear();
            lbCount.Text = "";
            if (isReserve)
            {
                cbStatus.Items.Add(new FilterItem(-1, "全部状态"));
                for (int i = 0; i < reserveStatusTexts.Length; i++)
                {
                    cbStatus.Items.Add(new FilterItem(i, reserveStatusTexts[i]));
                }
                addColumns(new string[] { "预约号", "服务项目", "状态", "预约人", "电话", "到店时间", "人数", "支付" }, new int[] { 110, 130, 70, 80, 100, 130, 50, 70 });
            }
            else
            {
                cbStatus.Items.Add(new FilterItem(0, "全部订单"));
                cbStatus.Items.Add(new FilterItem(1, "待处理"));
                cbStatus.Items.Add(new FilterItem(-1, "催单"));
                addColumns(new string[] { "订单号", "类型", "状态", "顾客", "电话", "金额", "下单时间" }, new int[] { 150, 60, 90, 90, 110, 80, 150 });
            }
            cbStatus.SelectedIndex = 0;
            // The tab of the current list is filled with the theme colour.
            tabOrder.BackColor = isReserve ? MxColor.Default.color_white : MxColor.Default.them_main;
            tabOrder.ForeColor = isReserve ? MxColor.Default.them_main : MxColor.Default.color_white;
            tabReserve.BackColor = isReserve ? MxColor.Default.them_main : MxColor.Default.color_white;
            tabReserve.ForeColor = isReserve ? MxColor.Default.color_white : MxColor.Default.them_main;
            cbModule.Visible = !isReserve;
            flAction.Visible = isReserve;
            refreshReserveButtons();
            isIniting = false;
        }

        private void addColumns(string[] titles, int[] widths)
        {
            for (int i = 0; i < titles.Length; i++)
            {
                lvOrder.Columns.Add(titles[i], widths[i]);
            }
        }

        private void query(int index)
        {
            this.index = index;
            isQueried = true;
            FilterItem status = cbStatus.SelectedItem as FilterItem;
            SearchOrder search = new SearchOrder();
            search.Index = index;
            search.PageCount = PAGE_COUNT;
            search.Search = tbSearch.Text.Trim();
            if (isReserve)
            {
                search.OrderStatus = status == null ? -1 : (int)status.Value;
                HttpAction.queryBookOrder(search, null, !string.IsNullOrEmpty(search.Search));
            }
            else
            {
                FilterItem module = cbModule.SelectedItem as FilterItem;
                search.Module = module == null ? null : (string)module.Value;
                search.ApiOrderStatus = status == null ? 0 : (int)status.Value;
                HttpAction.queryOrder(search);
            }
        }

        /// <summary>
        /// The answer of an order or a reservation query, whichever the page shows.
        /// </summary>
        [Action(action = 1)]
        public void showOrderList(QueryOrderListResult result)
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
            lvOrder.BeginUpdate();
            lvOrder.Items.Clear();
            if (isReserve)
            {
                if (result.List != null)
                {
                    foreach (ReserveOrderData order in result.List)
                    {
                        ListViewItem item = new ListViewItem(order.Id.ToString());
                        item.SubItems.Add(order.ReserveProductName);
                        item.SubItems.Add(getReserveStatusText(order.OrderStatus));
                        item.SubItems.Add(order.MemberName);
                        item.SubItems.Add(order.Tel);
                        item.SubItems.Add(order.ReserveTime);
                        item.SubItems.Add(order.ConsumePersonNum > 0 ? order.ConsumePersonNum.ToString() : "");
                        item.SubItems.Add(order.PayStyleTxt);
                        item.Tag = order;
                        lvOrder.Items.Add(item);
                    }
                }
                ReserveStatusCountData count = result.StatusCount;
                lbCount.Text = count == null ? "" : string.Format("全部：{0}    待接单：{1}    已接单：{2}    已完成：{3}    已拒绝：{4}    已过期：{5}    已取消：{6}",
                    count.AllCount, count.WaitCount, count.AcceptCount, count.FinishCount, count.RefuseCount, count.ExpireCount, count.CancelCount);
            }
            else
            {
                if (result.OrderList != null)
                {
                    foreach (OrderData order in result.OrderList)
                    {
                        ListViewItem item = new ListViewItem(order.OrderId.ToString());
                        item.SubItems.Add(ApplicationConfig.get(order.Module, order.Module));
                        item.SubItems.Add(order.RemindInfo != null && order.RemindInfo.IsRead == 0 ? order.ApiOrderStatusText + "(催单)" : order.ApiOrderStatusText);
                        item.SubItems.Add(order.Nickname);
                        item.SubItems.Add(order.Telephone);
                        item.SubItems.Add(order.OrderAmount);
                        item.SubItems.Add(order.CreateTime);
                        item.Tag = order;
                        lvOrder.Items.Add(item);
                    }
                }
                SumCountInfo sum = result.SumCountInfo;
                lbCount.Text = sum == null ? "" : string.Format("待处理：堂食{0}  外送{1}  自取{2}    催单：堂食{3}  外送{4}    配送中：{5}",
                    sum.EatInNewCount, sum.TakeOutNewCount, sum.SelfTakeNewCount, sum.EatInRemindCount, sum.TakeOutRemindCount, sum.TakeOutDeliveringCount);
            }
            lvOrder.EndUpdate();
            lbPage.Text = lvOrder.Items.Count == 0 ? "暂无订单" : string.Format("第{0}/{1}页 共{2}条", index, getPageTotal(), totalCount);
            refreshReserveButtons();
        }

        /// <summary>
        /// An order or a reservation changed (accepted, refused, refunded, a new order arrived):
        /// reload the current page.
        /// </summary>
        [Action(action = 2)]
        public void refreshOrder()
        {
            if (isQueried)
            {
                query(index);
            }
        }

        /// <summary>
        /// The list query failed (the toast is shown by HttpAction).
        /// </summary>
        [Action(action = 3)]
        public void queryFailed()
        {
            lvOrder.Items.Clear();
            lbCount.Text = "";
            lbPage.Text = "加载失败，请刷新重试";
            refreshReserveButtons();
        }

        private static string getReserveStatusText(int status)
        {
            return status >= 0 && status < reserveStatusTexts.Length ? reserveStatusTexts[status] : status.ToString();
        }

        private ReserveOrderData getSelectReserve()
        {
            if (!isReserve || lvOrder.SelectedItems.Count == 0)
            {
                return null;
            }
            return lvOrder.SelectedItems[0].Tag as ReserveOrderData;
        }

        /// <summary>
        /// The reservation buttons follow the selected reservation's status.
        /// </summary>
        private void refreshReserveButtons()
        {
            ReserveOrderData order = getSelectReserve();
            int status = order == null ? -1 : order.OrderStatus;
            btnEdit.Enabled = status == 0 || status == 1;
            btnAccept.Enabled = status == 0;
            btnRefuse.Enabled = status == 0;
            btnFinish.Enabled = status == 1;
            btnCancel.Enabled = status == 0 || status == 1 || status == 4;
            btnPrint.Enabled = order != null;
        }

        private void lvOrder_MouseClick(object sender, MouseEventArgs e)
        {
            if (isReserve)
            {
                return;
            }
            ListViewItem item = lvOrder.GetItemAt(e.X, e.Y);
            if (item != null && item.Tag is OrderData)
            {
                OrderController.getInstance().showOrderDetailDialog((OrderData)item.Tag);
            }
        }

        private void btnReserve_Click(object sender, EventArgs e)
        {
            if (sender == btnAdd)
            {
                new AddBookOrderDialog().Show();
                return;
            }
            ReserveOrderData order = getSelectReserve();
            if (order == null)
            {
                DialogManage.getInstance().showToast("请选择预约订单", 2);
                return;
            }
            if (sender == btnEdit)
            {
                // The edit form needs the service's dates, times and form fields, and shows the
                // values this reservation saved for those fields.
                HttpAction.getInstance().reserveProductDetail(order, delegate (ReserveProductData product)
                {
                    if (product == null)
                    {
                        return;
                    }
                    if (product.ReserveFormSetting != null && order.ReserveFormData != null)
                    {
                        foreach (FormData form in product.ReserveFormSetting)
                        {
                            foreach (FormData saved in order.ReserveFormData)
                            {
                                if (saved.FormName == form.FormName)
                                {
                                    form.Value = saved.Value;
                                }
                            }
                        }
                    }
                    order.Product = product;
                    new AddBookOrderDialog(order).Show();
                });
            }
            else if (sender == btnAccept)
            {
                HttpAction.getInstance().reserveOrderAccept(order.Id);
            }
            else if (sender == btnRefuse)
            {
                HttpAction.getInstance().getRefuseOrderReason(order);
            }
            else if (sender == btnCancel)
            {
                HttpAction.getInstance().cancelBookOrder(order);
            }
            else if (sender == btnFinish)
            {
                HttpAction.getInstance().finishBookOrder(order);
            }
            else if (sender == btnPrint)
            {
                PrintHelper.getInstance().printBookOrder(order, true);
            }
        }

        private int getPageTotal()
        {
            return Math.Max(1, (totalCount + PAGE_COUNT - 1) / PAGE_COUNT);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            query(1);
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
            if (index >= getPageTotal())
            {
                DialogManage.getInstance().showToast("已经是最后一页了", 2);
                return;
            }
            query(index + 1);
        }

        public override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.F5)
            {
                query(index);
            }
        }

        /// <summary>
        /// A combo box entry: the value sent in the query and the text shown.
        /// </summary>
        private class FilterItem
        {
            public object Value;
            public string Text;

            public FilterItem(object value, string text)
            {
                Value = value;
                Text = text;
            }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
