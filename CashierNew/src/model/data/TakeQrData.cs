/*
 * Holds one pickup code line: the code, a quantity, the product name and its unit.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// 取货码
    /// </summary>
   public class TakeQrData
    {
     
       private string code;

       public string Code
       {
           get { return code; }
           set { code = value; }
       }

       /// <summary>
       /// An int quantity that is 0 until set; the Unit text qualifies it when the line is shown.
       /// </summary>
       private int num;

       public int Num
       {
           get { return num; }
           set { num = value; }
       }

       private string product_name;

       public string Product_name
       {
           get { return product_name; }
           set { product_name = value; }
       }
       private string unit;

       public string Unit
       {
           get { return unit; }
           set { unit = value; }
       }
    }
   
}
