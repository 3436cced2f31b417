/*
 * Runs the compact checkout window of the cashier. The amount, undiscounted amount and payment
 * code are typed through the on-screen keyboard, packed into a PayData and handed to
 * MainController.getInstance().checkout. When the setting is on, a side pane shows the coupon
 * items in CashierPool.selectWxCouponSkuDatas in pages of eight, with running totals, and adds
 * their details to the payment. The constructor wires events and styles once through initUI, while
 * initData re-reads shop and checkout settings to toggle buttons, labels and the pane. State is
 * shared with other screens through CashierPool, and outside code drives the form through the
 * public methods tagged with the action codes below.
 */
using CashierNew.application.app;
using CashierNew.application.app.attribute;
using CashierNew.application.app.controller;
using CashierNew.application.app.controller.scaner;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.adapter;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static CashierNew.application.view.widget.EditText;

namespace CashierNew.application.view.form
{
    public partial class FormCheckoutMini : BaseForm
    {
        /// <summary>
        /// Kept in a field so btnRemark_Click can skip opening a second remark dialog while one is
        /// still visible.
        /// </summary>
        private RemarkDialog remarkDialog;

        /// <summary>
        /// Action codes; each one is bound through the Action attribute to exactly one public
        /// method of this form.
        /// </summary>
        public const int REQUEST_CODE = 1;
        public const int REQUEST_AMOUNT = 2;
        public const int CLEAR_EDITEXT = 3;
        public const int GO_CHECKOUT = 4;
        public const int REFRESH_NETWORK = 5;
        public const int CLEAR_AMOUNT = 6;
        public const int FIND_WX_COUPON_SKU_DATA = 7;
        public const int GO_CASH_PAY = 8;
        //关闭时是否总是清空单品券
        private bool isClearSku;
        /// <summary>
        /// initUI must come after InitializeComponent because it styles and subscribes to controls
        /// that InitializeComponent creates.
        /// </summary>
        public FormCheckoutMini()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();

            // Delegate.Combine appends etFocusChange to whatever handler the GotFocus property
            // already holds instead of replacing it, so all three fields can retarget the
            // keyboard.
            etAmount.GotFocus = (EventHandler)Delegate.Combine(
                etAmount.GotFocus, new EventHandler(etFocusChange));
            etCode.GotFocus = (EventHandler)Delegate.Combine(
                etCode.GotFocus, new EventHandler(etFocusChange));
            etNotDiscount.GotFocus = (EventHandler)Delegate.Combine(
                etNotDiscount.GotFocus, new EventHandler(etFocusChange));


            //拖动窗口
            tpTop.MouseMove += new MouseEventHandler(title_MouseMove);
            // Child controls receive their own mouse events rather than passing them to tpTop, so
            // every control covering the header is subscribed separately.
            lbNetwork.MouseMove += new MouseEventHandler(title_MouseMove);
            lbAmount.MouseMove += new MouseEventHandler(title_MouseMove);
            lbCode.MouseMove += new MouseEventHandler(title_MouseMove);
            plControl.MouseMove += new MouseEventHandler(title_MouseMove);
            lbUnDiscountAmount.MouseMove += new MouseEventHandler(title_MouseMove);

            line.LineColor = MxColor.Default.them_3;

            line1.BackColor = MxColor.Default.line_1px;
            line2.BackColor = MxColor.Default.line_1px;
            line3.BackColor = MxColor.Default.line_1px;

            etAmount.TextBox.TextAlign = HorizontalAlignment.Right;
            etAmount.TextBox.BackColor = MxColor.Default.them_main;
            etAmount.TextBox.ForeColor = MxColor.Default.color_white;
            etAmount.Font = MxFont.Default.font_20px_common;

            etNotDiscount.TextBox.TextAlign = HorizontalAlignment.Right;
            etNotDiscount.TextBox.BackColor = MxColor.Default.them_main;
            etNotDiscount.TextBox.ForeColor = MxColor.Default.color_white;
            etNotDiscount.Font = MxFont.Default.font_10px_common;

