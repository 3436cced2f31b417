/*
 * Routes card actions to printing and voice. It prints coupon verification receipts and times-card
 * record receipts, and reports each successful times-card print back to the server. It also opens
 * the times-card verify dialog. In both print paths, null data stops with a toast before anything
 * is printed or played.
 */
using System;
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.model.data;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using CashierNew.application.app.utils;
using CashierNew.application.app.network;
using CashierNew.application.view.dialog;
using CashierNew.application.model;
using CashierNew.application.app.print;
using CashierNew.application.model.result;

namespace CashierNew.application.app.controller
{
    class CardController : MarshalByRefObject
    {
        private static CardController instance;

        /// <summary>
        /// 获取单实例
        /// </summary>
        /// <returns></returns>
        public static CardController getInstance()
        {
            if (instance == null)
            {
                // PolicyInjection.Create returns an intercepting proxy rather than a plain
                // instance; its transparent-proxy interception is why the class derives from
                // MarshalByRefObject.
                instance = PolicyInjection.Create<CardController>();
            }
            return instance;
        }

        public void printAndPlayVoice(MemberCouponsData data, bool isPlayVoice)
        {
            if (data == null)
            {
                DialogManage.getInstance().showToast("数据异常，请检查数据是否正确", 2);
                return;
            }
            // isPlayVoice does two jobs: it gates the voice and picks the copy count. True prints
            // VerifyPrintCount copies (for example 2); false prints exactly one.
            if (isPlayVoice)
            {
                // The voice switch is read from CashierConfig on each call, not from the cached
                // CashierPool.checkoutSetting.
                if (CashierConfig.getCheckoutSetting().VerifyCardVoice)
                {
                    SoundUtil.playSoundSingle("卡券核销成功", 1);
                }
            }
            PrintHelper.getInstance().verifyCard(data, isPlayVoice ? CashierPool.printSetting.VerifyPrintCount : 1);
        }

        public void timesCardPrint(TimesCardRecordData data)
        {
            if (data == null)
            {
                DialogManage.getInstance().showToast("数据异常，请检查数据是否正确", 2);
                return;
            }
            // The flag is cleared on the caller's object before it reaches the printer, and it
            // stays false afterwards.
            data.IsPrintRemainTimes = false;
            PrintHelper.getInstance().printMeasuredCardRecord(data, (bool b) =>
            {
                // Only a successful print bumps the count and sends the new total with the record
                // id. For example, a count of 2 becomes 3, and 3 is reported.
                if (b)
                {
                    data.plusPrintCount();
                    HttpAction.updateMeasuredPrintCount(data.RecordId, data.PrintCount);
                }
            });
        }

        public void findMeasuredCard(WaitForVerifyResult waitForVerifyResult)
        {
            TimesCardVerifyDialog dialog = new TimesCardVerifyDialog();
            dialog.show(waitForVerifyResult);
        }
    }
}
