/*
 * Opens the member-management dialogs and routes later results back to them or to the current
 * screen. Each show method checks its input; on null it shows an error toast and stops, and
 * otherwise it creates a fresh dialog and stores it in a field, replacing the previous reference.
 * Later notifications, such as level changes, coupon or times-card results and modification
 * notices, use those fields or the current form from MxUiManage to decide where data goes. Callers
 * share the stored dialogs through the instance from getInstance.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.application.view.form;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.app.controller
{
	/// <summary>
	/// Derives from MarshalByRefObject so Policy Injection can wrap it in an intercepting proxy.
	/// </summary>
	internal class MemberController : MarshalByRefObject
	{
		public const string MEMBER_RECHARGE = "member_recharge";
		private static MemberController instance;

		/// <summary>
		/// Keeps the latest edit dialog for memberChangeLevelSucceed and memberReturnCardSucceed;
		/// it stays set after the dialog closes.
		/// </summary>
		private MemberEditInfoDialog editDialog;

		private MemberReturnCardDialog returnCardDialog;

		private MemberChangePointDialog changePointDialog;

		private MemberChangeDeductionDialog changeDeductionDialog;

		private MemberChangeTimesCardDialog changeTimesCardDialog;

		private MemberChangeBalanceDialog changeBalanceDialog;

		private MemberGiftCouponCardDialog giftCouponCardDialog;

		private MemberGiftTimesCardDialog giftTimesCardDialog;

		private MemberListChooseDialog memberListChooseDialog;

		private InputPointDialog inputPointDialog;

		private MemberReportLossEntityCardDialog memberReportLossEntityCardDialog;

		private MemberResetPayPwdDialog memberResetPayPwdDialog;

		/// <summary>
		/// Builds the instance lazily with PolicyInjection.Create rather than new, so calls pass
		/// through the proxy that applies handler attributes such as CheckPermission.
		/// </summary>
		public static MemberController getInstance()
		{
			if (instance == null)
			{
				instance = PolicyInjection.Create<MemberController>();
			}
			return instance;
		}

		public void memberEdit(MemberData memberData)
		{
			if (memberData == null)
			{
				DialogManage.getInstance().showToast("数据异常，请返回刷新数据再次尝试", 2);
				return;
			}
			// Each call replaces editDialog, so only the most recent edit dialog receives
			// level-change notices.
			editDialog = new MemberEditInfoDialog();
			editDialog.show(memberData);
		}

		public void memberChangeLevelSucceed()
		{
			if (editDialog != null)
			{
				editDialog.change();
			}
		}

		public void memberReturnCard(MemberData memberData)
		{
			if (memberData == null)
			{
				DialogManage.getInstance().showToast("数据异常，请返回刷新数据再次尝试", 2);
				return;
			}
			returnCardDialog = new MemberReturnCardDialog();
			returnCardDialog.show(memberData);
		}

		public void memberReturnCardSucceed()
		{
			// Closes the edit dialog only while it is still visible, then switches FormMain to the
			// ChildMember child form.
			if (editDialog != null && editDialog.Visible)
			{
				editDialog.Close();
			}
			MxUiManage.getInstance().showChildForm<FormMain, ChildMember>();
		}

		public void memberResetPayPwd(MemberData memberData)
		{
			if (memberData == null)
			{
				DialogManage.getInstance().showToast("数据异常，请返回刷新数据再次尝试", 2);
				return;
			}
			memberResetPayPwdDialog = new MemberResetPayPwdDialog();
			memberResetPayPwdDialog.show(memberData);
		}

		public void memberReportLossEntityCard(MemberData memberData)
		{
			if (memberData == null)
			{
				DialogManage.getInstance().showToast("数据异常，请返回刷新数据再次尝试", 2);
				return;
			}
			memberReportLossEntityCardDialog = new MemberReportLossEntityCardDialog();
			memberReportLossEntityCardDialog.show(memberData);
		}

		public void memberChangePoint(MemberData memberData)
		{
			if (memberData == null)
			{
				DialogManage.getInstance().showToast("数据异常，请返回刷新数据再次尝试", 2);
				return;
			}
			changePointDialog = new MemberChangePointDialog();
			changePointDialog.show(memberData);
		}

		public void memberChangeDeduction(MemberData memberData)
		{
			if (memberData == null)
			{
				DialogManage.getInstance().showToast("数据异常，请返回刷新数据再次尝试", 2);
				return;
			}
			changeDeductionDialog = new MemberChangeDeductionDialog();
			changeDeductionDialog.show(memberData);
		}

		/// <summary>
		/// A null or empty card list shows a toast instead of a dialog; memberId is passed
		/// separately because no MemberData is given.
		/// </summary>
		[CheckPermission(permission = "member_card_times_modify")]
		public void memberChangeTimesCard(List<TimesCardData> cardList, long memberId)
		{
			if (cardList == null || cardList.Count == 0)
			{
				DialogManage.getInstance().showToast("当前会员没有次卡", 2);
				return;
			}
			changeTimesCardDialog = new MemberChangeTimesCardDialog();
			changeTimesCardDialog.show(cardList, memberId);
		}

		public void memberChangeBalance(MemberData memberData)
		{
			if (memberData == null)
			{
				DialogManage.getInstance().showToast("数据异常，请返回刷新数据再次尝试", 2);
				return;
			}
			changeBalanceDialog = new MemberChangeBalanceDialog();
			changeBalanceDialog.show(memberData);
		}

		public void memberModifySuccess()
		{
			// Only the detail or recharge child form is notified, whichever is current; with any
			// other child form nothing is sent.
			if (MxUiManage.getInstance().currChildForm is ChildMemberDetail)
			{
				MxUiManage.getInstance().sendMessage<ChildMemberDetail>(ChildMemberDetail.MODIFY_SUCCESS);
			}
			else if (MxUiManage.getInstance().currChildForm is ChildMemberRecharge)
			{
				MxUiManage.getInstance().sendMessage<ChildMemberRecharge>(ChildMemberRecharge.MEMBER_MODIFY);
			}
		}

		public void memberGiftCouponCard(MemberData memberData)
		{
			if (memberData == null)
			{
				DialogManage.getInstance().showToast("数据异常，请返回刷新数据再次尝试", 2);
				return;
			}
			giftCouponCardDialog = new MemberGiftCouponCardDialog();
			giftCouponCardDialog.show(memberData);
		}

		public void memberInitCouponCard(GiftCardResult giftCardResult)
		{
			// Results go to the ChildGiftCard screen when it is current, to the last coupon dialog
			// on the member detail screen, and are otherwise dropped.
			if (MxUiManage.getInstance().currChildForm is ChildGiftCard)
			{
				MxUiManage.getInstance().sendMessage<ChildGiftCard>(ChildGiftCard.GIFT_CARD_RESULT, giftCardResult, false);
			}
			else if (MxUiManage.getInstance().currChildForm is ChildMemberDetail && giftCouponCardDialog != null)
			{
				giftCouponCardDialog.init(giftCardResult);
			}
		}

		public void memberGiftTimesCard(MemberData memberData)
		{
			if (memberData == null)
			{
				DialogManage.getInstance().showToast("数据异常，请返回刷新数据再次尝试", 2);
				return;
			}
			giftTimesCardDialog = new MemberGiftTimesCardDialog();
			giftTimesCardDialog.show(memberData);
		}

		public void memberInitTimesCard(QueryTimesCardResult listResult)
		{
			// Only null is checked, so the last gift dialog receives the result even if it has
			// been closed.
			if (giftTimesCardDialog != null)
			{
				giftTimesCardDialog.init(listResult);
			}
		}

		public void queryMemberDetail(long memberId)
		{
			HttpAction.getInstance().queryMemberDetail(memberId);
		}

		public void selectMemberList(string search, List<MemberData> memberDatas, Action<MemberData> callback = null)
		{
			// Only one chooser is open at a time: a visible one is focused, and the new search and
			// list are ignored.
			if (memberListChooseDialog != null && memberListChooseDialog.Visible)
			{
				memberListChooseDialog.Focus();
				return;
			}
			memberListChooseDialog = new MemberListChooseDialog();
			memberListChooseDialog.show(search, memberDatas, delegate(MemberData memberdata)
			{
				// The chosen member goes to the caller's callback when one is given, otherwise to
				// FormMember if it is the current form, and to ChildGas in every other case.
				if (callback != null)
				{
					callback(memberdata);
				}
				else if (MxUiManage.getInstance().currForm is FormMember)
				{
					MxUiManage.getInstance().sendMessage<FormMember>(FormMember.SELECT_MEMBER, memberdata, false);
				}
				else
				{
					MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.SELECT_MEMBER, memberdata, false);
				}
			});
		}

		public void memberPointTicketDialog()
		{
			// Follows the same single-visible-dialog rule as selectMemberList.
			if (inputPointDialog != null && inputPointDialog.Visible)
			{
				inputPointDialog.Focus();
				return;
			}
			inputPointDialog = new InputPointDialog();
			inputPointDialog.Show();
		}
	}
}