            etCode.TextBox.TextAlign = HorizontalAlignment.Right;
            etCode.TextBox.BackColor = MxColor.Default.them_main;
            etCode.TextBox.ForeColor = MxColor.Default.color_white;
            etCode.Font = MxFont.Default.font_10px_common;

            lbAmount.Font = MxFont.Default.font_20px_common;
            lbUnDiscountAmount.Font = MxFont.Default.font_10px_common;
            lbCode.Font = MxFont.Default.font_10px_common;

            tpTop.BackColor = MxColor.Default.them_main;

            btnWaitFinish.initStyle(ButtonType.raduis4_fill_them2);
            btnQueryMember.initStyle(ButtonType.raduis4_fill_them2);
            btnRemark.initStyle(ButtonType.raduis4_fill_them2);
            btnPoint.initStyle(ButtonType.raduis4_fill_them2);

            skuPane.BackColor = MxColor.Default.line_under;
            this.lbSkuTitle.Font = MxFont.Default.font_10px_bold;
            etSku.Font = MxFont.Default.font_10px;
            etSku.centerToVertical(3, 3);
            etSku.BackColor = MxColor.Default.color_white;

            btnRearch.initStyle(ButtonType.raduis32_fill);
            btnRearch.Font = MxFont.Default.font_10px;
            btnRearch.Radius = 24;

            btnClear.initStyle(ButtonType.raduis32_line_them);
            btnClear.Font = MxFont.Default.font_10px;
            btnClear.Radius = 24;
            lbSkuCount.Font = MxFont.Default.font_10px;
            lbSkuAmount.Font = MxFont.Default.font_10px;
            lbSkuAmount.ForeColor = MxColor.Default.text_red;

            lbSubbranch.Font = MxFont.Default.font_8px;
            lbVersion.Font = MxFont.Default.font_8px;
            lbSubbranch.ForeColor = MxColor.Default.text_1;
            lbVersion.ForeColor = MxColor.Default.text_1;
            // Runs on every hide, whatever closed the window. The payment code is always cleared,
            // while the amount survives unless the IsClearAmount setting is on.
            this.VisibleChanged += (sender, e) =>
            {
                if (!Visible)
                {
                    etCode.Text = ""; //清空使用过的收款码
                    if (CashierPool.checkoutSetting.IsClearAmount)
                    {
                        etAmount.Text = ""; //清空金额
                    }
                }
            };


            // The first callback serves the checkout key. The second switches on the other
            // button's label set in initData, so these strings must match the ones passed to
            // changeOtherButton there.
            this.keyBoard1.setClickListener(
                () =>
                {
                    checkout();
                }, () => {
                    switch (this.keyBoard1.OtherButton.Text)
                    {
                        case "备注":
                            this.btnRemark_Click(null, null);
                            break;
                        case "押金收款(Y)":
                            checkout(true);
                            break;
                    }
                }
            );
            // Each edit is forwarded to MainController.textChange, with 0 marking the amount and 1
            // marking the payment code.
            etAmount.TextChangeListener = (string amount) =>
            {
                MainController.textChange(amount, 0);
            };
            etCode.TextChangeListener = (string code) =>
            {
                MainController.textChange(code, 1);
            };
            // Restores the amount from CashierPool.amount, which btnQueryMember_Click stores
            // before opening the member form.
            etAmount.Text = CashierPool.amount;
            //sku
            skuView.DataGridViewItem = new SkuProductAdapter();
            // Totals are recomputed whenever the list data changes, and reaching the end of the
            // scroll loads the next page.
            skuView.dataChangeMonitor += () =>
            {
                //统计
                statisticsSkuProductInfo();
            };
            skuView.scrollToEnd += () =>
            {
                addPageSelectWxCouponSkuDatas();
            };
            lbSkuCount.Text = "共0个";
            lbSkuAmount.Text = "￥0.00";
            // Toggles the scanner controller's IsNoInput flag while the SKU box has focus: true on
            // focus, false on leaving.
            etSku.TextBox.LostFocus += (sender, e) =>
            {
                ScanerController.getInstance().IsNoInput(false);
            };
            etSku.TextBox.GotFocus += (sender, e) =>
            {
                ScanerController.getInstance().IsNoInput(true);
            };
        }

