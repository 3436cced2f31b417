/*
 * A dialog for gifting cards to one member. show stores the member, clears the earlier state and
 * sends a card query; init then takes a GiftCardResult, builds the list of card choices with a
 * placeholder first, and adds the first row. showData rebuilds the whole grid from selectList
 * after every change, and each row's combo box and text box write straight back into that row's
 * GiftData. On confirm, btnSure_Click checks the selection, the quantities and the total, and
 * giveGiftCard merges rows by card, sends one request and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.widget;
using CashierNew.Properties;

namespace CashierNew.application.view.dialog {
	public class MemberGiftCouponCardDialog : BaseDialog {
		/// <summary>
		/// The member passed to show. giveGiftCard sends this member as the only recipient.
		/// </summary>
		private CashierNew.application.model.data.MemberData memberData;

		/// <summary>
		/// The placeholder entry that sits first in cardList. It is reused across shows, so it is
		/// the same object each time.
		/// </summary>
		private CashierNew.application.model.data.MemberCouponsData couponsData;

		/// <summary>
		/// The first row's data, reused across shows. Rows added by btnAdd_Click get fresh GiftData
		/// objects instead.
		/// </summary>
		private CashierNew.application.model.data.GiftData giftData;

		/// <summary>
		/// The choices offered by every row's combo box, in order. It is empty until init runs.
		/// </summary>
		private System.Collections.Generic.List<CashierNew.application.model.data.MemberCouponsData> cardList;

		/// <summary>
		/// One GiftData per grid row, in display order. showData, del_Click and btnAdd_Click all
		/// rebuild or edit the grid through this list.
		/// </summary>
		private System.Collections.Generic.List<CashierNew.application.model.data.GiftData> selectList;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		private System.Windows.Forms.Label label1;

		private CashierNew.application.view.widget.ImgButton btnAdd;

		private CashierNew.application.view.widget.MxButton btnSure;

		private CashierNew.application.view.widget.ScrollPanel scrollPanel1;

		private System.Windows.Forms.TableLayoutPanel cardPanel;

		/// <summary>
		/// InitializeComponent has to run before initUI, because initUI sets properties on the
		/// designer's controls.
		/// </summary>
		public MemberGiftCouponCardDialog() {
			this.InitializeComponent();
			this.initUI();
			this.cardList = new System.Collections.Generic.List<CashierNew.application.model.data.MemberCouponsData>();
			this.selectList = new System.Collections.Generic.List<CashierNew.application.model.data.GiftData>();
		}

		private void initUI() {
			base.InitUI();
			// These settings override the designer's TopCenter image and BottomCenter text on the
			// add button, putting the text on the left and the icon on the right.
			this.btnAdd.ForeColor = CashierNew.Properties.MxColor.Default.them_2;
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// This centers a 120-pixel-wide button in the cell. With the designer width of 422,
			// each side margin is (422 - 120) / 2 = 151.
			this.btnSure.Margin = new System.Windows.Forms.Padding((this.btnSure.Width - 120) / 2, 0, (this.btnSure.Width - 120) / 2, 0);
			this.btnSure.initStyle(CashierNew.application.view.widget.ButtonType.raduis32_fill);
		}

		/// <summary>
		/// Clearing both lists and the grid lets a reused dialog start with no rows and no choices,
		/// even if it was shown before.
		/// </summary>
		public void show(CashierNew.application.model.data.MemberData memberData) {
			this.memberData = memberData;
			this.cardList.Clear();
			this.selectList.Clear();
			this.cardPanel.Controls.Clear();
			// The card list comes back later through init. Until then cardList is empty and
			// btnAdd_Click refuses to add rows.
			CashierNew.application.app.network.HttpAction.queryGiftCard(1, 1000);
			this.Show();
		}

		public void init(CashierNew.application.model.result.GiftCardResult giftCardResult) {
			// couponsData and giftData are created once and reused on every show. show clears the
			// lists first, so the placeholder goes back to index 0, but the first row keeps its
			// earlier CouponNumber.
			if (this.couponsData == null) {
				this.couponsData = new CashierNew.application.model.data.MemberCouponsData();
				this.couponsData.Title = "请选择卡券";
			}
			this.cardList.Add(this.couponsData);
			// The placeholder is added ahead of the server cards, so after init cardList always
			// has at least one entry.
			this.cardList.AddRange(giftCardResult.CardList);
			if (this.giftData == null) {
				this.giftData = new CashierNew.application.model.data.GiftData();
			}
			// Each row starts on the placeholder at index 0, so btnSure_Click rejects it until a
			// real card is picked, as long as the placeholder's CardInfoId stays at or below zero.
			this.giftData.MemberCouponsData = this.cardList[0];
			this.selectList.Add(this.giftData);
			this.showData();
		}

		/// <summary>
		/// The grid is rebuilt in full on each call, not patched, so row numbers and grid positions
		/// always match the current order of selectList.
		/// </summary>
		private void showData() {
			this.cardPanel.Controls.Clear();
			using (System.Collections.Generic.List<CashierNew.application.model.data.GiftData>.Enumerator enumerator = this.selectList.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					CashierNew.application.model.data.GiftData current = enumerator.Current;
					// The row's list position is its grid row and its shown number (position 0
					// shows "1"). Deleting a row renumbers all rows below it on the rebuild.
					int row = this.selectList.IndexOf(current);
					if (row != -1) {
						System.Windows.Forms.Label value = new System.Windows.Forms.Label {
							Font = CashierNew.Properties.MxFont.Default.font_10px,
							AutoSize = true,
							Dock = System.Windows.Forms.DockStyle.Fill,
							Size = new System.Drawing.Size(32, 32),
							Text = (row + 1).ToString(),
							TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
							Margin = new System.Windows.Forms.Padding(5)
						};
						CashierNew.application.view.widget.MxCombobox mxCombobox = new CashierNew.application.view.widget.MxCombobox();
						mxCombobox.Data = current;
						mxCombobox.Dock = System.Windows.Forms.DockStyle.Fill;
						mxCombobox.FormattingEnabled = true;
						mxCombobox.ItemHeight = 19;
						mxCombobox.Margin = new System.Windows.Forms.Padding(5);
						foreach (CashierNew.application.model.data.MemberCouponsData card in this.cardList) {
							mxCombobox.Items.Add(card);
						}
						// SelectedItem is set before the handler is attached, so this first
						// selection does not write back into the row.
						mxCombobox.SelectedItem = current.MemberCouponsData;
						mxCombobox.SelectedValueChanged += delegate(object sender, System.EventArgs e) {
							// Picking the placeholder writes it back as well. That row then fails
							// the CardInfoId check on confirm.
							current.MemberCouponsData = (MemberCouponsData)mxCombobox.SelectedItem;
						};
						CashierNew.application.view.widget.EditText editText = new CashierNew.application.view.widget.EditText();
						editText.GotFocus = null;
						editText.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Number;
						editText.IsDrawBorder = true;
						// Two digits cap a row at 99, so ten rows sum to at most 990 and the total
						// can't overflow before the 50 check.
						editText.MaxLength = 2;
						editText.Margin = new System.Windows.Forms.Padding(5);
						editText.Size = new System.Drawing.Size(60, 32);
						editText.Dock = System.Windows.Forms.DockStyle.Fill;
						editText.centerToVertical(15, 15);
						editText.Font = CashierNew.Properties.MxFont.Default.font_10px;
						// The text is set before the TextChanged handler is attached, so showing
						// the stored quantity does not parse it again.
						editText.Text = current.CouponNumber.ToString();
						editText.Data = current;
						editText.TextBox.TextChanged += delegate(object sender, System.EventArgs e) {
							try {
								// Empty or non-numeric text becomes 0, which btnSure_Click reports
								// as a missing quantity.
								current.CouponNumber = int.Parse(editText.Text);
							} catch {
								current.CouponNumber = 0;
							}
						};
						System.Windows.Forms.Label label = new System.Windows.Forms.Label {
							Text = "张",
							Dock = System.Windows.Forms.DockStyle.Fill,
							TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
							Font = CashierNew.Properties.MxFont.Default.font_10px,
							Margin = new System.Windows.Forms.Padding(5),
							Size = new System.Drawing.Size(32, 32)
						};
						CashierNew.application.view.widget.ImgButton imgButton = new CashierNew.application.view.widget.ImgButton();
						imgButton.Data = current;
						imgButton.BackgroundImage = CashierNew.Properties.Resources.delt_gray_icon;
						imgButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
						imgButton.Size = new System.Drawing.Size(32, 32);
						imgButton.Dock = System.Windows.Forms.DockStyle.Fill;
						imgButton.Margin = new System.Windows.Forms.Padding(5);
						imgButton.Click += new System.EventHandler(this.del_Click);
						// The five columns are the row number, the card picker, the quantity, the
						// unit label and the delete button. The card picker takes the remaining
						// width.
						this.cardPanel.Controls.Add(value, 0, row);
						this.cardPanel.Controls.Add(mxCombobox, 1, row);
						this.cardPanel.Controls.Add(editText, 2, row);
						this.cardPanel.Controls.Add(label, 3, row);
						this.cardPanel.Controls.Add(imgButton, 4, row);
					}
				}
			}
			this.cardPanel.ResumeLayout(false);
			this.scrollPanel1.refreshScroll();
			// This runs after each rebuild, so the newly created row controls are in the
			// collection that is passed to it.
			base.addPressEvent(base.Controls);
		}

		/// <summary>
		/// Rows are removed by GiftData instance. Removing every row leaves selectList empty, and
		/// btnSure_Click rejects that.
		/// </summary>
		private void del_Click(object sender, System.EventArgs e) {
			CashierNew.application.view.widget.ImgButton imgButton = (CashierNew.application.view.widget.ImgButton)sender;
			if (imgButton != null && imgButton.Data != null) {
				this.selectList.Remove((CashierNew.application.model.data.GiftData)imgButton.Data);
				this.showData();
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e) {
			if (this.cardList.Count == 0) {
				CashierNew.application.app.manage.DialogManage.getInstance().showToast("当前可赠送卡券数量为0", 2);
				return;
			}
			// init adds the first row, so this caps the rows at 10. cardPanel is built with 11 row
			// slots, so every allowed row has a place.
			if (this.selectList.Count == 10) {
				CashierNew.application.app.manage.DialogManage.getInstance().showToast("卡券数量已达上限", 2);
				return;
			}
			// Each new row starts on the placeholder, with whatever quantity a new GiftData holds,
			// until the user picks a card and types a number.
			GiftData giftData = new GiftData();
			giftData.MemberCouponsData = this.cardList[0];
			this.selectList.Add(giftData);
			this.showData();
		}

		private void btnSure_Click(object sender, System.EventArgs e) {
			// The checks run in order: no rows, then row by row a missing card and then a zero
			// quantity, and the first row that fails stops everything with its own toast.
			if (this.selectList.Count == 0) {
				CashierNew.application.app.manage.DialogManage.getInstance().showToast("请选择卡券", 2);
				return;
			}
			// The total is only checked after every row passes. For example, rows of 20, 20 and 15
			// each pass, but they sum to 55 and are rejected.
			int total = 0;
			using (System.Collections.Generic.List<CashierNew.application.model.data.GiftData>.Enumerator enumerator = this.selectList.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					CashierNew.application.model.data.GiftData current = enumerator.Current;
					// The card check comes before the quantity check, so a row on the placeholder
					// reports a missing card even if its quantity is also empty.
					if (current.MemberCouponsData.CardInfoId <= 0L) {
						CashierNew.application.app.manage.DialogManage.getInstance().showToast("请选择卡券", 2);
						return;
					}
					// Only zero is rejected here. Other values, including negatives, go into the
					// total.
					if (current.CouponNumber == 0) {
						CashierNew.application.app.manage.DialogManage.getInstance().showToast(string.Format("【{0}】请输入卡券数量", current.MemberCouponsData.Title), 2);
						return;
					}
					total += current.CouponNumber;
				}
			}
			// The limit applies to the sum across all rows, not to each row. Two rows of 30 fail
			// even though each row alone is under 50.
			if (total > 50) {
				CashierNew.application.app.manage.DialogManage.getInstance().showToast("卡券总数量不能超过50张", 2);
				return;
			}
			this.giveGiftCard();
		}

		/// <summary>
		/// This method does no checks of its own. When it is reached through btnSure_Click, those
		/// checks have already passed.
		/// </summary>
		public void giveGiftCard() {
			System.Collections.Generic.List<CashierNew.application.model.data.MemberData> members = new System.Collections.Generic.List<CashierNew.application.model.data.MemberData>();
			members.Add(this.memberData);
			System.Collections.Generic.List<CashierNew.application.model.data.MemberCouponsData> coupons = new System.Collections.Generic.List<CashierNew.application.model.data.MemberCouponsData>();
			foreach (CashierNew.application.model.data.GiftData current in this.selectList) {
				// The row's quantity is copied onto the card object itself, because only card
				// objects are sent. Rows that pick the same card send it once with their summed quantity.
				if (coupons.Exists(c => object.ReferenceEquals(c, current.MemberCouponsData))) {
					current.MemberCouponsData.CouponNumber += current.CouponNumber;
				} else {
					// Assigning on the first match, rather than adding, replaces any CouponNumber
					// left on the shared card object from an earlier gift.
					current.MemberCouponsData.CouponNumber = current.CouponNumber;
					coupons.Add(current.MemberCouponsData);
				}
			}
			CashierNew.application.app.network.HttpAction.getInstance().giveGiftCard(members, coupons, null);
			// The dialog closes right after the request is made, with no result callback, so a
			// failed gift does not reopen it.
			base.Close();
		}

		protected override void PressEvent(System.Windows.Forms.Keys keycode) {
			// The base handling runs first, and Enter is then handled here as well.
			base.PressEvent(keycode);
			// Enter runs the same checks as clicking the confirm button.
			if (keycode == System.Windows.Forms.Keys.Return) {
				this.btnSure.PerformClick();
			}
		}

		/// <summary>
		/// This is the standard dispose pattern: the designer's component container is released
		/// only when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The outer table has three rows: the title with the add button, the stretching scroll
		/// area, and the confirm button spanning both columns. cardPanel sits inside the scroll
		/// area with five columns and eleven row slots, and the last slot takes the leftover
		/// height. Layout is suspended on all three containers while they are built.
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
			base.SuspendLayout();
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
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
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(442, 402);
			this.tableLayoutPanel1.TabIndex = 0;
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 10f);
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(332, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "卡券：（每次赠送不能超过50张）";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Data = null;
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 10f);
			this.btnAdd.Image = CashierNew.Properties.Resources.add_card_icon;
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnAdd.IsShowBorder = false;
			this.btnAdd.Location = new System.Drawing.Point(342, 10);
			this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(90, 32);
			this.btnAdd.TabImage = CashierNew.Properties.Resources.add_card_icon;
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "添加卡券";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnSure.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.SetColumnSpan(this.btnSure, 2);
			this.btnSure.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnSure.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSure.DownBack = null;
			this.btnSure.Font = new System.Drawing.Font("微软雅黑", 9.75f);
			this.btnSure.IsDrawGlass = false;
			this.btnSure.IsLimit = true;
			this.btnSure.Location = new System.Drawing.Point(10, 360);
			this.btnSure.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.btnSure.MouseBack = null;
			this.btnSure.Name = "btnSure";
			this.btnSure.NormlBack = null;
			this.btnSure.PressForeColor = System.Drawing.Color.Empty;
			this.btnSure.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			this.btnSure.Size = new System.Drawing.Size(422, 32);
			this.btnSure.TabIndex = 2;
			this.btnSure.Text = "确定(Enter)";
			this.btnSure.UseVisualStyleBackColor = false;
			this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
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
			this.cardPanel.AutoSize = true;
			this.cardPanel.ColumnCount = 5;
			this.cardPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.cardPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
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
			this.cardPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.cardPanel.Size = new System.Drawing.Size(422, 0);
			this.cardPanel.TabIndex = 0;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.ClientSize = new System.Drawing.Size(450, 440);
			base.Controls.Add(this.tableLayoutPanel1);
			base.Name = "MemberGiftCouponCardDialog";
			this.Text = "赠送卡券";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.scrollPanel1.ResumeLayout(false);
			this.scrollPanel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
