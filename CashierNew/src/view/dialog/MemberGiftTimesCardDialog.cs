/*
 * A dialog that gives one member one or more cards in a single request, each card on its own row
 * with a quantity. show stores the member, clears the lists and the grid, requests the card list
 * and opens the dialog. init then fills cardList with a prompt entry followed by the loaded cards
 * and seeds the first row. Adding, deleting and init all edit selectList and then call showData,
 * which rebuilds the grid from it. btnSure_Click checks every row before giveGiftCard sends a copy
 * of each row's card and closes. init appends without clearing, so it relies on show having
 * emptied both lists first.
 */
using CashierNew.application.view.widget;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CashierNew.application.model.data;
using CashierNew.Properties;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;

namespace CashierNew.application.view.dialog {
    /// <summary>
    /// Gifts one or more punch or monthly cards, each with a quantity, to a single member. There
    /// are at most ten rows per gift.
    /// </summary>
    public class MemberGiftTimesCardDialog : BaseDialog {
        /// <summary>
        /// The single recipient, set by show and wrapped in a one-item list by giveGiftCard.
        /// </summary>
        private MemberData memberData;
        /// <summary>
        /// The prompt entry placed at index 0 of cardList; its CardInfoId is never set here.
        /// </summary>
        private TimesCardData timesCardData;
        /// <summary>
        /// The GiftData behind the first row. Being reused, it keeps whatever CouponNumber it held
        /// from an earlier load.
        /// </summary>
        private GiftData giftData;
        /// <summary>
        /// The items of every row's combo box: the prompt entry first, then the loaded cards in
        /// result order.
        /// </summary>
        private List<TimesCardData> cardList;
        /// <summary>
        /// One GiftData per row. A row's position in this list is both its shown number and its
        /// grid row.
        /// </summary>
        private List<GiftData> selectList;
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private ImgButton btnAdd;
        private MxButton btnSure;
        private ScrollPanel scrollPanel1;
        private TableLayoutPanel cardPanel;

        /// <summary>
        /// The lists are created after the UI setup because neither InitializeComponent nor initUI
        /// touches them.
        /// </summary>
        public MemberGiftTimesCardDialog() {
            this.InitializeComponent();
            this.initUI();

            cardList = new List<TimesCardData>();
            selectList = new List<GiftData>();
        }

        /// <summary>
        /// 初始化UI样式
        /// </summary>
        private void initUI() {
            base.InitUI();
            btnAdd.ForeColor = MxColor.Default.them_2;
            btnAdd.ImageAlign = ContentAlignment.MiddleRight;
            btnAdd.TextAlign = ContentAlignment.MiddleLeft;
            // This centers a 120-pixel-wide button. For example, with a width of 422 the margin is
            // (422 - 120) / 2 = 151 on each side.
            btnSure.Margin = new Padding((btnSure.Width - 120) / 2, 0, (btnSure.Width - 120) / 2, 0);
            btnSure.initStyle(ButtonType.raduis32_fill);
        }

        /// <summary>
        /// Clears rows from any earlier member. The rows themselves are built later in init, not
        /// here.
        /// </summary>
        public void show(MemberData memberData) {
            // Replaced on each call, so a reused dialog gifts only to the latest member.
            this.memberData = memberData;
            cardList.Clear();
            selectList.Clear();
            cardPanel.Controls.Clear();

            // Rows appear only once init is called with the card list result. Until then cardList
            // is empty, and btnAdd_Click refuses to add rows.
            HttpAction.timesCardList(1, 1000);

            this.Show();
        }

        public void init(CashierNew.application.model.result.QueryTimesCardResult listResult) {
            // The placeholder card and the first row's GiftData are created once and reused on
            // every load.
            if (this.timesCardData == null) {
                this.timesCardData = new TimesCardData();
                this.timesCardData.Title = "请选择次月卡";
                this.timesCardData.IsGift = true;
            }

            // The placeholder prompt entry is always first, so new rows start on it until staff
            // pick a real card.
            this.cardList.Add(this.timesCardData);
            foreach (TimesCardData data1 in listResult.CardList) {
                data1.IsGift = true;
                this.cardList.Add(data1);
            }

            if (this.giftData == null) {
                this.giftData = new GiftData();
            }

            this.giftData.TimesCardData = this.cardList[0];
            this.selectList.Add(this.giftData);
            this.showData();
        }