        /// <summary>
        /// Sums over the whole selection, not only the loaded pages. For example, items priced 3.50
        /// ×2 and 1.00 ×1 give "共3个" and 8.00.
        /// </summary>
        private void statisticsSkuProductInfo()
        {
            int count = 0;
            decimal amount =0;
            foreach (var item in CashierPool.selectWxCouponSkuDatas)
            {
                count += item.Count;
                amount += decimal.Multiply(item.Price, DecimalUtil.getDecimal(item.Count.ToString()));
            }
            lbSkuCount.Text = string.Format("共{0}个", count);
            lbSkuAmount.Text = string.Format("￥{0}", DecimalUtil.decimal2String(amount));
        }

        /// <summary>
        /// Appends the next page of up to eight items after those already shown. With 20 selected
        /// and 16 shown, Skip(16).Take(8) adds items 17–20. The work is marshalled through Invoke
        /// on the current form; when nothing is left, a toast appears unless isMessage is false.
        /// </summary>
        private void addPageSelectWxCouponSkuDatas(bool isMessage = true)
        {
            if (skuView.Count() < CashierPool.selectWxCouponSkuDatas.Count())
            {
                 MxUiManage.getInstance().currForm.Invoke(new Action(() =>
                {
                    skuView.AddSource = CashierPool.selectWxCouponSkuDatas.Skip(skuView.Count()).Take(8).ToList();
                    addPressEvent(skuView.Controls);
                }));
            }
            else
            {
                if (isMessage)
                {
                    DialogManage.getInstance().showToast("已经没有更多数据啦！", 2);
                }
            }
        }

        /// <summary>
        /// Page i of size count: i = 0 gives items 1–8, and i = 2 gives items 17–24.
        /// </summary>
        private List<WxCouponSkuData> getPageList(int i, int count = 8)
        {
            return CashierPool.selectWxCouponSkuDatas.Skip(i * count).Take(count).ToList();
        }

        /// <summary>
        /// Runs each time the form is prepared for showing, rebuilding the footer text, network
        /// state and settings-dependent controls.
        /// </summary>
        protected override void initData()
        {
            lbSubbranch.Text = string.Format("{0}({1})",
                CashierPool.loginResult?.ShopInfo?.ShopName,
                CashierPool.loginResult?.UserInfo?.Realname);
            lbVersion.Text = string.Format("当前版本：V{0}", UpdateHelper.getVersionName());
            refreshNetwork(SocketAction.getInstance().SocketLoginStatus);
            // With pre-authorisation on, the keyboard's extra key becomes deposit checkout and the
            // deposit and remark buttons with their dividers appear. Otherwise the extra key opens
            // the remark dialog instead.
            if (CashierPool.loginResult.ShopInfo.UsePreAuth == 1)
            {
                keyBoard1.changeOtherButton(ButtonType.raduis4_fill_green, "押金收款(Y)");
                btnWaitFinish.Visible = true;
                btnRemark.Visible = true;
                line2.Visible = true;
                line3.Visible = true;
            }
            else
            {
                keyBoard1.changeOtherButton(ButtonType.raduis4_line_gray, "备注");
                btnWaitFinish.Visible = false;
                btnRemark.Visible = false;
                line2.Visible = false;
                line3.Visible = false;
            }
            // The quick-points button and its left divider depend on the point-ticket print
            // setting.
            line1.Visible = CashierPool.printSetting.IsPointTicket;
            btnPoint.Visible = CashierPool.printSetting.IsPointTicket;
            focusEditText();
            if (CashierPool.loginResult.ShopInfo.UsePreAuth == 1)
            {
                keyBoard1.btnCheckout.Text = "消费\n收款";
            }
            else
            {
                keyBoard1.btnCheckout.Text = "收款";
            }
            // With the SKU pane shown, the window widens by the pane's width; otherwise it shrinks
            // back to the top panel's width.
            skuPane.Visible = CashierConfig.getCheckoutSetting().IsOpenSkuProduct;
            if (CashierConfig.getCheckoutSetting().IsOpenSkuProduct)
            {
                this.Width = tpTop.Width + skuPane.Width;
                skuPane.Margin = new Padding(1);
                // isEmpty becomes true once any selected item has a positive Count. Only when none
                // does is the selection rebuilt, so a selection that has quantities is kept across
                // reopenings.
                bool isEmpty = false;
                foreach (WxCouponSkuData item in CashierPool.selectWxCouponSkuDatas)
                {
                    if (item.Count > 0)
                    {
                        isEmpty = true;
                        break;
                    }
                }
                if (!isEmpty)
                {
                    CashierPool.selectWxCouponSkuDatas.Clear();
                    // In SKU_SELECT mode the selection is refilled with a Clone of every map value
                    // rather than with the map objects themselves.
                    if (CashierConfig.getCheckoutSetting().SkuProductType == SettingCheckout.SkuType.SKU_SELECT)
                    {
                        foreach (var item in CashierPool.wxCouponSkuMap.Values)
                        {
                            CashierPool.selectWxCouponSkuDatas.Add((WxCouponSkuData)item.Clone());
                        }
                    }
                }
                //开线程显示
                Task.Factory.StartNew(() =>
                {
                    MxUiManage.getInstance().currForm.Invoke(new Action(
                      () =>
                      {
                          skuView.DataSource = getPageList(0);
                          addPressEvent(skuView.Controls);

                      }));
                }).ContinueWith(t =>
                {
                    Program.WriteLog(t.Exception, "TaskException：单品券核销", false);
                }, TaskContinuationOptions.OnlyOnFaulted);
                // Empties the search box each time the pane is prepared.
                etSku.Text = "";
            }
            else
            {
                // With the pane off, the list is unbound and the window shrinks back to the top
                // panel's width.
                skuView.DataSource = null;
                this.Width = tpTop.Width;
                skuPane.Margin = new Padding(0);
            }
        }

