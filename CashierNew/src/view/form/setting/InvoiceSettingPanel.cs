/*
 * Edits the self-service invoice settings held in CashierPool.invoiceSettingData. initData fills
 * the fields from that cached object and asks the server for the category list. fillCategory
 * parses that list into InvoiceProduct items and selects the saved one. getData builds the
 * outgoing settings from a clone of the cached object plus the field values. The preview shows
 * that result without saving, and saveData checks that a category is chosen before sending it.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.form.setting
{
    /// <summary>
    /// 发票设置：自助开票二维码小票的内容和开票类目，经 /api/Invoice/updateInvoice 保存；类目来自
    /// /api/Invoice/invoiceCategoryList。预览用 InvoicePreviewDialog。
    /// </summary>
    public class InvoiceSettingPanel : FieldSettingPanel
    {
        private CheckBox cbOpen;
        private ComboBox cbCategory;
        private TextBox etTaxRate;
        private NumericUpDown nudTimeOut;
        private TextBox etTelephone;
        private TextBox etTitle;
        private TextBox etMiddle;
        private TextBox etFooter;
        private TextBox etRemark;

        public InvoiceSettingPanel()
        {
            addTitle("自助开票");
            cbOpen = addCheck("开启自助开票（小票打印开票二维码）");
            cbCategory = addCombo("开票类目：");
            etTaxRate = addText("税率：", 120);
            nudTimeOut = addNumber("二维码有效期(天)：", 1, 365);
            etTelephone = addText("商家电话：");
            etTitle = addText("小票标题：");
            etMiddle = addText("中部文字：", 360);
            etFooter = addText("底部文字：", 360);
            etRemark = addText("备注：", 360);
            addFlow(null, newButton("预览", btnPreview_Click));
        }

        public override void initData()
        {
            base.initData();
            // Without a cached object, an empty one gives the fields its defaults.
            InvoiceSettingData data = CashierPool.invoiceSettingData ?? new InvoiceSettingData();
            cbOpen.Checked = data.Status == 1;
            etTaxRate.Text = data.TaxRate;
            setNumber(nudTimeOut, data.QrcodeTimeOut);
            etTelephone.Text = data.Telephone;
            etTitle.Text = data.ReceiptTitle;
            etMiddle.Text = data.ReceiptMiddleText;
            etFooter.Text = data.ReceiptFooterText;
            etRemark.Text = data.Remark;
            // Cleared now so old categories are not offered while the request is outstanding;
            // fillCategory clears again when the answer arrives.
            cbCategory.Items.Clear();
            HttpAction.getInvoiceCategoryList(delegate (string json)
            {
                fillCategory(json, data);
            });
        }

        /// <summary>
        /// The answer is {list:[{id, serviceName}]} or the bare list.
        /// </summary>
        private void fillCategory(string json, InvoiceSettingData data)
        {
            JToken token = JToken.Parse(json);
            // A top-level object without a "list" array yields null and leaves the combo empty.
            JArray list = token is JArray ? (JArray)token : token["list"] as JArray;
            cbCategory.Items.Clear();
            if (list == null)
            {
                return;
            }
            // The saved category is the Id of the first ProductList entry. For example, a saved
            // list holding Id 7 selects the item with id 7. With no entries selectId is 0, and the
            // item whose name equals ProductName is selected instead.
            long selectId = data.ProductList != null && data.ProductList.Count > 0 ? data.ProductList[0].Id : 0;
            foreach (JToken each in list)
            {
                InvoiceProduct product = new InvoiceProduct();
                product.Id = each.Value<long>("id");
                // serviceName is used when present, otherwise productName.
                product.ProductName = each.Value<string>("serviceName") ?? each.Value<string>("productName");
                cbCategory.Items.Add(product);
                if (product.Id == selectId || (selectId == 0 && product.ProductName == data.ProductName))
                {
                    cbCategory.SelectedItem = product;
                }
            }
        }

        private InvoiceSettingData getData()
        {
            // Starts from Clone() of the cached object, so fields that have no control here are
            // carried into the result.
            InvoiceSettingData data = CashierPool.invoiceSettingData == null ? new InvoiceSettingData() : CashierPool.invoiceSettingData.Clone();
            data.Status = cbOpen.Checked ? 1 : 0;
            InvoiceProduct product = cbCategory.SelectedItem as InvoiceProduct;
            // With no category chosen, ProductName and ProductList keep the values from the clone.
            if (product != null)
            {
                data.ProductName = product.ProductName;
                data.ProductList = new List<InvoiceProduct>() { product };
            }
            data.TaxRate = etTaxRate.Text.Trim();
            data.QrcodeTimeOut = (int)nudTimeOut.Value;
            data.Telephone = etTelephone.Text.Trim();
            data.ReceiptTitle = etTitle.Text.Trim();
            data.ReceiptMiddleText = etMiddle.Text.Trim();
            data.ReceiptFooterText = etFooter.Text.Trim();
            data.Remark = etRemark.Text.Trim();
            return data;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            InvoiceSettingData data = getData();
            if (string.IsNullOrEmpty(data.WorkTime))
            {
                // The preview fills a missing WorkTime with today's date as year-month-day; this
                // value is not saved.
                data.WorkTime = DateTime.Now.ToString("yyyy-MM-dd");
            }
            new InvoicePreviewDialog(data).Show();
        }

        public override void saveData()
        {
            base.saveData();
            InvoiceSettingData data = getData();
            // An enabled invoice must have a category; a disabled one may be saved without one.
            if (data.Status == 1 && string.IsNullOrEmpty(data.ProductName))
            {
                DialogManage.getInstance().showToast("请选择开票类目");
                return;
            }
            // Nothing local is updated and no toast is shown here; the outcome is left to
            // updateInvoiceInfo.
            HttpAction.updateInvoiceInfo(data);
        }
    }
}