        //显示添加数据
        private void showData() {
            // All rows are rebuilt from selectList, so after a delete the row numbers and grid
            // positions close up.
            cardPanel.Controls.Clear();
            foreach (GiftData data in selectList) {
                // The row's index in selectList. It is used for both the 1-based label and the
                // grid row.
                int i = selectList.IndexOf(data);
                if (i != -1) {
                    Label label = new Label();
                    label.Font = MxFont.Default.font_10px;
                    label.Margin = new Padding(0);
                    label.AutoSize = true;
                    label.Dock = DockStyle.Fill;
                    label.Margin = new Padding(5);
                    label.Size = new Size(32, 32);
                    label.Text = (i + 1).ToString();
                    label.TextAlign = ContentAlignment.MiddleCenter;

                    MxCombobox cb = new MxCombobox();
                    cb.Dock = DockStyle.Fill;
                    cb.FormattingEnabled = true;
                    cb.ItemHeight = 19;
                    cb.Margin = new Padding(5);
                    // Every row gets the same card objects, so selecting data.TimesCardData below
                    // matches an existing item.
                    foreach (TimesCardData card in cardList) {
                        cb.Items.Add(card);
                    }
                    TimesCardData timesCard = data.TimesCardData;
                    // The initial selection is set before SelectedValueChanged is attached at the
                    // end of the row, so rebuilding rows keeps each row's entered quantity instead
                    // of resetting it to the card's maximum.
                    cb.SelectedItem = timesCard;

                    EditText couponNumber = new EditText();
                    couponNumber.GotFocus = null;
                    couponNumber.InputType = EditText.InputTypeEnum.Number;
                    couponNumber.IsDrawBorder = true;
                    couponNumber.Margin = new Padding(5);
                    couponNumber.Size = new Size(60, 32);
                    couponNumber.Dock = DockStyle.Fill;
                    couponNumber.centerToVertical(15, 15);
                    couponNumber.Font = MxFont.Default.font_10px;
                    couponNumber.Text = data.CouponNumber.ToString();
                    // Links the box to its row's GiftData, the same object the delete button
                    // carries.
                    couponNumber.Data = data;
                    // Empty, non-numeric or overflowing input stores 0, which btnSure_Click then
                    // rejects with the "enter quantity" toast.
                    couponNumber.TextBox.TextChanged += (sender, e) => {
                        try {
                            data.CouponNumber = int.Parse(couponNumber.Text);
                        } catch (Exception ex) {
                            data.CouponNumber = 0;
                        }
                    };
                    // The unit label is a local that the combo box handler captures, so a new card
                    // choice updates only this row's unit.
                    Label lbUtil = new Label();
                    if (timesCard != null) {
                        // Day-based cards show 天; other cards show their Unit, or 次 when it is
                        // empty.
                        lbUtil.Text = (timesCard.IsInfinite == 0) ? (string.IsNullOrEmpty(timesCard.Unit) ? "次" : timesCard.Unit) : "天";
                    } else {
                        lbUtil.Text = "次";
                    }
                    lbUtil.Dock = DockStyle.Fill;
                    lbUtil.TextAlign = ContentAlignment.MiddleCenter;
                    lbUtil.Font = MxFont.Default.font_10px;
                    lbUtil.Margin = new Padding(0, 5, 0, 5);
                    lbUtil.Size = new Size(42, 32);

                    // Data holds the row's GiftData so del_Click knows which entry to remove.
                    ImgButton del = new ImgButton();
                    del.Data = data;
                    del.BackgroundImage = Resources.delt_gray_icon;
                    del.BackgroundImageLayout = ImageLayout.Center;
                    del.Size = new Size(32, 32);
                    del.Dock = DockStyle.Fill;
                    del.Margin = new Padding(5);
                    del.Click += del_Click;

                    // Choosing a card prefills the quantity with that card's maximum. Day-based
                    // cards (IsInfinite == 1) use TimeDay in 天; the rest use TimeNum in the card's
                    // Unit, or 次. Setting the text below fires TextChanged, which parses back the
                    // same value.
                    cb.SelectedValueChanged += (sender, e) => {
                        TimesCardData card = (TimesCardData)cb.SelectedItem;
                        data.TimesCardData = card;
                        if (card.IsInfinite == 1) {
                            data.CouponNumber = card.TimeDay;
                        } else {
                            data.CouponNumber = card.TimeNum;
                        }
                        lbUtil.Text = (card.IsInfinite == 0) ? (string.IsNullOrEmpty(card.Unit) ? "次" : card.Unit) : "天";
                        couponNumber.Text = data.CouponNumber.ToString();
                    };

                    // Columns 0 to 4 match cardPanel's five columns: number, card, quantity, unit
                    // and delete. Column 1 takes the remaining width.
                    cardPanel.Controls.Add(label, 0, i);
                    cardPanel.Controls.Add(cb, 1, i);
                    cardPanel.Controls.Add(couponNumber, 2, i);
                    cardPanel.Controls.Add(lbUtil, 3, i);
                    cardPanel.Controls.Add(del, 4, i);
                }
            }

            cardPanel.ResumeLayout(false);
            scrollPanel1.refreshScroll();

            // Runs after each rebuild, since the row controls are new objects every time.
            addPressEvent(Controls);
        }

