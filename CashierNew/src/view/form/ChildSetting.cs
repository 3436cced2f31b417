/*
 * Hosts all settings pages in one form. All twelve panels are built once and stacked hidden inside
 * plContent, and the list box on the left picks which one is visible. Every selection, whether by
 * click or through the select-page action, ends in showPage. showPage hides the previous page,
 * shows the new one, reloads its data and hooks its key handling. Saving goes to whichever page is
 * current, and the refresh actions reach the cash-desk, checkout and kitchen-print panels through
 * the fields that hold them.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.view.form.setting;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 设置页：左侧为设置分组，右侧为所选分组的页面，底部保存当前页。动作：1 选中分组（8 为热键），
    /// 2 款台已取回，3 收银设置已在别处改变，5 厨打设置已取回。
    /// </summary>
    public partial class ChildSetting : BaseForm
    {
        /// <summary>
        /// Action numbers matched by the Action attributes on the public methods below.
        /// </summary>
        public const int SELECT_PAGE = 1;
        public const int REFRESH_CASH_DESK = 2;
        public const int REFRESH_CHECKOUT = 3;
        public const int REFRESH_CATE_PRINTER = 5;

        /// <summary>
        /// Page indexes; HotKeysUtil opens HOT_KEY (8) directly.
        /// </summary>
        public const int CHECKOUT = 0;
        public const int PRINT = 1;
        public const int SCAN = 2;
        public const int IDENTIFY = 3;
        public const int AUTO_CHECKOUT = 4;
        public const int ORDER = 5;
        public const int SYSTEM = 6;
        public const int CASH_DESK = 7;
        public const int HOT_KEY = 8;
        public const int PRINT_CATE = 9;
        public const int USER = 10;
        public const int INVOICE = 11;

        /// <summary>
        /// Menu captions in the same order as the page index constants and as initUI adds the
        /// panels; list index, constant and panel position must stay aligned.
        /// </summary>
        private static readonly string[] PAGE_NAMES = new string[]
        {
            "收银设置", "打印设置", "扫码设置", "金额识别", "自动收银", "订单设置",
            "系统设置", "款台设置", "热键设置", "厨打设置", "账号设置", "发票设置"
        };

        /// <summary>
        /// Panels by index, filled once in initUI; showPage and selectPage bound their index by its
        /// Count.
        /// </summary>
        private List<BaseChildPanel> pages = new List<BaseChildPanel>();
        /// <summary>
        /// Held as fields so the refresh actions can reach these panels without indexing into
        /// pages.
        /// </summary>
        private CheckoutSettingPanel checkoutPanel;
        private CashDeskSettingPanel cashDeskPanel;
        private PrintCateSettingPanel printCatePanel;
        /// <summary>
        /// Null until the first showPage; while null, the save button does nothing.
        /// </summary>
        private BaseChildPanel currPage;

        public ChildSetting()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            Title = "设置";
            checkoutPanel = new CheckoutSettingPanel();
            cashDeskPanel = new CashDeskSettingPanel();
            printCatePanel = new PrintCateSettingPanel();
            // The add order sets each index: checkoutPanel lands at 0, cashDeskPanel at 7 and
            // printCatePanel at 9, matching CHECKOUT, CASH_DESK and PRINT_CATE.
            pages.Add(checkoutPanel);
            pages.Add(new PrintSettingPanel());
            pages.Add(new ScanSettingPanel());
            pages.Add(new IdentifySettingPanel());
            pages.Add(new AutoCheckoutSettingPanel());
            pages.Add(new OrderSettingPanel());
            pages.Add(new SystemSettingPanel());
            pages.Add(cashDeskPanel);
            pages.Add(new HotKeySettingPanel());
            pages.Add(printCatePanel);
            pages.Add(new UserSettingPanel());
            pages.Add(new InvoiceSettingPanel());
            // With AutoSize off and Dock set to Fill, the panel takes the content area's size
            // instead of growing, so the scroll settings below have an effect.
            printCatePanel.AutoSize = false;
            printCatePanel.Dock = DockStyle.Fill;
            // The kitchen page needs about 860 px, more than the normal page leaves it.
            printCatePanel.AutoScroll = true;
            printCatePanel.AutoScrollMinSize = new System.Drawing.Size(860, 0);
            // Every page is added up front and hidden; showing one only toggles visibility, so the
            // panel objects persist between visits.
            foreach (BaseChildPanel page in pages)
            {
                page.Visible = false;
                plContent.Controls.Add(page);
            }
            // Filling the list selects nothing, so no page appears until initData sets a
            // selection.
            lbMenu.Items.AddRange(PAGE_NAMES);
            lbMenu.Font = MxFont.Default.font_12px;
            lbMenu.ForeColor = MxColor.Default.text_1;
            lbMenu.BackColor = MxColor.Default.line_under;
            // Every selection change, including ones set from code, shows a page through this
            // handler.
            lbMenu.SelectedIndexChanged += delegate
            {
                showPage(lbMenu.SelectedIndex);
            };
            btnSave.initStyle(ButtonType.raduis32_fill);
            base.initUI();
        }

        protected override void initData()
        {
            MxUiManage.getInstance().sendMessage<FormMain>(FormMain.REFRESH_TAB_BUTTON, 4);
            // The first show selects the checkout page through the handler. Later shows call
            // showPage directly, because assigning the same SelectedIndex again would not raise
            // SelectedIndexChanged.
            if (lbMenu.SelectedIndex < 0)
            {
                lbMenu.SelectedIndex = CHECKOUT;
            }
            else
            {
                showPage(lbMenu.SelectedIndex);
            }
        }

        private void showPage(int index)
        {
            // An index of -1, which the list reports with no selection, is ignored here.
            if (index < 0 || index >= pages.Count)
            {
                return;
            }
            BaseChildPanel page = pages[index];
            // Re-showing the current page skips hiding it, so it stays visible and is only
            // reloaded.
            if (currPage != null && currPage != page)
            {
                currPage.Visible = false;
            }
            currPage = page;
            page.Visible = true;
            page.BringToFront();
            // Runs on every show, so a page reloads its values each time it is opened.
            page.initData();
            addPressEvent(page.Controls);
        }

        [Action(action = SELECT_PAGE)]
        public void selectPage(int index)
        {
            if (index < 0 || index >= pages.Count)
            {
                return;
            }
            // When the index is already selected, no change event would fire, so the page is shown
            // directly. Otherwise, setting SelectedIndex fires the handler, which shows it once.
            if (lbMenu.SelectedIndex == index)
            {
                showPage(index);
            }
            else
            {
                lbMenu.SelectedIndex = index;
            }
        }

        [Action(action = REFRESH_CASH_DESK)]
        public void refreshCashDesk()
        {
            cashDeskPanel.refreshCashDesk();
        }

        [Action(action = REFRESH_CHECKOUT)]
        public void refreshCheckout()
        {
            // Reloads only while the checkout page is visible; if it is hidden, showPage reloads
            // it when it is next opened.
            if (currPage == checkoutPanel)
            {
                checkoutPanel.initData();
            }
        }

        [Action(action = REFRESH_CATE_PRINTER)]
        public void refreshCatePrinter()
        {
            printCatePanel.refreshCatePrinter();
        }

        /// <summary>
        /// Saves only the visible page; edits on other pages are left to their own save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (currPage != null)
            {
                currPage.saveData();
            }
        }

        public override void ConbindPressEvent(Keys conbind, Keys keycode)
        {
            base.ConbindPressEvent(conbind, keycode);
            // After the base handling, Ctrl+Tab is forwarded to FormMain with only the Tab key
            // code.
            if (conbind == Keys.Control && keycode == Keys.Tab)
            {
                MxUiManage.getInstance().sendMessage<FormMain>(FormMain.OPERATE_KEYCODE, keycode);
            }
        }
    }
}
