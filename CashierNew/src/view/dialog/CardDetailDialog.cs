/*
 * Shows the details of one card in a modal dialog: a member coupon, a times-card record or a cash
 * card, checked in that order. show stores all three, sets which header parts are visible, and
 * runs one init method that fills detailPanel with two-column label rows through addLabel. It then
 * opens the dialog. The action button and the Enter key both run btnOperation_Click, which follows
 * the same order. It verifies or prints a coupon, prints a times-card record, or only closes for a
 * cash card.
 */
using CashierNew.application.app.controller;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CCWin.SkinClass;
using CommonLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    public class CardDetailDialog : BaseDialog
    {
        /// <summary>
        /// The first non-null of these three, in coupon, times-card, cash-card order, decides both
        /// the content in show and the action in btnOperation_Click.
        /// </summary>
        private MemberCouponsData memberCouponsData;
        private TimesCardRecordData timesCardRecordData;
        private CashCardData cashCardData;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private CornersPicutureBox imgLogo;
        private Label lbShopName;
        private Label lbTitle;
        private MxButton btnOperation;
        private EllipseBorderLabel lbTimesCardType;
        private TableLayoutScrollPanel detailPanel;

        public CardDetailDialog()
        {
            InitializeComponent();
            InitUI();
        }

        protected override void InitUI()
        {
            lbTitle.ForeColor = MxColor.Default.text_2;
            detailPanel.BackColor = MxColor.Default.line_under;
            // Splits the width beyond 120 evenly into left and right margins. For example, a width
            // of 200 gives margins of 40 on each side.
            btnOperation.Margin = new Padding((btnOperation.Width - 120) / 2, 0, (btnOperation.Width - 120) / 2, 0);
            btnOperation.initStyle(ButtonType.raduis32_fill);
            base.InitUI();
        }

        public void show(MemberCouponsData memberCouponsData, TimesCardRecordData timesCardRecordData, CashCardData cashCardData = null)
        {
            this.memberCouponsData = memberCouponsData;
            this.timesCardRecordData = timesCardRecordData;
            this.cashCardData = cashCardData;
            // The fields are assigned before this check, so a call with all nulls still replaces
            // the earlier data but shows nothing.
            if (memberCouponsData == null && timesCardRecordData == null && cashCardData == null)
            {
                return;
            }
            // Logo and shop name are hidden only for a cash card. The second assignment to lbTitle
            // overrides the first, so the title shows only for a coupon.
            imgLogo.Visible = cashCardData == null;
            lbShopName.Visible = cashCardData == null;
            lbTitle.Visible = cashCardData == null;
            lbTitle.Visible = memberCouponsData != null;
            lbTimesCardType.Visible = timesCardRecordData != null;
            // Rows are added while layout is suspended. refreshScroll runs after PerformLayout, so
            // it sees the finished rows.
            detailPanel.SuspendLayout();
            if (memberCouponsData != null)
            {
                initCard();
            }
            else if (timesCardRecordData != null)
            {
                initTimesCard();
            }
            else if (cashCardData != null)
            {
                initCashCard();
            }
            detailPanel.ResumeLayout(false);
            detailPanel.PerformLayout();
            detailPanel.refreshScroll();
            Show();
        }

        private void initCard()
        {
            // An empty CardUseTime makes the button offer verification, and any other value offers
            // printing. btnOperation_Click makes the same test.
            if (string.IsNullOrEmpty(memberCouponsData.CardUseTime))
            {
                btnOperation.Text = "核销(Enter)";
            }
            else
            {
                btnOperation.Text = "打印(Enter)";
            }
            if (!string.IsNullOrEmpty(memberCouponsData.CardLogoUrl))
            {
                imgLogo.LoadAsync(memberCouponsData.CardLogoUrl);
            }
            lbTitle.Text = memberCouponsData.Title;
            lbShopName.Text = memberCouponsData.CardBrandName;
            // row is the next free row of detailPanel. Each addLabel fills one row and returns the
            // following index.
            detailPanel.Controls.Clear();
            int row = 0;
            // With no limit entries, a fixed every-day, all-day text is shown.
            if (memberCouponsData.LimitUseTimeFormat == null || memberCouponsData.LimitUseTimeFormat.Count == 0)
            {
                row = addLabel("可用时间：", "周一至周日 全天", row);
            }
            else
            {
                StringBuilder useTimes = new StringBuilder();
                // Each entry becomes "Week Time" on its own line, and the trailing newline is
                // trimmed. Two entries give "W1 T1\nW2 T2".
                foreach (LimitUseTime item in memberCouponsData.LimitUseTimeFormat)
                {
                    useTimes.Append(item.Week);
                    useTimes.Append(" ");
                    useTimes.Append(item.Time);
                    useTimes.Append("\n");
                }
                if (useTimes.Length > 0)
                {
                    useTimes.Remove(useTimes.Length - 1, 1);
                }
                row = addLabel("可用时间：", useTimes.ToString(), row);
            }
            if (!string.IsNullOrEmpty(memberCouponsData.EffectiveTime))
            {
                row = addLabel("可用日期：", memberCouponsData.EffectiveTime, row);
            }
            // A null CardType is set to empty so the Equals calls below cannot throw. An unmatched
            // type adds no discount row.
            if (string.IsNullOrEmpty(memberCouponsData.CardType))
            {
                memberCouponsData.CardType = "";
            }
            // For CASH, the ReduceCost amount is written into the voucher text. A second line
            // naming LeastCost as the minimum spend is added only when LeastCost is above zero.
            // With LeastCost 0, only the first line appears.
            if (memberCouponsData.CardType.Equals("CASH"))
            {
                StringBuilder discountText = new StringBuilder();
                discountText.Append("价值");
                discountText.Append(memberCouponsData.ReduceCost);
                discountText.Append("元代金券一张;");
                if (memberCouponsData.LeastCost.CompareTo(Decimal.Zero) > 0)
                {
                    discountText.Append("\n消费满");
                    discountText.Append(memberCouponsData.LeastCost);
                    discountText.Append("可用");
                }
                row = addLabel("优惠说明：", discountText.ToString(), row);
            }
            else if (memberCouponsData.CardType.Equals("DISCOUNT"))
            {
                row = addLabel("优惠折扣：", memberCouponsData.CouponText, row);
            }
            else if (memberCouponsData.CardType.Equals("GIFT"))
            {
                row = addLabel("兑换内容：", memberCouponsData.Gift, row);
            }
            else if (memberCouponsData.CardType.Equals("GROUPON"))
            {
                row = addLabel("团购详情：", memberCouponsData.DealDetail, row);
            }
            if (memberCouponsData.LimitShopList != null && memberCouponsData.LimitShopList.Count > 0)
            {
                StringBuilder shopNames = new StringBuilder();
                foreach (LimitShop shop in memberCouponsData.LimitShopList)
                {
                    // Every name is prefixed with the separator, and the leading separator is
                    // removed afterwards, so shops A and B give "A、B".
                    shopNames.Append("、").Append(shop.ShopName);
                }
                if (shopNames.Length > 0)
                {
                    shopNames.Remove(0, 1);
                }
                row = addLabel("适用门店：", shopNames.ToString(), row);
            }
            // This row is always added; an empty Description falls back to a fixed "none" text.
            row = addLabel("使用条件：", string.IsNullOrEmpty(memberCouponsData.Description) ? "无" : memberCouponsData.Description, row);
            if (!string.IsNullOrEmpty(memberCouponsData.GiftUserName))
            {
                row = addLabel("赠  送 人：", memberCouponsData.GiftUserName, row);
            }
        }

        /// <summary>
        /// Times-card records always offer printing. The record title goes in the shop-name label,
        /// and the title label is blanked.
        /// </summary>
        private void initTimesCard()
        {
            btnOperation.Text = "打印(Enter)";
            if (!string.IsNullOrEmpty(timesCardRecordData.CardLogoUrl))
            {
                imgLogo.LoadAsync(timesCardRecordData.CardLogoUrl);
            }
            lbShopName.Text = timesCardRecordData.Title;
            lbTitle.Text = "";
            detailPanel.Controls.Clear();
            int row = 0;
            row = addLabel("门店", timesCardRecordData.ShopName, row);
            // Status 1 picks Nickname, a plus sign and the top-up time label. Any other status
            // picks Realname, a minus sign and the verification time label.
            row = addLabel("操作员", (timesCardRecordData.Status == 1) ? timesCardRecordData.Nickname : timesCardRecordData.Realname, row);
            // SystemType is looked up in ApplicationConfig with an empty default. It must not be
            // null, because Equals is called on it next.
            row = addLabel("类型", ApplicationConfig.get(timesCardRecordData.SystemType, ""), row);
            if (timesCardRecordData.SystemType.Equals("TIMES") || timesCardRecordData.SystemType.Equals("MONTH"))
            {
                string text = "";
                // If IsInfinite is 1, type "consume" shows Num with Unit, and any other type shows
                // Day with a day suffix. Otherwise an empty Unit falls back to a count suffix. For
                // example, Status 1, Num 3 and an empty Unit give "+3" followed by that suffix.
                if (timesCardRecordData.IsInfinite == 1)
                {
                    if (timesCardRecordData.Type.Equals("consume"))
                    {
                        text = $"{((timesCardRecordData.Status == 1) ? '+' : '-')}{timesCardRecordData.Num}{timesCardRecordData.Unit}";
                    }
                    else
                    {
                        text = string.Format("{0}{1}{2}", (timesCardRecordData.Status == 1) ? '+' : '-', timesCardRecordData.Day, "天");
                    }
                }
                else
                {
                    text = $"{((timesCardRecordData.Status == 1) ? '+' : '-')}{timesCardRecordData.Num}{((!string.IsNullOrEmpty(timesCardRecordData.Unit)) ? timesCardRecordData.Unit : "次")}";
                }
                row = addLabel("数量", text, row);
            }
            row = addLabel("渠道", timesCardRecordData.FromTypeText, row);
            row = addLabel((timesCardRecordData.Status == 1) ? "充次时间" : "核销时间", timesCardRecordData.CreateTime, row);
            row = addLabel("会员信息", timesCardRecordData.Nickname, row);
        }

        /// <summary>
        /// Cash cards show amounts formatted by DecimalUtil.decimal2String. The validity row joins
        /// the begin and end times.
        /// </summary>
        private void initCashCard()
        {
            btnOperation.Text = "关闭";
            detailPanel.Controls.Clear();
            int row = 0;
            row = addLabel("卡券名称：", cashCardData.StockName, row);
            row = addLabel("优惠金额：", $"{DecimalUtil.decimal2String(cashCardData.CouponAmount)}元", row);
            row = addLabel("有效期：", $"{cashCardData.AvailableBeginTime}至{cashCardData.AvailableEndTime}", row);
            row = addLabel("使用门槛：", $"消费满{DecimalUtil.decimal2String(cashCardData.TransactionMinimum)}元可用", row);
            row = addLabel("使用说用：", string.IsNullOrEmpty(cashCardData.Description) ? "无" : cashCardData.Description, row);
        }

        /// <summary>
        /// Puts a title label in column 0 and a right-aligned, auto-sized detail label in column 1
        /// of the given row. It returns index + 1 so callers can chain rows; five calls starting at
        /// 0 fill rows 0 to 4.
        /// </summary>
        private int addLabel(string title, string detail, int index)
        {
            Label label = new Label();
            label.Text = title;
            label.Font = MxFont.Default.font_10px;
            label.Margin = new Padding(5);
            label.TextAlign = ContentAlignment.TopLeft;
            label.ForeColor = MxColor.Default.text_2;
            detailPanel.Controls.Add(label, 0, index);
            Label label2 = new Label();
            label2.Text = detail;
            label2.Font = MxFont.Default.font_10px;
            label2.Margin = new Padding(5);
            label2.Dock = DockStyle.Fill;
            label2.TextAlign = ContentAlignment.TopRight;
            label2.AutoSize = true;
            detailPanel.Controls.Add(label2, 1, index);
            return index + 1;
        }

        private void btnOperation_Click(object sender, EventArgs e)
        {
            if (memberCouponsData != null)
            {
                if (string.IsNullOrEmpty(memberCouponsData.CardUseTime))
                {
                    // Close runs before verifyCard, so the dialog is already shut when the
                    // verification call starts.
                    Close();
                    HttpAction.getInstance().verifyCard(memberCouponsData.CardCode, "wx");
                }
                else
                {
                    CardController.getInstance().printAndPlayVoice(memberCouponsData, false);
                }
            }
            else if (timesCardRecordData != null)
            {
                CardController.getInstance().timesCardPrint(timesCardRecordData);
            }
            else if (cashCardData != null)
            {
                Close();
            }
        }

        /// <summary>
        /// The base handles Escape first. Enter then runs the click action with null sender and
        /// args, which btnOperation_Click never reads.
        /// </summary>
        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                btnOperation_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a table: the logo spans three rows in column 0, and the shop name, title and
        /// times-card label sit beside it. detailPanel fills row 3 and the button fills row 4, both
        /// across three columns. Sizes and positions come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CardDetailDialog));
            tableLayoutPanel1 = new TableLayoutPanel();
            imgLogo = new CornersPicutureBox();
            lbShopName = new Label();
            lbTitle = new Label();
            btnOperation = new MxButton();
            lbTimesCardType = new EllipseBorderLabel(components);
            detailPanel = new TableLayoutScrollPanel();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)imgLogo).BeginInit();
            SuspendLayout();
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(imgLogo, 0, 0);
            tableLayoutPanel1.Controls.Add(lbShopName, 1, 0);
            tableLayoutPanel1.Controls.Add(lbTitle, 1, 1);
            tableLayoutPanel1.Controls.Add(btnOperation, 0, 4);
            tableLayoutPanel1.Controls.Add(lbTimesCardType, 1, 2);
            tableLayoutPanel1.Controls.Add(detailPanel, 0, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            resources.ApplyResources(imgLogo, "imgLogo");
            imgLogo.Name = "imgLogo";
            imgLogo.Randus = 6;
            tableLayoutPanel1.SetRowSpan(imgLogo, 3);
            imgLogo.TabStop = false;
            resources.ApplyResources(lbShopName, "lbShopName");
            tableLayoutPanel1.SetColumnSpan(lbShopName, 2);
            lbShopName.Name = "lbShopName";
            resources.ApplyResources(lbTitle, "lbTitle");
            tableLayoutPanel1.SetColumnSpan(lbTitle, 2);
            lbTitle.Name = "lbTitle";
            btnOperation.BackColor = Color.Transparent;
            tableLayoutPanel1.SetColumnSpan(btnOperation, 3);
            btnOperation.ControlState = ControlState.Normal;
            resources.ApplyResources(btnOperation, "btnOperation");
            btnOperation.DownBack = null;
            btnOperation.IsDrawGlass = false;
            btnOperation.IsLimit = false;
            btnOperation.MouseBack = null;
            btnOperation.Name = "btnOperation";
            btnOperation.NormlBack = null;
            btnOperation.PressForeColor = Color.Empty;
            btnOperation.RoundStyle = RoundStyle.All;
            btnOperation.Selectable = false;
            btnOperation.UseVisualStyleBackColor = false;
            btnOperation.Click += new EventHandler(btnOperation_Click);
            resources.ApplyResources(lbTimesCardType, "lbTimesCardType");
            lbTimesCardType.ForeColor = Color.FromArgb(20, 123, 209);
            lbTimesCardType.MainColor = Color.FromArgb(20, 123, 209);
            lbTimesCardType.Name = "lbTimesCardType";
            resources.ApplyResources(detailPanel, "detailPanel");
            tableLayoutPanel1.SetColumnSpan(detailPanel, 3);
            detailPanel.Name = "detailPanel";
            resources.ApplyResources(this, "$this");
            Controls.Add(tableLayoutPanel1);
            Name = "CardDetailDialog";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)imgLogo).EndInit();
            ResumeLayout(false);
        }
    }
}