        //删除卡券
        private void del_Click(object sender, EventArgs e) {
            ImgButton del = (ImgButton)sender;
            if (del != null && del.Data != null) {
                // Removal is by object, so any row can go, including the first. An empty list then
                // makes btnSure_Click show "请选择卡券".
                selectList.Remove((GiftData)del.Data);
                showData();
            }
        }

        //添加卡券
        private void btnAdd_Click(object sender, EventArgs e) {
            // cardList stays empty from show until init fills it, so adding is refused while the
            // card list is loading.
            if (cardList.Count == 0) {
                DialogManage.getInstance().showToast("当前可赠送次月卡数量为0", 2);
                return;
            }

            // Ten rows is the limit stated in label1; cardPanel has 11 rows, ten for cards and a
            // filler.
            if (selectList.Count == 10) {
                DialogManage.getInstance().showToast("次月卡数量已达上限", 2);
                return;
            }

            // A new row starts on the prompt entry with the default CouponNumber. It must be given
            // a real card before confirming passes.
            GiftData data = new GiftData();
            data.TimesCardData = cardList[0];
            selectList.Add(data);
            showData();
        }

        //确定赠送
        private void btnSure_Click(object sender, EventArgs e) {
            #region 验证数据
            if (selectList.Count == 0) {
                DialogManage.getInstance().showToast("请选择卡券", 2);
                return;
            }
            int c = 0;
            // Validation stops at the first failing row and shows only that row's message.
            foreach (GiftData card in selectList) {
                c += card.CouponNumber;
                // A row whose card has no positive CardInfoId fails first, before its quantity is
                // looked at.
                if (card.TimesCardData.CardInfoId <= 0) {
                    DialogManage.getInstance().showToast("请选择卡券", 2);
                    return;
                } else if (card.CouponNumber == 0) {
                    DialogManage.getInstance().showToast(string.Format("【{0}】请输入卡券数量", card.TimesCardData.Title), 2);
                    return;
                } else if (card.TimesCardData.IsInfinite == 1) {
                    // Day-based cards cap the quantity at TimeDay; other cards cap it at TimeNum.
                    if (card.CouponNumber > card.TimesCardData.TimeDay) {
                        DialogManage.getInstance().showToast(string.Format("【{0}】赠送天数不能大于规格天数，最大赠送{1}天", card.TimesCardData.Title, card.TimesCardData.TimeDay), 2);
                        return;
                    }
                } else {
                    // Example: a card with TimeNum 10 and an empty Unit shows "最大赠送10次" when 12 is
                    // entered.
                    if (card.CouponNumber > card.TimesCardData.TimeNum) {
                        DialogManage.getInstance().showToast(string.Format("【{0}】赠送次数不能大于规格次数，最大赠送{1}{2}",
                            card.TimesCardData.Title, card.TimesCardData.TimeNum,
                            string.IsNullOrEmpty(card.TimesCardData.Unit) ? "次" : card.TimesCardData.Unit), 2);
                        return;
                    }
                }
            }
            #endregion

            // Reached only when every row has passed all checks.
            giveGiftCard();
        }

