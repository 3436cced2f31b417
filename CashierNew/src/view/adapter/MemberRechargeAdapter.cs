/*
 * Renders one recharge package as a selectable card tile in a grid and shows a numbered list of
 * its gifts in a dialog on demand. The constructor builds a fixed table of labels, pictures and a
 * button. onBindViewHolder fills them from a RechargeData, keeps that object in the data field,
 * and wires the detail button. lbDetail_click later reads the same data to build the dialog text.
 * setSelect and OnPaint share the isSelect flag: setSelect swaps the background image and amount
 * colour, and OnPaint draws a rounded border while the flag is set.
 */
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// Card tile for one recharge option; the panel itself is the returned view, so each instance
    /// shows one bound item at a time.
    /// </summary>
    public class MemberRechargeAdapter : System.Windows.Forms.TableLayoutPanel, GridViewItemInterface
    {

        /// <summary>
        /// Written only by setSelect and read by OnPaint to decide whether to draw the selection
        /// border.
        /// </summary>
        private bool isSelect;
        private Label lbWalletName;
        private Label lbAmount;
        private Label lbGiftContext;
        private Label lbMemberLevel;
        private Label lbSCYL;
        private PictureBox imgGift;
        private PictureBox imgMember;
        private Button btnDetail;
        /// <summary>
        /// Last bound package; lbDetail_click reads it, so a click before any bind has no data to
        /// read.
        /// </summary>
        private RechargeData data;
        private System.ComponentModel.IContainer components;

        public MemberRechargeAdapter()
        {
            // Creates the components container first, so Dispose has something to release.
            this.InitializeComponent();
            // Unselected look; setSelect clears this image when selected and restores it when
            // deselected.
            this.BackgroundImage = Resources.rechange_item_bg;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackColor = Color.Transparent;
            this.Height=132;
            this.Padding = new Padding(5, 5, 5, 0);
            // Columns 0 and 2 size to their content (icons and the detail button), and the middle
            // column takes all remaining width.
            this.ColumnCount = 3;
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.RowCount = 3;
            // Row 0 absorbs all spare height, so the rows below it keep their natural size and sit
            // at the bottom of the 132-pixel tile.
            this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lbWalletName = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.lbGiftContext = new System.Windows.Forms.Label();
            this.lbMemberLevel = new System.Windows.Forms.Label();
            this.btnDetail = new System.Windows.Forms.Button();
            this.imgGift = new System.Windows.Forms.PictureBox();
            this.lbSCYL = new System.Windows.Forms.Label();
            this.imgMember = new System.Windows.Forms.PictureBox();


            // Layout is held while children are placed, so the panel does not relayout after each
            // Add.
            this.SuspendLayout();
            // The wallet name and amount lines span all three columns so long text is not squeezed
            // into column 0.
            this.SetColumnSpan(this.lbWalletName,3);
            this.SetColumnSpan(this.lbAmount,3);
            this.Controls.Add(lbWalletName, 0, 0);
            this.Controls.Add(lbAmount, 0, 1);
            // Row 2 pairs the gift icon with the gift summary, which spans the middle and right
            // columns.
            this.Controls.Add(imgGift, 0, 2);
            this.SetColumnSpan(this.lbGiftContext,2);
            this.Controls.Add(lbGiftContext, 1, 2);
            // Row 3 pairs the upgrade icon with the level text; row 4 holds lbSCYL across columns
            // 0–1 and the detail button in column 2.
            this.Controls.Add(imgMember, 0, 3);
            this.Controls.Add(lbMemberLevel, 1, 3);
            this.Controls.Add(btnDetail, 2, 4);
            this.SetColumnSpan(this.lbSCYL,2);
            this.Controls.Add(lbSCYL, 0, 4);
            this.ResumeLayout(false);
            // Makes the tile focusable and reachable by Tab.
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;
        }

        public bool isDefaultBackColor()
        {
            return false;
        }

        /// <summary>
        /// Casts value straight to RechargeData, so any other type throws InvalidCastException. It
        /// sets text, style and visibility for every child and returns the panel itself as the
        /// view.
        /// </summary>
        public Control onBindViewHolder(object value, int index, int itemType)
        {
            RechargeData data = (RechargeData)value;
            this.data = data;
            lbWalletName.Dock = DockStyle.Fill;
            lbWalletName.Text = data.WalletName;
            lbWalletName.Font = new System.Drawing.Font("微软雅黑", 10F);
            lbWalletName.TextAlign = ContentAlignment.TopLeft;
            lbWalletName.ForeColor = MxColor.Default.text_1;
            lbWalletName.Margin = new Padding(0);
            lbWalletName.AutoSize = true;
            lbAmount.Dock = DockStyle.Fill;
            // Amount line is the base amount followed by a gift part only when GiftCash is
            // positive. For example, BaseCash 100 and GiftCash 20 give the prefix, "100", the gift
            // marker, then "20", assuming decimal2String prints them that way.
            string giftCashText = DecimalUtil.decimal2String(data.GiftCash);
            lbAmount.Text = string.Format("充{0}{1}", DecimalUtil.decimal2String(data.BaseCash), data.GiftCash.CompareTo(0M) == 1 ? ("送" + giftCashText) : "");
            // Switches to the smaller 12.7pt font when the line is long: either the gift amount
            // text is over 4 characters and the line is over 13, or there is a positive gift and
            // the line is over 14. Shorter lines keep font_14px.
            lbAmount.Font = (giftCashText.Length > 4 && lbAmount.Text.Length > 13) || (data.GiftCash.CompareTo(0M)==1 && lbAmount.Text.Length > 14) ? new System.Drawing.Font("微软雅黑",12.7F) : MxFont.Default.font_14px;
            lbAmount.TextAlign = ContentAlignment.TopLeft;
            lbAmount.ForeColor = MxColor.Default.text_1;
            lbAmount.Margin = new Padding(0);
            lbAmount.AutoSize = true;
            // Builds a short gift summary in up to three lines: points, then coupons (with times
            // cards joined by "+"), then cash vouchers.
            StringBuilder context = new StringBuilder();
            // Points appear only when GiftPoint is above zero.
            if (data.GiftPoint.CompareTo(0) > 0)
            {
                context.Append(DecimalUtil.decimal2String_0(data.GiftPoint)).Append("积分");
            }

            int cardNum = 0;
            int giftCardNum = 0;
            int cashCardNum = 0;
            if (!string.IsNullOrEmpty(data.RechargeGiftCard))
            {
                // The coupon total is the sum of each entry's Count, so entries with counts 2 and
                // 1 show 3.
                List<RechargeCoupon> coupons = Json.parseArray<RechargeCoupon>(data.RechargeGiftCard);
                foreach (RechargeCoupon rechargeCoupon in coupons)
                {
                    cardNum += rechargeCoupon.Count;
                }

                if (cardNum > 0)
                {
                    if (context.Length > 0)
                    {
                        context.Append("\n");
                    }
                    context.Append(cardNum).Append("张券");
                }
            }

            if (!string.IsNullOrEmpty(data.GiftTimesCard))
            {
                // Times cards are counted per JSON entry, not by Count, so three entries show 3
                // whatever their counts are.
                List<RechargeCoupon> coupons = Json.parseArray<RechargeCoupon>(data.GiftTimesCard);
                foreach (var coupon in coupons)
                {
                    giftCardNum++;
                }
                if (giftCardNum > 0)
                {
                    // A times-card count goes on the same line as the coupon count after a "+"
                    // when coupons exist. Otherwise it starts a new line if points were written.
                    // For example, 50 points, coupons 2+1 and one times card give "50…" on line
                    // one and "3…+1…" on line two.
                    if (cardNum > 0)
                    {
                        context.Append("+");
                    }
                    else if (context.Length > 0)
                    {
                        context.Append("\n");
                    }
                    context.Append(giftCardNum).Append("张次卡");
                }
            }

            // Cash vouchers are already a list on the data, so no JSON parsing is done; they are
            // summed by Count and always start their own line when text precedes them.
            if (data.RechargeGiftCashCard != null && data.RechargeGiftCashCard.Count > 0)
            {
                foreach (RechargeCoupon rechargeCoupon in data.RechargeGiftCashCard)
                {
                    cashCardNum += rechargeCoupon.Count;
                }

                if (cashCardNum > 0)
                {
                    if (context.Length > 0)
                    {
                        context.Append("\n");
                    }
                    context.Append(cashCardNum).Append("张微信支付代金券");
                }
            }
            // With an empty summary, both the gift icon and the summary label are hidden, so the
            // grey icon and the fallback text are set but not shown.
            imgGift.BackgroundImage = context.Length>0?Resources.deposit_present_green_icon:Resources.deposit_present_gray_icon;
            imgGift.Visible = context.Length > 0;
            imgGift.BackgroundImageLayout = ImageLayout.Center;
            imgGift.Dock = DockStyle.Fill;
            imgGift.Margin = new Padding(0);
            imgGift.Size = new System.Drawing.Size(24, 40);

            lbSCYL.Dock = DockStyle.Fill;
            lbSCYL.Font = MxFont.Default.font_10px;
            lbSCYL.Text = "首充有礼";
            lbSCYL.TextAlign = ContentAlignment.BottomLeft;
            lbSCYL.ForeColor = MxColor.Default.color_shouchong;
            lbSCYL.Padding = new Padding(0,0,0,4);
            lbSCYL.AutoSize = true;
            // The lbSCYL tag shows only when IsActivatedInTime equals exactly 1.
            lbSCYL.Visible = data.IsActivatedInTime == 1;

            lbGiftContext.Dock = DockStyle.Fill;
            lbGiftContext.Font = MxFont.Default.font_10px;
            lbGiftContext.Text = context.Length>0 ? context.ToString() : "没有其他赠送";
            lbGiftContext.Visible = context.Length > 0;
            lbGiftContext.TextAlign = ContentAlignment.MiddleLeft;
            lbGiftContext.ForeColor = context.Length>0 ? MxColor.Default.text_2 : MxColor.Default.text_edit;
            lbGiftContext.Margin = new Padding(0);
            lbGiftContext.AutoSize = true;

            // The upgrade icon and level text are both tied to a non-zero UpgradeMemberLevelId, so
            // they appear and disappear together.
            imgMember.BackgroundImage = Resources.deposit_vip_up_yellow_icon;
            imgMember.BackgroundImageLayout = ImageLayout.Center;
            imgMember.Dock = DockStyle.Fill;
            imgMember.Margin = new Padding(0);
            imgMember.Size = new System.Drawing.Size(24, 30);
            imgMember.Visible = data.UpgradeMemberLevelId != 0;

            lbMemberLevel.Dock = DockStyle.Fill;
            lbMemberLevel.Font = MxFont.Default.font_10px;
            lbMemberLevel.Text = "升级至" + data.LevelName;
            lbMemberLevel.TextAlign = ContentAlignment.MiddleLeft;
            lbMemberLevel.ForeColor = MxColor.Default.text_2;
            lbMemberLevel.Margin = new Padding(0);
            // Long level names are cut with an ellipsis; the tooltip below carries the full text.
            lbMemberLevel.AutoEllipsis = true;
            lbMemberLevel.Visible = data.UpgradeMemberLevelId != 0;
            // Creates a balloon tooltip holding the full level text for hover.
            new ToolTip { IsBalloon = true }.SetToolTip(lbMemberLevel, lbMemberLevel.Text);

            btnDetail.Dock = DockStyle.Fill;
            btnDetail.Font = new System.Drawing.Font("微软雅黑", 10F);
            btnDetail.Text = "详情";
            btnDetail.TextAlign = ContentAlignment.MiddleRight;
            btnDetail.ForeColor = MxColor.Default.them_main;
            // Adds lbDetail_click to the button's Click event on each bind.
            btnDetail.Click += lbDetail_click;
            btnDetail.Cursor = Cursors.Hand;
            btnDetail.FlatStyle = FlatStyle.Flat;
            btnDetail.BackColor = Color.Transparent;
            btnDetail.FlatAppearance.BorderSize = 0;
            btnDetail.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnDetail.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnDetail.Margin = new Padding(0);
            btnDetail.Padding = new Padding(0);
            btnDetail.Size = new System.Drawing.Size(46, 30);
            return this;
        }

        /// <summary>
        /// Builds a numbered detail list from the bound data. Every item pre-increments i, so
        /// numbering starts at 1 and has no gaps whichever items are absent. Items come in this
        /// order: points, coupons, times cards, cash vouchers, level upgrade, recharge limit, then
        /// the introduction text.
        /// </summary>
        private void lbDetail_click(object sender, EventArgs e)
        {
            StringBuilder context = new StringBuilder();
            int i = 0;
            if (data.GiftPoint.CompareTo(0) > 0)
            {
                context.Append(string.Format(++i + "、充值赠送[{0}积分]；", DecimalUtil.decimal2String_0(data.GiftPoint))).Append("\n");
            }
            
            // The coupon and times-card strings are parsed again here rather than reused from
            // binding; the null check guards the parse result.
            List<RechargeCoupon> coupons = Json.parseArray<RechargeCoupon>(data.RechargeGiftCard);
            if (coupons != null && coupons.Count>0)
            {
                foreach (RechargeCoupon coupon in coupons)
                {
                    // Unlike the summary tile, each coupon gets its own line with its title and
                    // count.
                    context.Append(string.Format(++i + "、充值赠送[{0}]{1}张；", coupon.Title, coupon.Count)).Append("\n");
                }
            }

            coupons = Json.parseArray<RechargeCoupon>(data.GiftTimesCard);
            if (coupons != null && coupons.Count > 0)
            {
                foreach (RechargeCoupon coupon in coupons)
                {
                    // Each times-card entry is listed as one card with its Num value, not its
                    // Count.
                    context.Append(string.Format(++i + "、充值赠送[{0}]1张({1}次)；", coupon.Title, coupon.Num)).Append("\n");
                }
            }
            coupons = data.RechargeGiftCashCard;
            if (coupons != null && coupons.Count > 0)
            {
                foreach (RechargeCoupon coupon in coupons)
                {
                    context.Append(string.Format(++i + "、充值赠送[{0}]{1}张；", coupon.Title, coupon.Count)).Append("\n");
                }
            }

            if (data.UpgradeMemberLevelId != 0)
            {
                context.Append(++i + "、充值可升级至" + data.LevelName).Append("；\n");
            }

            // The per-member limit line appears only when LimitRecharge is non-zero.
            if (data.LimitRecharge!=0)
            {
                context.Append(++i + "、每个会员仅可充值" + data.LimitRecharge+"次；").Append("\n");
            }

            if (!string.IsNullOrEmpty(data.Introduce))
            {
                // The introduction is the last item and gets no trailing newline.
                context.Append(++i + "、说明："+data.Introduce + "；");
            }

            DetailDialog dialog = new DetailDialog();
            // The dialog subtitle reuses the amount line's current text. If nothing was collected,
            // a fixed placeholder replaces the empty list.
            dialog.show("详情", lbAmount.Text, context.Length > 0 ? context.ToString() : "无");
        }

        public void setDefaultBackColor()
        {
        }

        /// <summary>
        /// Selection removes the tile background and recolours the amount; deselection restores
        /// both. The border itself is drawn in OnPaint from isSelect.
        /// </summary>
        public void setSelect(bool isSelect)
        {
            this.isSelect = isSelect;
            if (isSelect)
            {
                this.BackgroundImage = null;
                lbAmount.ForeColor = MxColor.Default.them_2;
            }
            else
            {
                this.BackgroundImage = Resources.rechange_item_bg;
                lbAmount.ForeColor = MxColor.Default.text_1;
            }
        }

        /// <summary>
        /// The radius argument is passed to AddArc as the arc's bounding-box size, and the right
        /// and bottom arcs are placed from width and height, not from x + width. With OnPaint's
        /// values (299 by 131, 12), the top-right arc box spans x 287 to 299.
        /// </summary>
        private GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            GraphicsPath gp = new GraphicsPath();

            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(width - radius, y, radius, radius, 270, 90);
            gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            gp.AddArc(x, height - radius, radius, radius, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }

        /// <summary>
        /// The border is drawn only while selected: a 2-pixel anti-aliased rounded outline inset by
        /// one pixel on the right and bottom so the stroke stays inside the client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.isSelect)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                Pen blackPen = new Pen(MxColor.Default.them_main);
                blackPen.Width = 2;
                e.Graphics.DrawPath(blackPen, DrawRoundRect(0,0,this.Width-1,this.Height-1,12));
            }
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose, then lets the panel
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