        /// <summary>
        /// The amount is editable unless both the monitor and the disable-change-amount settings
        /// are on. CursorPosition 1 picks the undiscounted amount, 2 picks the code, and anything
        /// else picks the amount. For example, with both settings on and position 0, focus falls to
        /// the undiscounted amount because the amount box is disabled.
        /// </summary>
        private void focusEditText()
        {
            bool isClickAmount = !CashierConfig.getIdentifySetting().IsOpenMonitor ||
                                   !CashierConfig.getIdentifySetting().IsDisableChangeAmount;
            etAmount.Enabled = isClickAmount;
            EditText targetEditText = etAmount;
            switch (CashierPool.checkoutSetting.CursorPosition)
            {
                case 1:
                    targetEditText = etNotDiscount; break;
                case 2:
                    targetEditText = etCode; break;
            }
            //金额不可编辑时聚焦不打折金额
            if (targetEditText == etAmount && !isClickAmount)
            {
                etNotDiscount.requestFocus();
            }
            else
            {
                targetEditText.requestFocus();
            }
        }

        /// <summary>
        /// Adds nothing to the base drag handling; it only forwards to it.
        /// </summary>
        protected override void title_MouseMove(object sender, MouseEventArgs e)
        {
            base.title_MouseMove(sender, e);
        }

        /// <summary>
        /// Points the on-screen keyboard at whichever of the three fields just took focus, so its
        /// keys type there.
        /// </summary>
        private void etFocusChange(object sender, EventArgs e)
        {
            if (sender == etAmount)
            {
                keyBoard1.TargetEditext = etAmount;
            }
            else if (sender == etNotDiscount)
            {
                keyBoard1.TargetEditext = etNotDiscount;
            }
            else if (sender == etCode)
            {
                keyBoard1.TargetEditext = etCode;
            }
        }