        //赠送卡券
        public void giveGiftCard() {
            // The request takes a list of members, but this dialog always sends exactly one.
            List<MemberData> members = new List<MemberData>();
            members.Add(memberData);

            List<TimesCardData> cards = new List<TimesCardData>();
            foreach (GiftData data in selectList) {
                // The gift quantity is sent in TimeNum. Each row sends its own copy of the card,
                // so rows sharing a card in cardList keep their own quantities.
                TimesCardData sendCard = data.TimesCardData.Clone();
                sendCard.TimeNum = data.CouponNumber;
                cards.Add(sendCard);
            }

            // The dialog closes right after this request is issued. It shows no result of the call
            // itself.
            HttpAction.getInstance().giveGiftCard(members, null, cards);
            this.Close();
        }

        /// <summary>
        /// The base handling runs first; Enter then goes through btnSure_Click, so keyboard
        /// confirmation gets the same checks.
        /// </summary>
        protected override void PressEvent(Keys keycode) {
            base.PressEvent(keycode);
            if (keycode == Keys.Enter) {
                btnSure.PerformClick();
            }
        }

        /// <summary>
        /// Frees the designer's component container before the base dialog disposes the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out three rows: label1 with btnAdd, scrollPanel1 taking the leftover height, and
        /// btnSure spanning both columns. cardPanel is auto-sized and docked to the top inside
        /// scrollPanel1, so it grows with each added row and scrolls once it is taller than 298
        /// pixels.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAdd = new CashierNew.application.view.widget.ImgButton();
            this.btnSure = new CashierNew.application.view.widget.MxButton();
            this.scrollPanel1 = new CashierNew.application.view.widget.ScrollPanel();
            this.cardPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.scrollPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAdd, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSure, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.scrollPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(442, 402);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(312, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "次月卡：（每次赠送不能超过10张）";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Data = null;
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnAdd.Image = global::CashierNew.Properties.Resources.add_card_icon;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAdd.IsShowBorder = false;
            this.btnAdd.Location = new System.Drawing.Point(322, 10);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Selectable = true;
            this.btnAdd.Size = new System.Drawing.Size(110, 32);
            this.btnAdd.TabImage = global::CashierNew.Properties.Resources.add_card_icon;
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加次月卡";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.btnSure, 2);
            this.btnSure.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSure.DownBack = null;
            this.btnSure.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSure.IsDrawGlass = false;
            this.btnSure.IsLimit = true;
            this.btnSure.Location = new System.Drawing.Point(10, 360);
            this.btnSure.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.btnSure.MouseBack = null;
            this.btnSure.Name = "btnSure";
            this.btnSure.NormlBack = null;
            this.btnSure.PressForeColor = System.Drawing.Color.Empty;
            this.btnSure.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSure.Selectable = false;
            this.btnSure.Size = new System.Drawing.Size(422, 32);
            this.btnSure.TabIndex = 2;
            this.btnSure.Text = "确定(Enter)";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // scrollPanel1
            // 
            this.scrollPanel1.AutoScroll = true;
            this.scrollPanel1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.scrollPanel1, 2);
            this.scrollPanel1.Controls.Add(this.cardPanel);
            this.scrollPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel1.Location = new System.Drawing.Point(10, 52);
            this.scrollPanel1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.scrollPanel1.Name = "scrollPanel1";
            this.scrollPanel1.Size = new System.Drawing.Size(422, 298);
            this.scrollPanel1.TabIndex = 3;
            // 
            // cardPanel
            // 
            this.cardPanel.AutoSize = true;
            this.cardPanel.ColumnCount = 5;
            this.cardPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cardPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cardPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cardPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cardPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cardPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.cardPanel.Location = new System.Drawing.Point(0, 0);
            this.cardPanel.Name = "cardPanel";
            this.cardPanel.RowCount = 11;
            this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cardPanel.Size = new System.Drawing.Size(422, 0);
            this.cardPanel.TabIndex = 0;
            // 
            // MemberGiftTimesCardDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(450, 440);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MemberGiftTimesCardDialog";
            this.Text = "赠送次月卡";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.scrollPanel1.ResumeLayout(false);
            this.scrollPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
