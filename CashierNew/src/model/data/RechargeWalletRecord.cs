/*
 * Carries a single card remaining amount as text rather than a number, so nothing here parses or
 * rounds it.
 */
namespace CashierNew.application.model.data
{
  public   class RechargeWalletRecord
    {
      private string cardRemainAmount;

      public string CardRemainAmount
      {
          get { return cardRemainAmount; }
          set { cardRemainAmount = value; }
      }
    }
}
