/*
 * Creates or edits a reservation order, validates the input and sends it through
 * HttpAction.changeReserveOrder. The constructor styles the inputs, hooks the date and time combo
 * boxes, and then calls initOrder. initOrder fills the fields from an existing order and calls
 * initProduct. initProduct fills the date list and calls initFormData, which builds one input per
 * FormData of the product. Those inputs write back into form.Value, and btnConfirm_Click validates
 * these values against the same FormData list before sending.
 */
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog {
	public partial class AddBookOrderDialog : BaseDialog {
		/// <summary>
		/// Date entry picked in cbDate; it stays null when the product has no custom dates, which
		/// makes the submitted time string empty.
		/// </summary>
		private ReserveProductTimeData selectDate;
		/// <summary>
		/// Chosen service; null until the picker returns one or an existing order supplies it, and
		/// every init and submit step after that reads it.
		/// </summary>
		private ReserveProductData product;
		/// <summary>
		/// Null means a new booking; otherwise the order being edited, used to preselect date, time
		/// and fields.
		/// </summary>
		private ReserveOrderData order;
		public AddBookOrderDialog(ReserveOrderData order = null) {
			this.order = order;
			InitializeComponent();
			InitUI();
			btnChooseService.initStyle(ButtonType.transparent_them_font);
			btnConfirm.initStyle(ButtonType.raduis32_fill);
			new UiParams<EditText>().Add(etService).Add(etPhone).Add(etCount).Add(etPeopleNum).Add(etNickName).Add(etRemark).updateUI(et => {
				et.Font = Properties.MxFont.Default.font_10px;
				et.centerToVertical(5, 5);
			});
			etRemark.Padding = new Padding(5);
			tpTime.Visible = false;
			label12.Visible = false;
			// Each date entry is drawn as its Date followed by Wk in parentheses; an index below
			// zero means there is no item to paint.
			cbDate.DrawItem += new System.Windows.Forms.DrawItemEventHandler((s,e)=> {
				if (e.Index < 0) {
					return;
				}
				e.DrawBackground();
				e.DrawFocusRectangle();
				ReserveProductTimeData info = cbDate.Items[e.Index] as ReserveProductTimeData;
				e.Graphics.DrawString(string.Format("{0}({1})", info.Date,info.Wk), e.Font, new System.Drawing.SolidBrush(e.ForeColor), e.Bounds.X, e.Bounds.Y);
			});
			// Attached before initOrder runs, so the preselection made in initProduct fires this
			// handler and fills cbTime.
			cbDate.SelectedIndexChanged += (s, e) => {
				selectDate = cbDate.SelectedItem as ReserveProductTimeData;
				cbTime.Items.Clear();
				// Times are integers in hhmm form: 1430 becomes "14:30", 930 becomes "09:30", and
				// values of any other digit count are dropped.
				foreach (int time in selectDate.Time) {
					string timeString = time.ToString();
					if (timeString.Length == 4) {
						cbTime.Items.Add(string.Format("{0}:{1}", timeString.Substring(0, 2), timeString.Substring(2, 2)));
					} else if (timeString.Length == 3) {
						cbTime.Items.Add(string.Format("0{0}:{1}", timeString.Substring(0, 1), timeString.Substring(1, 2)));
					}
				}
				if (order != null) {
					string time = string.Empty;
					// When editing, the last time string contained in ReserveTime wins; if none
					// matches, IndexOf("") gives -1 and the selection is cleared.
					foreach (string item in cbTime.Items) {
						if (order.ReserveTime.Contains(item)) {
							time = item;
						}
					}
					cbTime.SelectedIndex = cbTime.Items.IndexOf(time);
				} else {
					if (cbTime.Items.Count > 0) {
						cbTime.SelectedIndex = 0;
					}
				}
			};
			initOrder();
			addPressEvent(Controls);
		}

		private void initOrder() {
			if (order == null) {
				return;
			}
			Text = "修改预约";
			etPhone.Text = order.Tel;
			etNickName.Text = order.MemberName;
			etPeopleNum.Text = order.ConsumePersonNum > 0 ? order.ConsumePersonNum.ToString() : "";
			etCount.Text = order.OrderNum.ToString();
			etRemark.Text = order.Remark;
			product = order.Product;
			// For orders with PayFrom equal to 1, the count and the service cannot be changed, so
			// the service text box fills the freed space.
			if (order.PayFrom == 1) {
				etCount.Enabled = false;
				btnChooseService.Visible = false;
				etService.Dock = DockStyle.Fill;
			}
			initProduct();
		}

		private void initProduct() {
			// Appends the duration in minutes only when Duration is positive.
			etService.Text = product.Duration > 0 ? string.Format("{0}(约{1}分钟)", product.ReserveName, product.Duration) : product.ReserveName;
			if (product.IsCustom == 1) {
				// Custom products offer the dates of OrderTimer; an edited order selects the last
				// date whose Date appears in its ReserveTime, and a new one takes the first.
				ReserveProductTimeData[] arr = product.OrderTimer.ToArray();
				cbDate.Items.Clear();
				cbDate.Items.AddRange(arr);
				if (order != null) {
					foreach (ReserveProductTimeData item in arr) {
						if (order.ReserveTime.Contains(item.Date)) {
							cbDate.SelectedItem = item;
						}
					}
				} else {
					if (cbDate.Items.Count > 0) {
						cbDate.SelectedIndex = 0;
					}
				}
				tpTime.Visible = true;
				label12.Visible = true;
			} else {
				tpTime.Visible = false;
				label12.Visible = false;
				cbDate.Items.Clear();
				cbTime.Items.Clear();
				selectDate = null;
			}
			initFormData();
			scrollPanel1.refreshScroll();
			addPressEvent(Controls);
		}

		private void initFormData() {
			// The dynamic fields are rebuilt from scratch on every product change; the old
			// controls are discarded, and earlier values survive only in the FormData objects.
			fl.Controls.Clear();
			if (product.ReserveFormSetting == null) {
				return;
			}
			// Each field adds a required-star label and a name label to the flow panel, followed
			// by its input control.
			foreach (FormData form in product.ReserveFormSetting) {
				Label label0 = new Label();
				label0.Margin = new Padding(0);
				label0.ForeColor = System.Drawing.Color.Red;
				label0.Size = new System.Drawing.Size(11, 39);
				label0.Text = form.IsMust ? "*" : "";
				label0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				fl.Controls.Add(label0);

				Label label = new Label();
				label.Margin = new Padding(3, 0, 3, 0);
				label.Size = new System.Drawing.Size(65, 39);
				label.Text = form.FormName + "：";
				label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				fl.Controls.Add(label);
				switch (form.FormType) {//1单行文本，2多行文本，3时间(具体到日分秒)，4时间(具体到日)，5手机号，6单选，7多选
					case 1:
					case 2:
					case 5:
					EditText etInput = new EditText();
					etInput.HintText = string.Format("请输入{0}", form.FormName);
					etInput.InputType = form.FormType == 2 ? EditText.InputTypeEnum.Normal : EditText.InputTypeEnum.Normal;
					etInput.Margin = new Padding(0, 3, 0, 3);
					if (form.MaxLength != 0) {
						etInput.MaxLength = form.MaxLength;
					}
					// Phone fields are capped at 11 characters, overriding any MaxLength.
					if (form.FormType == 5) {
						etInput.MaxLength = 11;
					}
					etInput.Size = new System.Drawing.Size(305, 33);
					etInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
					etInput.Font = Properties.MxFont.Default.font_10px;
					etInput.centerToVertical(5, 5);
					fl.Controls.Add(etInput);
					// Typing updates form.Value directly, which btnConfirm_Click later checks.
					etInput.TextChangeListener = (s) => {
						form.Value = s;
					};
					if (!string.IsNullOrEmpty((string)form.Value)) {
						etInput.Text = (string)form.Value;
					}
					break;
					case 3:
					case 4:
					MxDatePicker datePicker = new MxDatePicker();
					datePicker.AutoSize = false;
					datePicker.IsShowTimePanel = form.FormType == 3;
					datePicker.Padding = new Padding(1);
					datePicker.Size = new System.Drawing.Size(305, 32);
					fl.Controls.Add(datePicker);
					datePicker.callBack = () => {
						form.Value = datePicker.Text;
					};
					if (!string.IsNullOrEmpty((string)form.Value)) {
						// Stored values are parsed with the "yyyy-MM-dd HH:mm:ss" format; an empty
						// value defaults to now.
						datePicker.Value = CommonLib.DateTimeUtil.string2DateTime((string)form.Value, "yyyy-MM-dd HH:mm:ss");
					} else {
						datePicker.Value = DateTime.Now;
					}
					// Copies the picker text at once so the field has a value even if the user
					// never touches it.
					form.Value = datePicker.Text;
					break;
					case 6://单选
					FlowLayoutPanel radioButton = new FlowLayoutPanel();
					radioButton.AutoSize = false;
					radioButton.Margin = new Padding(0);
					radioButton.Padding = new Padding(0, 5, 0, 0);
					if (form.FormValue != null) {
						foreach (string item in form.FormValue) {
							MxRadioButton rb = new MxRadioButton();
							rb.Text = item;
							rb.Size = new System.Drawing.Size(100, 25);
							rb.Margin = new Padding(0);
							radioButton.Controls.Add(rb);
							rb.CheckedChanged += (sender, e) => {
								if (rb.Checked) {
									form.Value = rb.Text;
								}
							};
							// A stored value takes priority; SelectDefault is checked only when no
							// value exists.
							if (!string.IsNullOrEmpty((string)form.Value) && item.Equals((string)form.Value)) {
								rb.Checked = true;
							} else if (item.Equals(form.SelectDefault) && string.IsNullOrEmpty((string)form.Value)) {
								rb.Checked = true;
							}
						}
						// Three 100-pixel buttons fit per 305-pixel row, so the count is rounded
						// up: 7 options give 3 rows and a height of 80.
						int row = form.FormValue.Count / 3 + (form.FormValue.Count % 3 > 0 ? 1 : 0);
						radioButton.Size = new System.Drawing.Size(305, row * 25 + 5);
					}
					fl.Controls.Add(radioButton);
					break;
					case 7://多选
					FlowLayoutPanel checkbox = new FlowLayoutPanel();
					checkbox.AutoSize = false;
					checkbox.Margin = new Padding(0);
					checkbox.Padding = new Padding(0, 5, 0, 0);
					if (form.FormValue != null) {
						List<string> valueList = new List<string>();
						// Captured once; checking a box below replaces form.Value with valueList,
						// so later iterations still compare against the original stored value.
						object value = form.Value;
						foreach (string item in form.FormValue) {
							MxCheckBox cb = new MxCheckBox();
							cb.Text = item;
							cb.Size = new System.Drawing.Size(100, 25);
							cb.Margin = new Padding(0);
							checkbox.Controls.Add(cb);
							cb.CheckedChanged += (sender, e) => {
								if (cb.Checked && !valueList.Contains(item)) {
									valueList.Add(item);
								}
								if (!cb.Checked && valueList.Contains(item)) {
									valueList.Remove(item);
								}
								form.Value = valueList;
							};
							// A stored JArray is parsed for each option, and matching boxes are
							// checked. This fires CheckedChanged, which rebuilds form.Value as a
							// List of strings.
							if (value != null && value is Newtonsoft.Json.Linq.JArray) {
								List<string> itemList = CommonLib.Json.parseArray<string>(value.ToString());
								if (itemList != null && itemList.Contains(item)) {
									cb.Checked = true;
								}
							}
						}
						int row = form.FormValue.Count / 3 + (form.FormValue.Count % 3 > 0 ? 1 : 0);
						checkbox.Size = new System.Drawing.Size(305, row * 25 + 5);
					}
					fl.Controls.Add(checkbox);
					break;
				}
			}
		}

		private void btnChooseService_Click(object sender, EventArgs e) {
			// When a service is chosen, the date and field sections are rebuilt for it.
			new ChooseBookServiceDialog(new Action<ReserveProductData>((data) => {
				product = data;
				initProduct();
			})).Show();
		}

		private void btnConfirm_Click(object sender, EventArgs e) {
			// The checks run in order, and the first failure shows a toast and returns without
			// sending.
			if (!CommonLib.RegularUtil.isMobileNum(etPhone.Text)) {
				app.manage.DialogManage.getInstance().showToast("请输入正确的手机号码", 2);
				return;
			}
			if (string.IsNullOrEmpty(etNickName.Text)) {
				app.manage.DialogManage.getInstance().showToast("到店人不能为空", 2);
				return;
			}
			if (product == null) {
				app.manage.DialogManage.getInstance().showToast("请选择服务项目", 2);
				return;
			}
			if (product.IsCustom == 1) {
				if (cbDate.SelectedItem == null || cbTime.SelectedItem == null) {
					app.manage.DialogManage.getInstance().showToast("请选择到店时间", 2);
					return;
				}
			}
			// Text that is empty or not a number leaves peopleCount at 0, which passes the limit
			// check below.
			int peopleCount = 0;
			try {
				peopleCount = int.Parse(etPeopleNum.Text);
			} catch (Exception) {
			}
			// A positive ConsumePersonNum caps the party size; the field is reset to the cap
			// before returning, so a second confirm succeeds.
			if (product.ConsumePersonNum > 0 && peopleCount > product.ConsumePersonNum) {
				app.manage.DialogManage.getInstance().showToast(string.Format("到店人数最多可选{0}人", product.ConsumePersonNum), 2);
				etPeopleNum.Text = product.ConsumePersonNum.ToString();
				return;
			}
			// A parse failure leaves count at 0, so non-numeric input is rejected with the same
			// message as zero.
			int count = 0;
			try {
				count = int.Parse(etCount.Text);
			} catch (Exception) {
			}
			if (count <= 0) {
				app.manage.DialogManage.getInstance().showToast("项目数量必须大于0", 2);
				return;
			}
			if (product.ReserveFormSetting != null) {
				foreach (FormData form in product.ReserveFormSetting) {
					switch (form.FormType) {
						case 1:
						case 2:
						case 5:
						// An empty required text field stops the submit; an empty optional field
						// is skipped, so the phone format check never runs on it.
						if (form.IsMust && string.IsNullOrEmpty((string)form.Value)) {
							app.manage.DialogManage.getInstance().showToast(string.Format("请输入{0}", form.FormName), 2);
							return;
						} else {
							if (!form.IsMust && string.IsNullOrEmpty((string)form.Value)) {
								continue;
							}
						}
						if (form.FormType == 5) {
							if (!CommonLib.RegularUtil.isMobileNum((string)form.Value)) {
								app.manage.DialogManage.getInstance().showToast("请输入正确的手机号码", 2);
								return;
							}
						}
						break;
						case 6:
						if (form.IsMust && string.IsNullOrEmpty(form.Value as string)) {
							app.manage.DialogManage.getInstance().showToast(string.Format("请选择{0}", form.FormName), 2);
							return;
						}
						break;
						case 7:
						// Only a non-empty List of strings satisfies a required multi-select; that
						// list exists only after a box has been checked.
						if (form.IsMust && (!(form.Value is List<string>) || ((List<string>)form.Value).Count == 0)) {
							app.manage.DialogManage.getInstance().showToast(string.Format("请选择{0}", form.FormName), 2);
							return;
						}
						break;
					}
				}
			}
			// The time is sent as the date and the chosen "HH:mm" separated by a space, or as an
			// empty string for non-custom products.
			HttpAction.changeReserveOrder(order,product, etNickName.Text, etPhone.Text, peopleCount, etRemark.Text,selectDate==null?"":string.Format("{0} {1}", selectDate.Date,cbTime.SelectedItem.ToString()),count);
			Close();
		}
		#region 按键事件
		/// <summary>
		/// Enter triggers the same path as clicking confirm, including all validation.
		/// </summary>
		protected override void PressEvent(Keys keycode) {
			base.PressEvent(keycode);
			if (keycode == Keys.Enter) {
				btnConfirm.PerformClick();
			}
		}
		#endregion
	}
}