        /// <summary>
        /// If items with quantities exist and "always clear" was never chosen, the warning dialog
        /// decides. The window hides only inside its callback after a choice, and the early return
        /// keeps it open until then. ALWAYS_CLEAR sets isClearSku for the rest of this form's life,
        /// so later closes clear silently. The Escape key also lands here.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (!isClearSku && hasSkuProduct())
            {
                SkuProductWarnDialog warnDialog = new SkuProductWarnDialog();
                warnDialog.skuWarnDelegate += (type) =>
                {
                    switch (type)
                    {
                        case SkuProductWarnDialog.SkuType.CLEAR:
                            skuView.DataSource = null;
                            CashierPool.selectWxCouponSkuDatas.Clear();
                            break;
                        case SkuProductWarnDialog.SkuType.ALWAYS_CLEAR:
                            isClearSku = true;
                            skuView.DataSource = null;
                            CashierPool.selectWxCouponSkuDatas.Clear();
                            break;
                        case SkuProductWarnDialog.SkuType.NOT_CLEAR:
                            break;
                    }
                    this.Hide();
                };
                warnDialog.Show();
                return;
            }
            //退出时用户设置了总是清空单品券
            if (isClearSku)
            {
                CashierPool.selectWxCouponSkuDatas.Clear();
            }
            this.Hide();
        }

        /// <summary>
        /// The header menu icon opens the shared menu.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            DialogManage.getInstance().showMenu(false);
        }

        /// <summary>
        /// With no parameters this is a plain code checkout. Otherwise the pre-auth, cash and
        /// instalment values pass through unchanged.
        /// </summary>
        [Action(action = GO_CHECKOUT)]
        public void goCheckout(PayParamData payParamData = null)
        {
            if (payParamData == null)
            {
                checkout();
            }
            else
            {
                checkout(payParamData.IsPreAuth, payParamData.IsCashPay, payParamData.HbFqNum);
            }
        }

        /// <summary>
        /// Cash checkout, optionally as a deposit.
        /// </summary>
        [Action(action = GO_CASH_PAY)]
        public void goCashPay(bool isPreAuth = false)
        {
            checkout(isPreAuth, true);
        }

        /// <summary>
        /// The typed amount fills Amount, PayAmount and ProductAmount alike. Cash sets PayType and
        /// sends no AuthCode, while any other checkout sends the scanned code. Item details are
        /// attached only when the pane is visible and the selection is not empty.
        /// </summary>
        private void checkout(bool isPreAuth = false, bool isCashPay = false, int hbFqNum = 0)
        {
            PayData payData = new PayData();
            payData.UnDiscountAmount = etNotDiscount.Text;
            payData.Amount = etAmount.Text;
            payData.PayAmount = etAmount.Text;//默认实付金额等于应收金额
            payData.ProductAmount = etAmount.Text;//商品金额
            //支付方式 现金
            if (isCashPay)
            {
                payData.PayType = "cash";
            }
            else
            {
                payData.AuthCode = etCode.Text;
            }
            payData.IsAuthorization = isPreAuth;
            payData.HbFqNum = hbFqNum;
            if (skuPane.Visible && CashierPool.selectWxCouponSkuDatas.Count > 0)
            {
                SkuData sku = new SkuData();
                List<SkuDetailData> glist = new List<SkuDetailData>();
                foreach (WxCouponSkuData item in CashierPool.selectWxCouponSkuDatas)
                {
                    // Items with Count 0 stay in the selection but are left out of the payment
                    // details.
                    if (item.Count > 0)
                    {
                        SkuDetailData data = new SkuDetailData();
                        data.Goods_id = item.Barcode;
                        data.Quantity = item.Count;
                        // The price is sent in hundredths: 12.50 × 100 = 1250. int.Parse needs the
                        // helper to return a plain integer string.
                        data.Price = int.Parse(DecimalUtil.decimal2String_0(decimal.Multiply(item.Price, DecimalUtil.getDecimal("100"))));
                        data.Goods_name = item.SkuName;
                        glist.Add(data);
                    }

                }
                sku.Goods_detail = glist;
                payData.Detail = sku;
            }
            MainController.getInstance().checkout(payData);
        }

        [Action(action = REQUEST_CODE)]
        public void requestCode(string code)
        {
            etCode.Text = code;
        }
        [Action(action = REQUEST_AMOUNT)]
        public void requestAmount(string amount)
        {
            etAmount.Text = amount;
        }

        [Action(action = REFRESH_NETWORK)]
        public void refreshNetwork(bool b)
        {
            // true shows the good-network icon and text, and false shows the bad-network ones.
            lbNetwork.Image = b ? Resources.bar_network_good_icon : Resources.bar_network_bad_icon;
            lbNetwork.Text = b ? "网络良好" : "网络异常";
        }

        private void btnQueryMember_Click(object sender, EventArgs e)
        {
            // Amounts are stashed in CashierPool so the member form can read them. Hiding this
            // window may clear the amount and CashierPool.amount with it, so that is done first.
            string amount = etAmount.Text;
            if (CashierPool.checkoutSetting.IsClearAmount)
            {
                etAmount.Text = "";
            }
            CashierPool.amount = amount;
            CashierPool.undiscountAmount = etNotDiscount.Text;
            // Runs after CashierPool holds both amounts, so the member form can read them.
            MxUiManage.getInstance().showForm<FormMember>();
        }

        private void btnWaitFinish_Click(object sender, EventArgs e)
        {
            // Opens the pending-deposit view as a child form.
            MxUiManage.getInstance().showChildForm<FormChild, ChildAuthorization>(false);
        }

        private void btnRemark_Click(object sender, EventArgs e)
        {
            // A dialog that exists but is hidden does not block; a new one replaces it.
            if (remarkDialog != null && remarkDialog.Visible)
            {
                return;
            }
            remarkDialog = new RemarkDialog();
            remarkDialog.Show();
        }

        /// <summary>
        /// Clears all three inputs. With isNeedClearSku set, it also resets the selection through
        /// btnClear_Click, which refills it in SKU_SELECT mode.
        /// </summary>
        [Action(action = CLEAR_EDITEXT)]
        public void clearEditext(bool isNeedClearSku)
        {
            etAmount.Text = "";
            etCode.Text = "";
            etNotDiscount.Text = "";
            if (isNeedClearSku)
            {
                btnClear_Click(null, null);
            }
        }

        [Action(action = CLEAR_AMOUNT)]
        public void clearAmount()
        {
            etAmount.Text = "";
        }

        private void btnPoint_Click(object sender, EventArgs e)
        {
            MemberController.getInstance().memberPointTicketDialog();
        }

        /// <summary>
        /// Key map: Enter checks out, X clears the targeted field, Y does deposit checkout only
        /// with pre-auth on, the add key opens remarks, and Escape closes.
        /// </summary>
        public override void PressEvent(Keys keycode)
        {
            switch (keycode)
            {
                case Keys.Enter:
                    {
                        keyBoard1.btnCheckout.PerformClick();
                    }
                    break;
                case Keys.X:
                    keyBoard1.clearText();
                    break;
                case Keys.Y:
                    {
                        if (CashierPool.loginResult.ShopInfo.UsePreAuth == 1)
                        {
                            keyBoard1.btnOther.PerformClick();
                        }
                    }
                    break;
                case Keys.Add:
                    {
                        btnRemark_Click(null, null);
                    }
                    break;
                case Keys.Escape:
                    {
                        btnClose_Click(null, null);
                    }
                    break;
                // Ignored in SKU_SELECT mode. Otherwise it removes the first shown item that
                // reports it can be deleted from both the view and the selection, then quietly
                // pulls in one more page and recomputes totals. Only one item is removed per
                // press.
                case Keys.Delete:
                    {
                        if (CashierConfig.getCheckoutSetting().SkuProductType == SettingCheckout.SkuType.SKU_SELECT)
                        {
                            break;
                        }
                        foreach (Control c in skuView.getTotalData())
                        {
                            SkuProductAdapter item = (SkuProductAdapter)c;
                            if (item.isCanDelete())
                            {
                                skuView.deleteData(item.data, c);
                                skuView.Controls.Remove(c);
                                c.Dispose();
                                CashierPool.selectWxCouponSkuDatas.Remove(item.data);
                                addPageSelectWxCouponSkuDatas(false);
                                statisticsSkuProductInfo();
                                break;
                            }
                        }

                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true when any selected item has a positive Count; the loop scans every item
        /// without stopping early.
        /// </summary>
        public bool hasSkuProduct()
        {
            bool isEmpty = false;
            foreach (WxCouponSkuData item in CashierPool.selectWxCouponSkuDatas)
            {
                if (item.Count > 0)
                {
                    isEmpty = true;
                }
            }
            return isEmpty;
        }

        public override void ConbindPressEvent(Keys conbind, Keys keycode)
        {
            base.ConbindPressEvent(conbind, keycode);
            // Ctrl+Tab opens the trade record view in the main form, and Ctrl+Enter runs the SKU
            // search.
            if (conbind == Keys.Control && keycode == Keys.Tab)
            {
                MxUiManage.getInstance().showChildForm<FormMain, ChildTrade>("pay_record_view");
            }
            if (conbind == Keys.Control && keycode == Keys.Enter)
            {
                btnRearch.PerformClick();
            }
        }
        [Action(action = FIND_WX_COUPON_SKU_DATA)]
        public void findWxCouponSkuData(WxCouponSkuData wxCouponSkuData)
        {
            // For an item already in Source, its adapter is rebound only if that index falls
            // inside the controls actually rendered.
            if (wxCouponSkuData.IsAdd)
            {
                //判定是否显示在当前页
                if (skuView.Source.IndexOf(wxCouponSkuData) >= 0 &&
                    skuView.Source.IndexOf(wxCouponSkuData) < skuView.getTotalData().Count)
                {
                    ((SkuProductAdapter)skuView.getTotalData()[skuView.Source.IndexOf(wxCouponSkuData)]).onBindViewHolder(wxCouponSkuData, 0, 0);
                }
            }
            else
            {
                //判定是否显示在当前页
                if (CashierPool.selectWxCouponSkuDatas.Count() == skuView.Source.Count() + 1)
                {
                    // For a new item, it is appended only when the selection is exactly one longer
                    // than Source, meaning every earlier item was loaded. For example, with Source
                    // 8 and selection 9 it is appended; with Source 8 and selection 20 it arrives
                    // later through paging.
                    List<WxCouponSkuData> list = new List<WxCouponSkuData>();
                    list.Add(wxCouponSkuData);
                    skuView.AddSource = list;
                    addPressEvent(skuView.Controls);
                }
            }
        }
        private void btnRearch_Click(object sender, EventArgs e)
        {
            // An empty search box only shows a toast. A found code clears the box so the next code
            // can be entered.
            if (string.IsNullOrEmpty(etSku.Text))
            {
                DialogManage.getInstance().showToast("请输入商品编码查询", 2);
                return;
            }
            if (MainController.findSkuProductData(etSku.Text))
            {
                etSku.Text = "";
            }
            else
            {
                DialogManage.getInstance().showToast("查无此编码商品，请确保输入正确的商品编码", 2);
            }


        }

        /// <summary>
        /// Always empties the search box and the selection. In SKU_SELECT mode the selection is
        /// refilled with clones of every map value and the first page is rebound; otherwise the
        /// list is unbound.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            etSku.Text = "";
            CashierPool.selectWxCouponSkuDatas.Clear();
            if (CashierConfig.getCheckoutSetting().SkuProductType == SettingCheckout.SkuType.SKU_SELECT)
            {
                //清空
                CashierPool.selectWxCouponSkuDatas.Clear();
                //默认全部选择
                if (CashierConfig.getCheckoutSetting().SkuProductType == SettingCheckout.SkuType.SKU_SELECT)
                {
                    foreach (var item in CashierPool.wxCouponSkuMap.Values)
                    {
                        CashierPool.selectWxCouponSkuDatas.Add((WxCouponSkuData)item.Clone());
                    }
                }
                MxUiManage.getInstance().currForm.Invoke(new Action(
                () =>
                {
                    skuView.DataSource = getPageList(0);
                    addPressEvent(skuView.Controls);

                }));
            }
            else
            {
                skuView.DataSource = null;
            }
        }
    }
}
