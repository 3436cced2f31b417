/*
 * Collects items of type E through chained Add calls and later runs one delegate on each item, in
 * the order added, so one action can be applied to a batch of items.
 */
using System.Collections.Generic;


/// <summary>
///批量设置
///UiParams.Add(txtInvoice.Handle).updateUI(c => NativeConfig.EnableWindow(c, false));
/// </summary>
/// <typeparam name="E"></typeparam>
namespace CashierNew.application.app.utils
{


  internal class UiParams<E>
    {
        private List<E> list = new List<E>();

        public UiParams<E> Add(E c)
        {
            list.Add(c);
            return this;
        }

        public void updateUI(UiDelegate ui)
        {
            foreach (var c in list)
            {
                ui(c);
            }
        }

        public delegate void UiDelegate(E c);
    }
}
