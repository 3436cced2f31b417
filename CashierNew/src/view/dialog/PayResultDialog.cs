/*
 * Shows the outcome of one payment in a small dialog that counts down while the payment is
 * pending, then switches to a success, failure, in-progress or "pay with WeChat instead" view.
 * Callers open it with Show, may start status polling with checkPayStatus, and push results in
 * through either refreshPayResult overload; the polling overload keeps waiting on NOTPAY or
 * USERPAYING and treats any other status as final. A final result stops the countdown and polling
 * timers and turns the single button into a mode switch read by btn_Click: check status, switch to
 * WeChat, or close. On success, succeedClose runs an optional auto-close countdown, and the
 * FormClosed handler added by Close notifies other forms and runs the checkout keyboard command.
 */
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.form;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace CashierNew.application.view.dialog
{
	/// <summary>
	/// Three System.Timers timers raise events on worker threads, so every UI change they cause is
	/// marshalled with Invoke; the static topTimer is a Forms timer and ticks on the UI thread.
	/// </summary>
	public class PayResultDialog : BaseDialog
	{ 
		/// <summary>
		/// Seconds left in the pending countdown; reaching 0 switches the button to a manual status
		/// check.
		/// </summary>
		private int second = 60;

		/// <summary>
		/// Seconds before the user may close the dialog; the close box and button stay hidden until
		/// this reaches 0.
		/// </summary>
		private int canCloseTime = 10;

		private System.Timers.Timer timer;

		private System.Timers.Timer cancelTimer;

		/// <summary>
		/// Polls the payment status every 3 s; it is also registered in CashierPool.timers under
		/// the payment's Uuid.
		/// </summary>
		private System.Timers.Timer checkPayStatusTimer;

		/// <summary>
		/// Static and shared by every instance: each new dialog stops the previous dialog's timer
		/// and replaces it, so only the newest dialog keeps pulling itself to the front.
		/// </summary>
		private static System.Windows.Forms.Timer topTimer;

		private PayData payData;

		private PayResult payResult;

		/// <summary>
		/// Starts at 1 and polling continues while it is below 20, so 19 checks run (ticks 1 to 19,
		/// 57 s) and the 20th tick at 60 s runs the final branch.
		/// </summary>
		private int checkPayStatusCount = 1;

		/// <summary>
		/// Prefix of the waiting text; the polling overload of refreshPayResult replaces it and the
		/// next countdown tick shows the new text.
		/// </summary>
		private string msg = "支付状态：正在准备支付...";

		/// <summary>
		/// Set only by the success branches; the FormClosed handler added in Close reads it to
		/// decide whether to send the post-payment messages.
		/// </summary>
		private bool isPaySuccess;

		public string Msg
		{
			get
			{
				return this.msg;
			}
			set
			{
				this.msg = value;
			}
		}

		/// <summary>
		/// Set by the FormClosed handler that Close adds; the activation retry in Close and the
		/// final polling branch read it to avoid acting on a closed window.
		/// </summary>
		private bool isClose;

		private System.ComponentModel.IContainer components = null;

		private TableLayoutPanel tableLayoutPanel1;

		private Label lbPayStatus;

		private FlowLayoutPanel flMsg;

		private Label lbIncomeAmount;

		private Label textOrderAmount;

		private Label lbMsg;

		private MxButton btn;

		private Label textIncomeAmount;

		private Label lbOrderAmount;

		private Label lbPayType;

		private Label imgPayTypeIcon;

		private Label textPayType;

		private Label lbRemainAmount;

		private Label textRemainAmount;

		private Label lbRemainPoint;

		private Label textRemainPoint;

		private Label lbRemainDeduction;

		private Label textRemainDeduction;

		/// <summary>
		/// Theme colours and fonts are applied after InitializeComponent so they override its
		/// defaults, such as the WhiteSmoke background of flMsg.
		/// </summary>
		public PayResultDialog()
		{
			this.InitializeComponent();
			base.CenterToParent();
			this.flMsg.BackColor = Properties.MxColor.Default.line_under;
			this.lbPayStatus.ForeColor = Properties.MxColor.Default.text_1;
			this.lbPayStatus.Font = Properties.MxFont.Default.font_20px_common;
			this.lbIncomeAmount.ForeColor = Properties.MxColor.Default.text_1;
			this.lbIncomeAmount.Font = Properties.MxFont.Default.font_10px_common;
			this.lbOrderAmount.ForeColor = Properties.MxColor.Default.text_1;
			this.lbOrderAmount.Font = Properties.MxFont.Default.font_10px_common;
			this.textIncomeAmount.ForeColor = Properties.MxColor.Default.text_1;
			this.textIncomeAmount.Font = Properties.MxFont.Default.font_10px_common;
			this.textOrderAmount.ForeColor = Properties.MxColor.Default.text_1;
			this.textOrderAmount.Font = Properties.MxFont.Default.font_10px_common;
			this.lbRemainDeduction.ForeColor = Properties.MxColor.Default.text_1;
			this.lbRemainDeduction.Font = Properties.MxFont.Default.font_10px_common;
			this.textRemainDeduction.ForeColor = Properties.MxColor.Default.text_1;
			this.textRemainDeduction.Font = Properties.MxFont.Default.font_10px_common;
			this.lbRemainPoint.ForeColor = Properties.MxColor.Default.text_1;
			this.lbRemainPoint.Font = Properties.MxFont.Default.font_10px_common;
			this.textRemainPoint.ForeColor = Properties.MxColor.Default.text_1;
			this.textRemainPoint.Font = Properties.MxFont.Default.font_10px_common;
			this.lbRemainAmount.ForeColor = Properties.MxColor.Default.text_1;
			this.lbRemainAmount.Font = Properties.MxFont.Default.font_10px_common;
			this.textRemainAmount.ForeColor = Properties.MxColor.Default.text_1;
			this.textRemainAmount.Font = Properties.MxFont.Default.font_10px_common;
			this.textPayType.ForeColor = Properties.MxColor.Default.text_1;
			this.textPayType.Font = Properties.MxFont.Default.font_10px_common;
			this.lbPayType.ForeColor = Properties.MxColor.Default.text_1;
			this.lbPayType.Font = Properties.MxFont.Default.font_10px_common;
			this.lbMsg.ForeColor = Properties.MxColor.Default.text_1;
			this.lbMsg.Font = Properties.MxFont.Default.font_10px_common;
			base.FormClosed += new FormClosedEventHandler(this.stopTimer);
			this.InitUI();
			// Stop the timer of an earlier dialog before the shared static field is replaced,
			// otherwise it would keep forcing the old window to the front.
			bool enabled = topTimer != null && topTimer.Enabled;
			if (enabled)
			{
				topTimer?.Stop();
			}
			PayResultDialog.topTimer = new System.Windows.Forms.Timer();
			PayResultDialog.topTimer.Interval = 500;
			// Every 500 ms this window's handle is pushed to the foreground again until stopTimer
			// runs on close.
			PayResultDialog.topTimer.Tick += delegate(object o, EventArgs sender)
			{
				DllUtil.SetForegroundWindow2(base.Handle);
			};
			// Started only once the window is shown, so the handle used by the tick exists.
			base.Shown += delegate(object o, EventArgs sender)
			{
				PayResultDialog.topTimer.Start();
			};
		}

		/// <summary>
		/// Stops the foreground, auto-close and countdown timers; the polling timer is stopped by
		/// refreshPayResult and by its own handler. Also called with null arguments from the timer
		/// handlers.
		/// </summary>
		private void stopTimer(object sender, FormClosedEventArgs e)
		{
			topTimer?.Stop();
			cancelTimer?.Stop();
			timer?.Stop();
		}

		/// <summary>
		/// Shows the waiting state: no close box, no button, counters reset to 60 and 10, and a 1 s
		/// repeating countdown started.
		/// </summary>
		protected override void InitUI()
		{
			base.InitUI();
			base.ControlBox = false;
			this.btn.initStyle(ButtonType.raduis32_fill);
			this.btn.Visible = false;
			this.lbMsg.Visible = true;
			this.second = 60;
			this.canCloseTime = 10;
			this.timer = new System.Timers.Timer();
			this.timer.Elapsed += new System.Timers.ElapsedEventHandler(this.Timer_Elapsed);
			this.timer.Interval = 1000.0;
			this.timer.AutoReset = true;
			this.timer.Enabled = true;
			this.lbMsg.Text = this.msg + "\n等待支付中，" + this.canCloseTime.ToString() + "秒后可手动关闭窗口，请耐心等待";
		}

		/// <summary>
		/// Runs on a worker thread once a second and lowers both counters. Example: after 10 ticks
		/// canCloseTime is 0, so the close box and a "关闭" button appear; after 60 ticks second is
		/// 0, and the button text becomes the status-check text, so a click or Enter queries the
		/// server instead of closing.
		/// </summary>
		private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			this.second--;
			this.canCloseTime--;
			if (this.second <= 0)
			{
				this.timer?.Stop();
				this.btn.Text = "检查支付状态(Enter)";
				this.lbPayStatus.Text = "支付超时！";
			}
			else
			{
				base.Invoke(new System.Action(delegate()
				{
					this.lbPayStatus.Text = string.Format("{0}S", this.second);
					// Once closing is allowed, the text drops the remaining-seconds count.
					this.lbMsg.Text = this.msg + ((this.canCloseTime <= 0) ? "\n正在等待支付中，可手动关闭窗口，请耐心等待" : string.Format("\n等待支付中，{0}秒后可手动关闭窗口，请耐心等待", this.canCloseTime));
					if (this.canCloseTime <= 0)
					{
						this.ControlBox = true;
						this.btn.Visible = true;
						this.btn.Text = "关闭";
					}
				}));
			}
		}

		/// <summary>
		/// The action runs from Shown, so it runs only after the window is on screen; the window is
		/// shown modeless.
		/// </summary>
		public void Show(System.Action action)
		{
			base.Shown += delegate(object o, EventArgs sender)
			{
				// Set again once shown: Mono drops a top-most state set before the window was mapped,
				// and under a window manager the result then stood behind the main window and dialogs.
				base.TopMost = false;
				base.TopMost = true;
				action();
			};
			base.Show();
		}

		/// <summary>
		/// Hides Form.Close. The FormClosed handler is added before closing so it also runs for the
		/// delayed close below. After a successful payment it tells the member form and gas view to
		/// finish and reset, then runs the keyboard command, passing whether PayFor equals 2.
		/// </summary>
		public void Close()
		{
			base.FormClosed += delegate(object s, FormClosedEventArgs e)
			{
				this.isClose = true;
				if (this.isPaySuccess)
				{
					MxUiManage.getInstance().sendMessage<FormMember>(FormMember.PAY_FINISH, null, false);
					MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.RESET, null, false);
					AutoCheckoutUtil.executeKeyboardCommand(this.payResult, this.payData.PayFor == 2);
				}
			};
			base.Close();
			// Mono ignores the close while another modal window (the scan dialog this one was opened
			// from) is still the active one; it is made again once this window is active.
			if (!this.isClose)
			{
				base.Activated += delegate(object o, EventArgs e)
				{
					if (!this.isClose)
					{
						base.Close();
					}
				};
			}
		}

		/// <summary>
		/// The button text selects the action. Contains is used for closing so that the countdown
		/// text "关闭(n)" from succeedClose also closes.
		/// </summary>
		private void btn_Click(object sender, EventArgs e)
		{
			string text = this.btn.Text;
			if (!(text == "检查支付状态(Enter)"))
			{
				if (!(text == "微信支付(Enter)"))
				{
					if (this.btn.Text.Contains("关闭"))
					{
						this.Close();
					}
				}
				else
				{
					// The new payment is started from FormClosed, so it begins only after this
					// dialog is gone. Member pay is turned off and the pay type is taken from the
					// auth code; without an auth code the dialog just closes.
					base.FormClosed += delegate(object sender2, FormClosedEventArgs e2)
					{
						this.payData.IsAuthCodeMemberPay = 0;
						if (!string.IsNullOrEmpty(this.payData.AuthCode))
						{
							this.payData.PayType = PayTypeUtil.getPayType(this.payData.AuthCode);
							MainController.getInstance().goPay(this.payData, false);
						}
					};
					this.Close();
				}
			}
			else
			{
				// Manual check with the polling flag off; without a result there is nothing to
				// query, so only a toast is shown.
				if (this.payResult == null)
				{
					DialogManage.getInstance().showToast("支付失败，请重新支付或者联系技术支持", 2);
				}
				else
				{
					HttpAction.checkPayStatus(this.payResult.TradeId, this.payResult.PayType, false, false, this.payData.Uuid);
				}
			}
		}

		/// <summary>
		/// Enter acts only while the button is visible, so it does nothing during the first 10 s of
		/// waiting.
		/// </summary>
		protected override void PressEvent(Keys keycode)
		{
			base.PressEvent(keycode);
			if (keycode == Keys.Return && this.btn.Visible)
			{
				this.btn.PerformClick();
			}
		}

		/// <summary>
		/// Takes a final result: it stores the data, stops the countdown and polling, and shows the
		/// close box and button. payStatus picks success, member balance too low (offer WeChat), or
		/// any other value as not successful.
		/// </summary>
		public void refreshPayResult(PayData payData, PayResult payResult, string payStatus)
		{
			this.payData = payData;
			this.payResult = payResult;
			this.ControlBox = true;
			this.btn.Visible = true;
			this.timer.Stop();
			if (this.checkPayStatusTimer != null)
			{
				this.checkPayStatusTimer.Stop();
			}
			string a = payStatus;
			string text;
			if (!(a == "SUCCESS"))
			{
				if (!(a == "PS_MEMBER_CHANGE_WX_PAY"))
				{
					this.btn.Text = "检查支付状态(Enter)";
					this.textPayType.Visible = false;
					this.lbPayType.Visible = false;
					this.imgPayTypeIcon.Visible = false;
					this.textIncomeAmount.Visible = false;
					this.textOrderAmount.Visible = false;
					this.lbIncomeAmount.Visible = false;
					this.lbOrderAmount.Visible = false;
					this.lbMsg.Visible = true;
					this.lbPayStatus.Text = "支付失败！";
					// The detail comes from payResult.PayStatus: OPERATE_SETTLING shows deposit
					// accepted and USERPAYING shows in progress, and both keep the status-check
					// button; any other value is a failure, with a close button and the failure
					// voice.
					string a2 = payResult.PayStatus;
					if (!(a2 == "OPERATE_SETTLING"))
					{
						if (!(a2 == "USERPAYING"))
						{
							this.lbPayStatus.Image = Resources.payment_faillure_red_icon;
							this.lbPayStatus.Text = "支付失败！";
							this.btn.Text = "关闭";
							this.playPayFailVoice();
						}
						else
						{
							this.lbPayStatus.Image = Resources.payment_countdown_cyan_icon;
							this.lbPayStatus.Text = "支付中！";
						}
					}
					else
					{
						this.lbPayStatus.Image = Resources.payment_tips_red_icon;
						this.lbPayStatus.Text = "押金已受理！";
					}
					this.lbMsg.Text = payData.Message;
				}
				else
				{
					this.btn.Text = "微信支付(Enter)";
					this.textPayType.Visible = false;
					this.lbPayType.Visible = false;
					this.imgPayTypeIcon.Visible = false;
					this.textIncomeAmount.Visible = false;
					this.textOrderAmount.Visible = false;
					this.lbIncomeAmount.Visible = false;
					this.lbOrderAmount.Visible = false;
					this.lbMsg.Visible = true;
					this.lbPayStatus.Image = Resources.payment_countdown_cyan_icon;
					this.lbPayStatus.Text = "支付中";
					this.lbMsg.Text = string.Format("当前会员余额不足，可使用微信扣款。\n会员昵称：{0}\n当前余额：{1}元", payResult.Nickname, payResult.RemainAmount);
					// In hidden mode the WeChat switch is also offered through a confirm dialog on
					// the current form, and accepting runs the same auth-code payment as the
					// button; focus returns to the main controller's window when it is answered.
					bool isHideModel = CashierPool.checkoutSetting.IsHideModel;
					if (isHideModel)
					{
						DllUtil.SetForegroundWindow2(MxUiManage.getInstance().currForm.Handle);
						DialogManage.getInstance().showConfirmDialog(this.lbMsg.Text, delegate(bool b)
						{
							DllUtil.SetForegroundWindow2(MainController.currHandle);
							if (b)
							{
								this.payData.IsAuthCodeMemberPay = 0;
								if (!string.IsNullOrEmpty(this.payData.AuthCode))
								{
									this.payData.PayType = PayTypeUtil.getPayType(this.payData.AuthCode);
									MainController.getInstance().goPay(this.payData, false);
								}
							}
						}, false);
					}
				}
			}
			else
			{
				// Success: shows pay type, paid and order amounts, and hides the message label so
				// the amounts and discount lines take its place.
				this.isPaySuccess = true;
				this.btn.Text = "关闭";
				this.textPayType.Visible = true;
				this.lbPayType.Visible = true;
				this.imgPayTypeIcon.Visible = true;
				this.textIncomeAmount.Visible = true;
				this.lbIncomeAmount.Visible = true;
				this.textOrderAmount.Visible = true;
				this.lbOrderAmount.Visible = true;
				this.lbMsg.Visible = false;
				this.lbPayStatus.Image = Resources.payment_sueccess_green_icon;
				this.lbPayStatus.Text = "支付成功！";
				this.lbIncomeAmount.Text = "￥" + payResult.IncomeAmount.ToString();
				Label label = this.lbPayType;
				// A pay type text from the server wins; otherwise the label is looked up in
				// ApplicationConfig by pay type code.
				if (!string.IsNullOrEmpty(payResult.PayTypeText))
				{
					text = payResult.PayTypeText;
				}
				else
				{
					text = ApplicationConfig.get(payResult.PayType, "");
				}
				label.Text = text;
				this.lbOrderAmount.Text = "￥" + payResult.OrderAmount.ToString();
				string payType = payResult.PayType;
				string a2 = payType;
				// Chooses the icon by pay type code; "rmb" uses the UnionPay icon, and any unknown
				// code falls back to the WeChat icon.
				if (!(a2 == "wx_pay"))
				{
					if (!(a2 == "ali_pay"))
					{
						if (!(a2 == "member_wallet"))
						{
							if (!(a2 == "union_online"))
							{
								if (!(a2 == "union_offline"))
								{
									if (!(a2 == "union_qrcode"))
									{
										if (!(a2 == "cash"))
										{
											if (!(a2 == "rmb"))
											{
												if (!(a2 == "hb_pay"))
												{
													this.imgPayTypeIcon.Image = Resources.pay_wechatpay_hand_over_icon;
												}
												else
												{
													this.imgPayTypeIcon.Image = Resources.pay_hebao_over_icon;
												}
											}
											else
											{
												this.imgPayTypeIcon.Image = Resources.pay_unionpay_hand_over_icon;
											}
										}
										else
										{
											this.imgPayTypeIcon.Image = Resources.pay_cashpay_hand_over_icon;
										}
									}
									else
									{
										this.imgPayTypeIcon.Image = Resources.pay_unionpay_scan_hand_over_icon;
									}
								}
								else
								{
									this.imgPayTypeIcon.Image = Resources.pay_unionpay_card_hand_over_icon;
								}
							}
							else
							{
								this.imgPayTypeIcon.Image = Resources.pay_unionpay_hand_over_icon;
							}
						}
						else
						{
							// Member wallet payments also show the remaining balance, points and
							// deduction rows.
							this.imgPayTypeIcon.Image = Resources.pay_member_wallet_hand_over_icon;
							this.lbRemainAmount.Visible = true;
							this.textRemainAmount.Visible = true;
							this.lbRemainPoint.Visible = true;
							this.textRemainPoint.Visible = true;
							this.lbRemainDeduction.Visible = true;
							this.textRemainDeduction.Visible = true;
							this.textRemainAmount.Text = "￥" + payResult.RemainAmount.ToString();
							this.textRemainPoint.Text = payResult.RemainPoint.ToString();
							this.textRemainDeduction.Text = payResult.RemainDeduction.ToString();
						}
					}
					else
					{
						this.imgPayTypeIcon.Image = Resources.pay_alipay_hand_over_icon;
					}
				}
				else
				{
					this.imgPayTypeIcon.Image = Resources.pay_wechatpay_hand_over_icon;
				}
				if (payResult.CouponFee.CompareTo(0m) > 0)
				{
					string left = "优惠金额:";
					this.addMsg(left, string.Format("-￥{0}", payResult.CouponFee));
				}
				this.succeedClose();
			}
		}

		/// <summary>
		/// Starts polling every 3 s for this payment. refreshPayResult removes the
		/// CashierPool.timers entry when a final result arrives with the same uuid.
		/// </summary>
		public void checkPayStatus(PayData payData, PayResult payResult)
		{
			this.payData = payData;
			this.payResult = payResult;
			this.checkPayStatusCount = 1;
			this.checkPayStatusTimer = new System.Timers.Timer();
			this.checkPayStatusTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.checkPayStatusTimer_Elapsed);
			this.checkPayStatusTimer.Interval = 3000.0;
			this.checkPayStatusTimer.AutoReset = true;
			this.checkPayStatusTimer.Enabled = true;
			CashierPool.timers.Add(payData.Uuid, this.checkPayStatusTimer);
		}

		/// <summary>
		/// While below the limit it sends a polling request (polling flag true, with the uuid);
		/// replies that are still pending leave the timer running.
		/// </summary>
		private void checkPayStatusTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (this.checkPayStatusCount < 20)
			{
				HttpAction.checkPayStatus(this.payResult.TradeId, this.payResult.PayType, false, true, this.payData.Uuid);
				this.checkPayStatusCount++;
			}
			else
			{
				this.checkPayStatusTimer?.Stop();
				this.checkPayStatusCount = 1;
				// After the last poll, one non-polling check is made if the network is up; if it
				// is down, the timers stop and a network error is shown, with no further checks.
				if (!this.isClose)
				{
					bool networkStatus = SystemUtil.getNetworkStatus();
					if (networkStatus)
					{
						HttpAction.checkPayStatus(this.payResult.TradeId, this.payResult.PayType, false, false, "");
					}
					else
					{
						this.stopTimer(null, null);
						base.Invoke(new System.Action(delegate()
						{
							this.lbPayStatus.Text = "网络异常！";
							this.lbPayStatus.Image = Resources.payment_faillure_red_icon;
							this.lbMsg.Text = "请检查您的网络是否正常。";
						}));
					}
				}
			}
		}

		/// <summary>
		/// Closes after a success. With CheckoutWindowTime 3 the button reads "关闭(3)", then "关闭(2)"
		/// and "关闭(1)", and the third tick sends the finish and reset messages and closes. With 0
		/// or less it closes at once.
		/// </summary>
		private void succeedClose()
		{
			int checkoutWindowTime = CashierConfig.getCheckoutSetting().CheckoutWindowTime;
			if (checkoutWindowTime > 0)
			{
				// An earlier countdown is disposed so that a second success does not run two.
				this.cancelTimer?.Dispose();
				this.btn.Text = string.Format("关闭({0})", checkoutWindowTime);
				this.cancelTimer = new System.Timers.Timer();
				this.cancelTimer.Elapsed += delegate(object sender, System.Timers.ElapsedEventArgs e)
				{
					try
					{
						base.Invoke(new System.Action(delegate()
						{
							try
							{
								// The captured local is the counter; it is changed only inside
								// Invoke, so only the UI thread touches it.
								int a = checkoutWindowTime;
								checkoutWindowTime = a - 1;
								if (checkoutWindowTime <= 0)
								{
									MxUiManage.getInstance().sendMessage<FormMember>(FormMember.PAY_FINISH, null, false);
									MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.RESET, null, false);
									this.Close();
								}
								else
								{
									this.btn.Text = string.Format("关闭({0})", checkoutWindowTime);
								}
							}
							catch
							{
								this.stopTimer(null, null);
							}
						}));
					}
					catch
					{
						this.stopTimer(null, null);
					}
				};
				this.cancelTimer.Interval = 1000.0;
				this.cancelTimer.AutoReset = true;
				this.cancelTimer.Enabled = true;
			}
			else
			{
				MxUiManage.getInstance().sendMessage<FormMember>(FormMember.PAY_FINISH, null, false);
				MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.RESET, null, false);
				this.Close();
			}
		}

		/// <summary>
		/// Takes a TradeData reply. During polling, NOTPAY and USERPAYING only update the waiting
		/// text and the status in this.payResult, which must already be set, and every timer keeps
		/// running. Any other status, or any non-polling reply, is final.
		/// </summary>
		public void refreshPayResult(TradeData data, bool isPolling = false, string uuid = "")
		{
			if (isPolling)
			{
				if (data.PayStatus.Equals("NOTPAY") || data.PayStatus.Equals("USERPAYING"))
				{
					this.msg = "支付状态：查询支付结果中...\n支付信息：" + data.PayStatusText;
					this.payResult.PayStatus = data.PayStatus;
					return;
				}
			}
			this.ControlBox = true;
			this.btn.Visible = true;
			this.timer.Stop();
			if (this.checkPayStatusTimer != null)
			{
				this.checkPayStatusTimer.Stop();
			}
			// Drops the polling timer's registration so it is not kept for a finished payment.
			if (!string.IsNullOrEmpty(uuid) && CashierPool.timers.ContainsKey(uuid))
			{
				CashierPool.timers.Remove(uuid);
			}
			string payStatus = data.PayStatus;
			string a;
			// Both SUCCESS and OPERATE_SUCCESS count as success; failure details follow the same
			// rules as the other overload but read data.PayStatus and show data.PayError.
			if (!(payStatus == "SUCCESS") && !(payStatus == "OPERATE_SUCCESS"))
			{
				this.btn.Text = "检查支付状态(Enter)";
				this.textPayType.Visible = false;
				this.lbPayType.Visible = false;
				this.imgPayTypeIcon.Visible = false;
				this.textIncomeAmount.Visible = false;
				this.textOrderAmount.Visible = false;
				this.lbIncomeAmount.Visible = false;
				this.lbOrderAmount.Visible = false;
				this.lbMsg.Visible = true;
				this.lbPayStatus.Image = Resources.payment_faillure_red_icon;
				this.lbPayStatus.Text = "支付失败！";
				a = data.PayStatus;
				if (!(a == "OPERATE_SETTLING"))
				{
					if (!(a == "USERPAYING"))
					{
						this.lbPayStatus.Image = Resources.payment_faillure_red_icon;
						this.lbPayStatus.Text = "支付失败！";
						this.btn.Text = "关闭";
						this.playPayFailVoice();
					}
					else
					{
						this.lbPayStatus.Image = Resources.payment_countdown_cyan_icon;
						this.lbPayStatus.Text = "支付中！";
					}
				}
				else
				{
					this.lbPayStatus.Image = Resources.payment_tips_red_icon;
					this.lbPayStatus.Text = "押金已受理！";
				}
				this.lbMsg.Text = data.PayError;
			}
			else
			{
				this.isPaySuccess = true;
				this.btn.Text = "关闭";
				this.textPayType.Visible = true;
				this.lbPayType.Visible = true;
				this.imgPayTypeIcon.Visible = true;
				this.textIncomeAmount.Visible = true;
				this.lbIncomeAmount.Visible = true;
				this.textOrderAmount.Visible = true;
				this.lbOrderAmount.Visible = true;
				this.lbMsg.Visible = false;
				this.lbPayStatus.Image = Resources.payment_sueccess_green_icon;
				this.lbPayStatus.Text = "支付成功！";
				this.lbPayType.Text = data.PayTypeText;
				this.lbIncomeAmount.Text = "￥" + data.IncomeAmount.ToString();
				// Gas orders show the original product amount as the order amount instead of
				// OrderAmount.
				this.lbOrderAmount.Text = "￥" + (data.Module.Equals("gas") ? data.OriginProductAmount : data.OrderAmount).ToString();
				a = data.PayType;
				if (!(a == "wx_pay"))
				{
					if (!(a == "ali_pay"))
					{
						if (!(a == "member_wallet"))
						{
							if (!(a == "union_online"))
							{
								if (!(a == "union_offline"))
								{
									if (!(a == "union_qrcode"))
									{
										if (!(a == "hb_pay"))
										{
											if (!(a == "cash"))
											{
												if (!(a == "rmb"))
												{
													this.imgPayTypeIcon.Image = Resources.pay_wechatpay_hand_over_icon;
												}
												else
												{
													this.imgPayTypeIcon.Image = Resources.pay_unionpay_hand_over_icon;
												}
											}
											else
											{
												this.imgPayTypeIcon.Image = Resources.pay_cashpay_hand_over_icon;
											}
										}
										else
										{
											this.imgPayTypeIcon.Image = Resources.pay_hebao_over_icon;
										}
									}
									else
									{
										this.imgPayTypeIcon.Image = Resources.pay_unionpay_scan_hand_over_icon;
									}
								}
								else
								{
									this.imgPayTypeIcon.Image = Resources.pay_unionpay_card_hand_over_icon;
								}
							}
							else
							{
								this.imgPayTypeIcon.Image = Resources.pay_unionpay_hand_over_icon;
							}
						}
						else
						{
							this.imgPayTypeIcon.Image = Resources.pay_member_wallet_hand_over_icon;
						}
					}
					else
					{
						this.imgPayTypeIcon.Image = Resources.pay_alipay_hand_over_icon;
					}
				}
				else
				{
					this.imgPayTypeIcon.Image = Resources.pay_wechatpay_hand_over_icon;
				}
				// Each positive discount adds its own row, in this fixed order: member, coupon
				// card, activity, points, voucher with settlement amount, time-based.
				if (data.MemberCoupon.CompareTo(0m) > 0)
				{
					this.addMsg("会员优惠", string.Format("-￥{0}", data.MemberCoupon));
				}
				if (data.CardCoupon.CompareTo(0m) > 0)
				{
					this.addMsg("优惠券", string.Format("-￥{0}", data.CardCoupon));
				}
				if (data.ActivityCoupon.CompareTo(0m) > 0)
				{
					this.addMsg("活动优惠", string.Format("-￥{0}", data.ActivityCoupon));
				}
				if (data.PointDeduction.CompareTo(0m) > 0)
				{
					this.addMsg("积分抵扣", string.Format("-￥{0}", data.PointDeduction));
				}
				// The voucher and settlement rows appear only when both amounts are positive; the
				// label names WeChat or Alipay vouchers by pay type and otherwise uses a generic
				// one.
				if (data.SettlementTotalFee.CompareTo(0m) > 0)
				{
					if (data.CouponFee.CompareTo(0m) > 0)
					{
						string left = "代金券:";
						if (data.PayType.Equals("wx_pay"))
						{
							left = "微信代金券优惠";
						}
						else
						{
							if (data.PayType.Equals("ali_pay"))
							{
								left = "支付宝代金券优惠";
							}
						}
						this.addMsg(left, string.Format("-￥{0}", data.CouponFee));
						this.addMsg("结算金额", string.Format("￥{0}", data.SettlementTotalFee));
					}
				}
				if (data.ProductCoupon.CompareTo(0m) > 0)
				{
					this.addMsg("分时优惠", string.Format("-￥{0}", data.ProductCoupon));
				}
				this.succeedClose();
				// Uses the TradeId in this.payResult, so an earlier call must have set it;
				// afterwards the amount input fields on the checkout views are cleared.
				HttpAction.queryTradeDetail(this.payResult.TradeId, "", 1, null);
				MxUiManage.getInstance().sendMessage<ChildCheckout>(ChildCheckout.CLEAR_EDITEXT, null, false);
				MxUiManage.getInstance().sendMessage<FormCheckoutMini>(FormCheckoutMini.CLEAR_EDITEXT, true, false);
			}
		}

		/// <summary>
		/// Gas orders follow the GasVoice setting and other orders VoiceCheckout; any non-zero
		/// value turns the voice on.
		/// </summary>
		private void playPayFailVoice()
		{
			bool isVoiceOn = false;
			if (this.payData.Module.Equals("gas"))
			{
				isVoiceOn = (CashierPool.checkoutSetting.GasVoice != 0);
			}
			else
			{
				isVoiceOn = (CashierPool.checkoutSetting.VoiceCheckout != 0);
			}
			if (isVoiceOn)
			{
				SoundUtil.playSoundSingle("支付失败", 1);
			}
		}

		/// <summary>
		/// Adds a label and value pair to the detail panel. With 3 px margins the widths come to
		/// 126 + 176 = 302 px, within the 306 px inside flMsg's padding, so each pair fills one
		/// row.
		/// </summary>
		private void addMsg(string left, string right)
		{
			Label label = new Label();
			label.Margin = new Padding(3);
			label.Size = new Size(120, 25);
			label.Text = left;
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.ForeColor = Properties.MxColor.Default.text_1;
			label.Font = Properties.MxFont.Default.font_10px_common;
			Label label2 = new Label();
			label2.Margin = new Padding(3);
			label2.Size = new Size(170, 25);
			label2.Text = right;
			label2.TextAlign = ContentAlignment.MiddleRight;
			label2.ForeColor = Properties.MxColor.Default.text_1;
			label2.Font = Properties.MxFont.Default.font_10px_common;
			this.flMsg.Controls.Add(label);
			this.flMsg.Controls.Add(label2);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a one-column table with the status label (icon above text), the detail flow panel
		/// and the button, plus a 20 px spacer row. The detail labels start hidden and share
		/// designer positions, because the flow panel places them in order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.lbPayStatus = new Label();
			this.flMsg = new FlowLayoutPanel();
			this.textPayType = new Label();
			this.lbPayType = new Label();
			this.imgPayTypeIcon = new Label();
			this.textIncomeAmount = new Label();
			this.lbIncomeAmount = new Label();
			this.textOrderAmount = new Label();
			this.lbRemainAmount = new Label();
			this.textRemainAmount = new Label();
			this.lbRemainPoint = new Label();
			this.textRemainPoint = new Label();
			this.lbRemainDeduction = new Label();
			this.textRemainDeduction = new Label();
			this.lbOrderAmount = new Label();
			this.lbMsg = new Label();
			this.btn = new MxButton();
			this.tableLayoutPanel1.SuspendLayout();
			this.flMsg.SuspendLayout();
			base.SuspendLayout();
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.Controls.Add(this.lbPayStatus, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.flMsg, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btn, 0, 2);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(4, 34);
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 51.42857f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 48.57143f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(372, 492);
			this.tableLayoutPanel1.TabIndex = 0;
			this.lbPayStatus.AutoSize = true;
			this.lbPayStatus.Dock = DockStyle.Fill;
			this.lbPayStatus.Font = new Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lbPayStatus.Image = Resources.payment_countdown_cyan_icon;
			this.lbPayStatus.ImageAlign = ContentAlignment.TopCenter;
			this.lbPayStatus.Location = new Point(3, 0);
			this.lbPayStatus.Name = "lbPayStatus";
			this.lbPayStatus.Padding = new Padding(0, 50, 0, 30);
			this.lbPayStatus.Size = new Size(366, 211);
			this.lbPayStatus.TabIndex = 0;
			this.lbPayStatus.Text = "60S";
			this.lbPayStatus.TextAlign = ContentAlignment.BottomCenter;
			this.flMsg.BackColor = Color.WhiteSmoke;
			this.flMsg.Controls.Add(this.textPayType);
			this.flMsg.Controls.Add(this.lbPayType);
			this.flMsg.Controls.Add(this.imgPayTypeIcon);
			this.flMsg.Controls.Add(this.textIncomeAmount);
			this.flMsg.Controls.Add(this.lbIncomeAmount);
			this.flMsg.Controls.Add(this.textOrderAmount);
			this.flMsg.Controls.Add(this.lbOrderAmount);
			this.flMsg.Controls.Add(this.lbRemainAmount);
			this.flMsg.Controls.Add(this.textRemainAmount);
			this.flMsg.Controls.Add(this.lbRemainPoint);
			this.flMsg.Controls.Add(this.textRemainPoint);
			this.flMsg.Controls.Add(this.lbRemainDeduction);
			this.flMsg.Controls.Add(this.textRemainDeduction);
			this.flMsg.Controls.Add(this.lbMsg);
			this.flMsg.Dock = DockStyle.Fill;
			this.flMsg.Location = new Point(30, 214);
			this.flMsg.Margin = new Padding(30, 3, 30, 3);
			this.flMsg.Name = "flMsg";
			this.flMsg.Padding = new Padding(3);
			this.flMsg.Size = new Size(312, 194);
			this.flMsg.TabIndex = 1;
			this.textPayType.ImageAlign = ContentAlignment.MiddleLeft;
			this.textPayType.Location = new Point(6, 6);
			this.textPayType.Margin = new Padding(3);
			this.textPayType.Name = "textPayType";
			this.textPayType.Size = new Size(70, 25);
			this.textPayType.TabIndex = 3;
			this.textPayType.Text = "支付方式";
			this.textPayType.TextAlign = ContentAlignment.MiddleLeft;
			this.textPayType.Visible = false;
			this.lbPayType.ImageAlign = ContentAlignment.MiddleRight;
			this.lbPayType.Location = new Point(82, 6);
			this.lbPayType.Margin = new Padding(3);
			this.lbPayType.Name = "lbPayType";
			this.lbPayType.Size = new Size(193, 25);
			this.lbPayType.TabIndex = 8;
			this.lbPayType.TextAlign = ContentAlignment.MiddleRight;
			this.lbPayType.Visible = false;
			this.imgPayTypeIcon.Image = Resources.pay_wechatpay_hand_over_icon;
			this.imgPayTypeIcon.Location = new Point(278, 6);
			this.imgPayTypeIcon.Margin = new Padding(0, 3, 0, 3);
			this.imgPayTypeIcon.Name = "imgPayTypeIcon";
			this.imgPayTypeIcon.Size = new Size(25, 25);
			this.imgPayTypeIcon.TabIndex = 9;
			this.imgPayTypeIcon.Visible = false;
			this.textIncomeAmount.ImageAlign = ContentAlignment.MiddleLeft;
			this.textIncomeAmount.Location = new Point(6, 37);
			this.textIncomeAmount.Margin = new Padding(3);
			this.textIncomeAmount.Name = "textIncomeAmount";
			this.textIncomeAmount.Size = new Size(70, 25);
			this.textIncomeAmount.TabIndex = 5;
			this.textIncomeAmount.Text = "实付金额";
			this.textIncomeAmount.TextAlign = ContentAlignment.MiddleLeft;
			this.textIncomeAmount.Visible = false;
			this.lbIncomeAmount.Location = new Point(82, 37);
			this.lbIncomeAmount.Margin = new Padding(3);
			this.lbIncomeAmount.Name = "lbIncomeAmount";
			this.lbIncomeAmount.Size = new Size(224, 25);
			this.lbIncomeAmount.TabIndex = 1;
			this.lbIncomeAmount.TextAlign = ContentAlignment.MiddleRight;
			this.lbIncomeAmount.Visible = false;
			this.textOrderAmount.Location = new Point(6, 68);
			this.textOrderAmount.Margin = new Padding(3);
			this.textOrderAmount.Name = "textOrderAmount";
			this.textOrderAmount.Size = new Size(70, 25);
			this.textOrderAmount.TabIndex = 2;
			this.textOrderAmount.Text = "订单金额";
			this.textOrderAmount.TextAlign = ContentAlignment.MiddleLeft;
			this.textOrderAmount.Visible = false;
			this.lbOrderAmount.Location = new Point(82, 68);
			this.lbOrderAmount.Margin = new Padding(3);
			this.lbOrderAmount.Name = "lbOrderAmount";
			this.lbOrderAmount.Size = new Size(224, 25);
			this.lbOrderAmount.TabIndex = 6;
			this.lbOrderAmount.TextAlign = ContentAlignment.MiddleRight;
			this.lbOrderAmount.Visible = false;
			this.lbRemainAmount.Location = new Point(6, 68);
			this.lbRemainAmount.Margin = new Padding(3);
			this.lbRemainAmount.Name = "lbRemainAmount";
			this.lbRemainAmount.Size = new Size(70, 25);
			this.lbRemainAmount.TabIndex = 2;
			this.lbRemainAmount.Text = "会员余额";
			this.lbRemainAmount.TextAlign = ContentAlignment.MiddleLeft;
			this.lbRemainAmount.Visible = false;
			this.textRemainAmount.Location = new Point(82, 68);
			this.textRemainAmount.Margin = new Padding(3);
			this.textRemainAmount.Name = "textRemainAmount";
			this.textRemainAmount.Size = new Size(224, 25);
			this.textRemainAmount.TabIndex = 6;
			this.textRemainAmount.TextAlign = ContentAlignment.MiddleRight;
			this.textRemainAmount.Visible = false;
			this.lbRemainPoint.Location = new Point(6, 68);
			this.lbRemainPoint.Margin = new Padding(3);
			this.lbRemainPoint.Name = "lbRemainPoint";
			this.lbRemainPoint.Size = new Size(70, 25);
			this.lbRemainPoint.TabIndex = 2;
			this.lbRemainPoint.Text = "积分";
			this.lbRemainPoint.TextAlign = ContentAlignment.MiddleLeft;
			this.lbRemainPoint.Visible = false;
			this.textRemainPoint.Location = new Point(82, 68);
			this.textRemainPoint.Margin = new Padding(3);
			this.textRemainPoint.Name = "textRemainPoint";
			this.textRemainPoint.Size = new Size(224, 25);
			this.textRemainPoint.TabIndex = 6;
			this.textRemainPoint.TextAlign = ContentAlignment.MiddleRight;
			this.textRemainPoint.Visible = false;
			this.lbRemainDeduction.Location = new Point(6, 68);
			this.lbRemainDeduction.Margin = new Padding(3);
			this.lbRemainDeduction.Name = "lbRemainDeduction";
			this.lbRemainDeduction.Size = new Size(70, 25);
			this.lbRemainDeduction.TabIndex = 2;
			this.lbRemainDeduction.Text = "抵扣金";
			this.lbRemainDeduction.TextAlign = ContentAlignment.MiddleLeft;
			this.lbRemainDeduction.Visible = false;
			this.textRemainDeduction.Location = new Point(82, 68);
			this.textRemainDeduction.Margin = new Padding(3);
			this.textRemainDeduction.Name = "textRemainDeduction";
			this.textRemainDeduction.Size = new Size(224, 25);
			this.textRemainDeduction.TabIndex = 6;
			this.textRemainDeduction.TextAlign = ContentAlignment.MiddleRight;
			this.textRemainDeduction.Visible = false;
			this.lbMsg.Location = new Point(6, 99);
			this.lbMsg.Margin = new Padding(3);
			this.lbMsg.Name = "lbMsg";
			this.lbMsg.Padding = new Padding(0, 10, 0, 0);
			this.lbMsg.Size = new Size(300, 100);
			this.lbMsg.TabIndex = 4;
			this.lbMsg.TextAlign = ContentAlignment.TopCenter;
			this.lbMsg.Visible = false;
			this.btn.BackColor = Color.Transparent;
			this.btn.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btn.Dock = DockStyle.Fill;
			this.btn.DownBack = null;
			this.btn.Font = new Font("微软雅黑", 9.75f);
			this.btn.IsDrawGlass = false;
			this.btn.IsLimit = false;
			this.btn.Location = new Point(116, 426);
			this.btn.Margin = new Padding(116, 15, 116, 10);
			this.btn.MouseBack = null;
			this.btn.Name = "btn";
			this.btn.NormlBack = null;
			this.btn.PressForeColor = Color.Empty;
			this.btn.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			this.btn.Selectable = false;
			this.btn.Size = new Size(140, 35);
			this.btn.TabIndex = 2;
			this.btn.Text = "关闭";
			this.btn.UseVisualStyleBackColor = false;
			this.btn.Click += new EventHandler(this.btn_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(380, 530);
			base.Controls.Add(this.tableLayoutPanel1);
			base.Name = "PayResultDialog";
			this.Text = "支付结果";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flMsg.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
