/*
 * Dialog for creating a new deposit record, or for editing one when a SaveItemData is passed to
 * the constructor. Construction styles the inputs and calls init, which loads the warehouse list,
 * chooses the mode and, in edit mode, builds the single product row and the existing images. Each
 * product row is tracked by an InputData in inputDatas, and each picture by an ImageData in
 * imageList. On confirm, both lists are validated and sent either to saveItemAdd or to
 * updateSaveProduct. Category data fetched once in add mode is cached in catelist and reused by
 * every row added later.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using CommonLib.utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    public class AddSaveProductDialog : BaseDialog
    {
        /// <summary>
        /// Category list shared by all product rows. It is filled asynchronously by init in add
        /// mode, or by the first addProduct call if that request has not yet answered.
        /// </summary>
        List<SaveCategoryData> catelist;
        List<WarehouseData> warehouseList;                          // 仓库列表
        /// <summary>
        /// Holds both existing images (a URL plus the server Id) and newly picked ones (a base64
        /// data URI with no Id), and is submitted as-is in either mode.
        /// </summary>
        List<ImageData> imageList = new List<ImageData>();          // 图片列表
        List<ProductData> selectProductList = new List<ProductData>();
        /// <summary>
        /// One entry per product row. It is read by btnConfirm_Click and is capped at 10 rows by
        /// addProduct in add mode.
        /// </summary>
        List<InputData> inputDatas = new List<InputData>();         // 寄存物品列表
        Boolean isNeedBox;                                          // 需要填写包厢号
        /// <summary>
        /// Null in add mode. Every branch that differs between adding and editing checks this
        /// field.
        /// </summary>
        SaveItemData saveData;                                      // 寄存信息，修改时有值

        private System.ComponentModel.IContainer components;
        private ScrollPanel scrollPanel1;
        private TableLayoutScrollPanel tp;
        private Label label10;
        private Label label9;
        private Label label3;
        private Label label2;
        private Label label1;
        private Panel panel1;
        private EditText etBoxNum;
        private Label label6;
        private EditText etPhone;
        private Label label8;
        private FlowLayoutPanel flProduct;
        private EditText etRemark;
        private Label label5;
        private Panel panel3;
        private ImgButton btnAdd;
        private Label label4;
        private FlowLayoutPanel flImg;
        private Panel panel4;
        private MxDatePicker dpExpireDate;
        private Label label14;
        private MxCombobox cbWarehouse;
        private ImgButton btnAddImg;
        private MxButton btnConfirm;
        private Label label7;

        /// <summary>
        /// Omitting saveData opens the dialog in add mode. The warehouse combobox is owner-drawn,
        /// so its DrawItem handler must cast each item to WarehouseData and paint the Warehouse
        /// text itself; an index below 0 (nothing to draw) is skipped.
        /// </summary>
        public AddSaveProductDialog(SaveItemData saveData = null)
        {
            InitializeComponent();
            this.saveData = saveData;
            btnConfirm.initStyle(ButtonType.raduis32_fill);
            new UiParams<EditText>()
                .Add(etPhone)
                .Add(etBoxNum)
                .Add(etRemark)
                .updateUI(et => {
                    et.Font = MxFont.Default.font_10px;     // 字体
                    et.centerToVertical(5, 5);              // 文字垂直居中
                });
            etRemark.Padding = new Padding(5);
            etRemark.TextBox.Multiline = true;
            etRemark.TextBox.IsCenterToVertical = false;
            btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAdd.BackColor = MxColor.Default.them_4;
            cbWarehouse.DrawItem += (s, e) => {
                if (e.Index < 0) { return; }
                e.DrawBackground();
                e.DrawFocusRectangle();
                WarehouseData data = (WarehouseData)cbWarehouse.Items[e.Index];
                e.Graphics.DrawString(data.Warehouse, e.Font, new System.Drawing.SolidBrush(e.ForeColor), e.Bounds.X, e.Bounds.Y);
            };
            init();

            // Registered after init so that the controls created for the edit-mode row are
            // included in the key handling.
            addPressEvent(Controls);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void init()
        {
            // IsInBoxName == 1 makes the box number mandatory, which is shown by the red asterisk
            // label7 and enforced in btnConfirm_Click.
            DepositInfo Deposit = CashierPool.loginResult.DepositInfo;
            isNeedBox = Deposit.IsInBoxName == 1;
            label7.Visible = isNeedBox;
            
            // The warehouse list arrives asynchronously. In edit mode the entry whose Id equals
            // saveData.WarehouseId is selected; if none matches, nothing is selected and confirm
            // will refuse with the warehouse toast. In add mode the first entry is selected when
            // the list is non-empty.
            HttpAction.querySaveWarehouseList(result => {
                warehouseList = result.Warehouse;
                cbWarehouse.Items.AddRange(warehouseList.ToArray());
                if (saveData != null)
                {
                    foreach (WarehouseData data in warehouseList)
                    {
                        if(data.Id == saveData.WarehouseId)
                        {
                            cbWarehouse.SelectedIndex = warehouseList.IndexOf(data);
                            break;
                        }
                    }
                }
                else if (warehouseList.Count > 0)
                {
                    cbWarehouse.SelectedIndex = 0;
                }
            });

            
            if (saveData == null) {
                Text = "新增寄存";
                // The default expiry is the last second of the day DefaultDepositDay days from
                // today. For example, with DefaultDepositDay = 3 on day D, midnight of D plus 4
                // days minus 1 second gives D+3 23:59:59.
                dpExpireDate.Value = (DateTime.Now.Date.AddDays(1+Deposit.DefaultDepositDay)).AddSeconds(-1);
                // Prefetches categories so rows added later can fill their combobox without
                // another request. No product row exists in add mode until btnAdd is clicked.
                HttpAction.querySaveCategoryList(result => {
                    catelist = result.Catelist;
                });
            }
            else {
                Text = "修改寄存";
                etPhone.Text = saveData.Cellphone;
                etBoxNum.Text = saveData.BoxName;
                etRemark.Text = saveData.Remark;
                // Edit mode works on exactly one product row, built by the addProduct call below,
                // so adding rows is disabled.
                btnAdd.Enabled = false;
                dpExpireDate.Value = DateTimeUtil.string2DateTime(saveData.ExpiredTime, "yyyy-MM-dd HH:mm:ss");
                addProduct();
            }
        }
        /// <summary>
        /// 新增按钮事件
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Checks run in this order and stop at the first failure: phone, expiry later than
            // now, warehouse selected, at least one row, box number when required, then each row's
            // product and count.
            if (!RegularUtil.isMobileNum(etPhone.Text))
            {
                DialogManage.getInstance().showToast("请输入正确的手机号码", 2);
                etPhone.Focus();
                return;
            }
            if(dpExpireDate.Value.CompareTo(DateTime.Now) < 0)
            {
                DialogManage.getInstance().showToast("到期时间必须晚于当前时间", 2);
                return;
            }
            if (cbWarehouse.SelectedItem == null)
            {
                DialogManage.getInstance().showToast("请选择寄存仓库", 2);
                cbWarehouse.Focus();
                return;
            }
            if(inputDatas.Count <= 0)
            {
                DialogManage.getInstance().showToast("请添加寄存物品", 2);
                return;
            }
            if(isNeedBox && string.IsNullOrEmpty(etBoxNum.Text))
            {
                DialogManage.getInstance().showToast("请输入包厢号", 2);
                etBoxNum.Focus();
                return;
            }
            List<ProductData> list = new List<ProductData>();
            foreach(InputData data in inputDatas)
            {
                ProductData productData = (ProductData)data.cbProduct.SelectedItem;
                if(productData == null)
                {
                    DialogManage.getInstance().showToast("请选择寄存物品", 2);
                    return;
                }
                // An empty count reads as 0. A non-empty count is parsed with int.Parse; the field
                // takes numbers only and at most 3 characters.
                int count = string.IsNullOrEmpty(data.etCount.Text) ? 0 : int.Parse(data.etCount.Text);
                // Zero or negative counts are rejected only in add mode. In edit mode a zero count
                // passes through to the update call.
                if (count <= 0 && saveData == null)
                {
                    DialogManage.getInstance().showToast("寄存物品数量不正确，请检查", 2);
                    data.etCount.Focus();
                    return;
                }
                // Writes ProductId and Num onto the ProductData object held by the combobox
                // itself, so the same instance is what gets added to the submitted list.
                productData.ProductId = productData.Id;
                productData.Num = count;
                list.Add(productData);
            }

            /**
             * 提交信息
             */
            WarehouseData warehouseData = (WarehouseData)cbWarehouse.SelectedItem;
            if (saveData == null)
            {
                HttpAction.getInstance().saveItemAdd(etPhone.Text, warehouseData.Id, dpExpireDate.Text, etRemark.Text, etBoxNum.Text, list, imageList, (result) => {
                    // Subscribing before Close means the result dialog opens only after this
                    // dialog has closed.
                    FormClosed += (o, arg) => {
                        new SaveResultDialog(result).Show();
                    };
                    Close();
                });
            }
            else
            {
                // The update sends only the first row's count, because edit mode has exactly one
                // row and its product and category are fixed.
                HttpAction.getInstance().updateSaveProduct(saveData.Id, warehouseData.Id, etPhone.Text, string.IsNullOrEmpty(inputDatas[0].etCount.Text) ? 0 : int.Parse(inputDatas[0].etCount.Text), dpExpireDate.Text, etRemark.Text, etBoxNum.Text, imageList, () => {
                    DialogManage.getInstance().showToast("修改成功", 2);
                    Close();

                }, "", false);
            }
        }
        /// <summary>
        /// 对话框键盘事件
        /// </summary>
        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            if (keycode == Keys.Return)
            {
                // Enter submits the form through the same path as clicking the confirm button.
                btnConfirm.PerformClick();
            }
        }

        /// <summary>
        /// 添加寄存物品
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            addProduct();
            // Runs addPressEvent again so that the row controls just created, which did not exist
            // at construction, are passed to it too.
            addPressEvent(Controls);
        }
        /// <summary>
        /// 添加寄存物品
        /// </summary>
        private void addProduct()
        {
            // The count check allows rows while 9 or fewer exist, so the tenth row is the last
            // accepted. Edit mode skips the check, but btnAdd is disabled there.
            if (inputDatas.Count > 9 && saveData == null)
            {
                DialogManage.getInstance().showToast("最多只能添加10个物品", 2);
                return;
            }
            InputData inputData = new InputData();
            inputDatas.Add(inputData);

            MxCombobox cbCategory = new MxCombobox(components);
            cbCategory.BackColor = System.Drawing.Color.White;
            cbCategory.Margin = new Padding(0);
            cbCategory.Size = new System.Drawing.Size(121, 27);
            cbCategory.DrawMode = DrawMode.OwnerDrawFixed;
            MxCombobox cbProduct = new MxCombobox(components);
            cbProduct.BackColor = System.Drawing.Color.White;
            cbProduct.Margin = new Padding(5, 0, 0, 5);
            cbProduct.Size = new System.Drawing.Size(121, 27);
            cbProduct.DrawMode = DrawMode.OwnerDrawFixed;

            inputData.cbProduct = cbProduct;
            EditText etCount = new EditText();
            etCount.InputType = EditText.InputTypeEnum.Number;
            etCount.Margin = new Padding(3,0,0,0);
            etCount.MaxLength = 3;
            etCount.Size = new System.Drawing.Size(50, 28);
            etCount.centerToVertical(3, 3);
            etCount.Font = MxFont.Default.font_10px;
            etCount.TextAlign = HorizontalAlignment.Center;

            inputData.etCount = etCount;
            Label lbUnit = new Label();
            lbUnit.Size = new System.Drawing.Size(31, 27);
            lbUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ImgButton btnDelete = new ImgButton();
            btnDelete.Margin = new Padding(0);
            btnDelete.Selectable = true;
            btnDelete.Size = new System.Drawing.Size(33, 28);
            btnDelete.TabImage = Resources.delt_gray_icon;
            btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // Each row adds five controls in a fixed order to the flow panel: category, product,
            // count, unit, delete. The delete handler removes the same five.
            flProduct.Controls.Add(cbCategory);
            flProduct.Controls.Add(cbProduct);
            flProduct.Controls.Add(etCount);
            flProduct.Controls.Add(lbUnit);
            flProduct.Controls.Add(btnDelete);

            cbCategory.DrawItem += delegate(object s, DrawItemEventArgs e) {
                if (e.Index < 0) { return; }
                e.DrawBackground();
                e.DrawFocusRectangle();
                SaveCategoryData data = (SaveCategoryData)cbCategory.Items[e.Index];
                e.Graphics.DrawString(data.CategoryName, e.Font, new System.Drawing.SolidBrush(e.ForeColor), e.Bounds.X, e.Bounds.Y);
            };
            // The unit label is cleared before the index check, so it stays empty when nothing is
            // selected. It is then set to the Unit of the item being drawn.
            cbProduct.DrawItem += delegate (object s, DrawItemEventArgs e) {
                lbUnit.Text = "";
                if (e.Index < 0) { return; }
                e.DrawBackground();
                e.DrawFocusRectangle();
                ProductData data = (ProductData)cbProduct.Items[e.Index];
                e.Graphics.DrawString(string.Format("{0}({1})", data.ProductName, data.Specs), e.Font, new System.Drawing.SolidBrush(e.ForeColor), e.Bounds.X, e.Bounds.Y);
                lbUnit.Text = data.Unit;
            };

            if (saveData == null)
            {
                // 删除物品
                btnDelete.Click += (o, sender) => {
                    // The Contains check makes a second click on an already removed row do
                    // nothing.
                    if (inputDatas.Contains(inputData))
                    {
                        inputDatas.Remove(inputData);
                        flProduct.Controls.Remove(cbCategory);
                        flProduct.Controls.Remove(cbProduct);
                        flProduct.Controls.Remove(etCount);
                        flProduct.Controls.Remove(lbUnit);
                        flProduct.Controls.Remove(btnDelete);
                    }
                };

                // 类目改变查询物品
                cbCategory.SelectedIndexChanged += (o, sender) => {
                    // Changing the category replaces the product choices with that category's
                    // products and selects the first one. An empty result leaves the product
                    // combobox with no selection, which confirm rejects.
                    HttpAction.querySaveProductList(((SaveCategoryData)cbCategory.SelectedItem).Id, result =>
                    {
                        cbProduct.Items.Clear();
                        cbProduct.Items.AddRange(result.ProductList.ToArray());
                        if (result.ProductList.Count > 0)
                        {
                            cbProduct.SelectedIndex = 0;
                        }
                    });

                };

                // catelist is still null if init's request has not answered yet; in that case this
                // row loads the list itself and stores it for later rows.
                if (catelist == null)
                {
                    HttpAction.querySaveCategoryList(result =>
                    {
                        catelist = result.Catelist;
                        cbCategory.Items.AddRange(catelist.ToArray());
                        if (cbCategory.Items.Count > 0)
                        {
                            cbCategory.SelectedIndex = 0;
                        }
                    });
                }
                else
                {
                    cbCategory.Items.AddRange(catelist.ToArray());
                    if (cbCategory.Items.Count > 0)
                    {
                        cbCategory.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                // Edit mode builds placeholder category and product objects from saveData, only so
                // the two disabled comboboxes can display the stored names, specs and unit.
                SaveCategoryData category = new SaveCategoryData();
                category.CategoryName = saveData.ProductCategoryName;
                ProductData product = new ProductData();
                product.ProductName = saveData.ProductName;
                product.Specs = saveData.Specs;
                product.Unit = saveData.Unit;
                cbCategory.Items.Add(category);
                cbProduct.Items.Add(product);
                cbCategory.SelectedIndex = 0;
                cbProduct.SelectedIndex = 0;
                cbCategory.Enabled = false;
                cbProduct.Enabled = false;
                btnDelete.Enabled = false;
                etCount.Text = saveData.ProductNum.ToString();

                // Existing images keep their server Id, with the URL stored in ImgTmp. Clicking a
                // thumbnail removes it from both the panel and imageList, so it is left out of the
                // update.
                foreach (ImageData data in saveData.ImgList)
                {
                    string url = data.ImagePath;
                    DeletePictureBox img = new DeletePictureBox();
                    img.Size = new System.Drawing.Size(75, 75);
                    img.Margin = new Padding(3, 3, 5, 3);
                    if (!string.IsNullOrEmpty(url))
                    {
                        img.LoadAsync(url);
                    }
                    flImg.Controls.Add(img);
                    ImageData imageData = new ImageData();
                    imageData.ImgTmp = url;
                    imageData.Id = data.Id;
                    imageList.Add(imageData);
                    // 删除图片
                    img.Click += (o, arg) => {
                        if (imageList.Contains(imageData))
                        {
                            flImg.Controls.Remove(img);
                            imageList.Remove(imageData);
                        }
                    };
                    // 关闭窗口时清除图片
                    FormClosed += (o, sender) => {
                        img.Dispose();
                    };
                }
            }
        }
        /// <summary>
        /// 添加图片
        /// </summary>
        private void btnAddImg_Click(object sender, EventArgs e)
        {
            // With 10 images already present, picking another is refused.
            if (imageList.Count > 9) {
                DialogManage.getInstance().showToast("最多只能添加10张图片", 2);
                return;
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "请选择图片";
            openFileDialog.Filter = "图片|*.png;*.jpg;";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                String filePath = openFileDialog.FileName;
                String base64 = Base64Util.ImgToBase64String(filePath);
                // Builds a data URI from the file. A name ending in .JPG in any letter case is
                // labelled jpeg; anything else the filter allows is labelled png.
                base64 = string.Format("data:image/{0};base64,{1}", filePath.ToUpper().EndsWith(".JPG") ? "jpeg" : "png", base64);
                DeletePictureBox img = new DeletePictureBox();
                img.Size = new System.Drawing.Size(75, 75);
                img.Margin = new Padding(3, 3, 5, 3);
                // Image.FromFile only supplies the preview; the submitted image is the base64
                // string stored in ImgTmp.
                img.Image = System.Drawing.Image.FromFile(openFileDialog.FileName);
                flImg.Controls.Add(img);
                ImageData imageData = new ImageData();
                imageData.ImgTmp = base64;
                imageList.Add(imageData);
                // 删除图片
                img.Click += (o, arg) => {
                    if (imageList.Contains(imageData))
                    {
                        flImg.Controls.Remove(img);
                        imageList.Remove(imageData);
                    }
                };
                addPressEvent(Controls);
                // 关闭窗口时清除图片
                FormClosed += (o, arg) => {
                    img.Dispose();
                };
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout table uses three columns: a red asterisk for required fields, the field
        /// label, and the input. It has six rows: phone and box number, warehouse and expiry, the
        /// add-row button, the product rows spanning all three columns, the remark, and the images.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.scrollPanel1 = new ScrollPanel();
            this.tp = new TableLayoutScrollPanel();
            this.label4 = new Label();
            this.etRemark = new EditText();
            this.label5 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.label7 = new Label();
            this.etBoxNum = new EditText();
            this.label6 = new Label();
            this.etPhone = new EditText();
            this.label8 = new Label();
            this.flProduct = new FlowLayoutPanel();
            this.panel4 = new Panel();
            this.dpExpireDate = new MxDatePicker();
            this.label14 = new Label();
            this.cbWarehouse = new MxCombobox(this.components);
            this.btnAdd = new ImgButton();
            this.flImg = new FlowLayoutPanel();
            this.btnAddImg = new ImgButton();
            this.panel3 = new Panel();
            this.btnConfirm = new MxButton();
            this.scrollPanel1.SuspendLayout();
            this.tp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flImg.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollPanel1
            // 
            this.scrollPanel1.AutoScroll = true;
            this.scrollPanel1.Controls.Add(this.tp);
            this.scrollPanel1.Dock = DockStyle.Top;
            this.scrollPanel1.Location = new System.Drawing.Point(14, 44);
            this.scrollPanel1.Margin = new Padding(3, 3, 3, 35);
            this.scrollPanel1.Name = "scrollPanel1";
            this.scrollPanel1.Size = new System.Drawing.Size(472, 337);
            this.scrollPanel1.TabIndex = 13;
            // 
            // tp
            // 
            this.tp.AutoScroll = true;
            this.tp.AutoSize = true;
            this.tp.ColumnCount = 3;
            this.tp.ColumnStyles.Add(new ColumnStyle());
            this.tp.ColumnStyles.Add(new ColumnStyle());
            this.tp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tp.Controls.Add(this.label4, 1, 5);
            this.tp.Controls.Add(this.etRemark, 2, 4);
            this.tp.Controls.Add(this.label5, 1, 4);
            this.tp.Controls.Add(this.label10, 0, 2);
            this.tp.Controls.Add(this.label9, 0, 1);
            this.tp.Controls.Add(this.label3, 1, 2);
            this.tp.Controls.Add(this.label2, 1, 1);
            this.tp.Controls.Add(this.label1, 1, 0);
            this.tp.Controls.Add(this.panel1, 2, 0);
            this.tp.Controls.Add(this.label8, 0, 0);
            this.tp.Controls.Add(this.flProduct, 0, 3);
            this.tp.Controls.Add(this.panel4, 2, 1);
            this.tp.Controls.Add(this.btnAdd, 2, 2);
            this.tp.Controls.Add(this.flImg, 2, 5);
            this.tp.Dock = DockStyle.Top;
            this.tp.Location = new System.Drawing.Point(0, 0);
            this.tp.Margin = new Padding(0);
            this.tp.Name = "tp";
            this.tp.RowCount = 6;
            this.tp.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tp.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tp.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tp.RowStyles.Add(new RowStyle());
            this.tp.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tp.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tp.Size = new System.Drawing.Size(472, 293);
            this.tp.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(14, 202);
            this.label4.Name = "label4";
            this.label4.Padding = new Padding(0, 13, 0, 0);
            this.label4.Size = new System.Drawing.Size(65, 91);
            this.label4.TabIndex = 102;
            this.label4.Text = "物品图片：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // etRemark
            // 
            this.etRemark.Data = null;
            this.etRemark.Dock = DockStyle.Fill;
            this.etRemark.GotFocus = null;
            this.etRemark.HintText = "请输入备注";
            this.etRemark.InputType = EditText.InputTypeEnum.Normal;
            this.etRemark.IsDrawBorder = true;
            this.etRemark.IsFocusSelect = false;
            this.etRemark.IsReport = false;
            this.etRemark.Location = new System.Drawing.Point(82, 125);
            this.etRemark.Margin = new Padding(0, 3, 0, 3);
            this.etRemark.MaxLength = 50;
            this.etRemark.Name = "etRemark";
            this.etRemark.Padding = new Padding(3);
            this.etRemark.Size = new System.Drawing.Size(390, 74);
            this.etRemark.TabIndex = 4;
            this.etRemark.TextAlign = HorizontalAlignment.Left;
            this.etRemark.TextChangeListener = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(14, 122);
            this.label5.Name = "label5";
            this.label5.Padding = new Padding(0, 5, 0, 0);
            this.label5.Size = new System.Drawing.Size(65, 80);
            this.label5.TabIndex = 21;
            this.label5.Text = "备    注：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Dock = DockStyle.Fill;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(0, 78);
            this.label10.Margin = new Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 39);
            this.label10.TabIndex = 17;
            this.label10.Text = "*";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Dock = DockStyle.Fill;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(0, 39);
            this.label9.Margin = new Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 39);
            this.label9.TabIndex = 16;
            this.label9.Text = "*";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(14, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 39);
            this.label3.TabIndex = 2;
            this.label3.Text = "寄存物品：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(14, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 39);
            this.label2.TabIndex = 1;
            this.label2.Text = "仓    库：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(14, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 39);
            this.label1.TabIndex = 0;
            this.label1.Text = "手机号码：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.etBoxNum);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.etPhone);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(82, 0);
            this.panel1.Margin = new Padding(0, 0, 0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 3, 0, 3);
            this.panel1.Size = new System.Drawing.Size(390, 36);
            this.panel1.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(150, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "*";
            // 
            // etBoxNum
            // 
            this.etBoxNum.Data = null;
            this.etBoxNum.Dock = DockStyle.Fill;
            this.etBoxNum.GotFocus = null;
            this.etBoxNum.HintText = "请输入包厢号";
            this.etBoxNum.InputType = EditText.InputTypeEnum.Normal;
            this.etBoxNum.IsDrawBorder = true;
            this.etBoxNum.IsFocusSelect = false;
            this.etBoxNum.IsReport = false;
            this.etBoxNum.Location = new System.Drawing.Point(222, 3);
            this.etBoxNum.Margin = new Padding(0);
            this.etBoxNum.MaxLength = 15;
            this.etBoxNum.Name = "etBoxNum";
            this.etBoxNum.Padding = new Padding(3);
            this.etBoxNum.Size = new System.Drawing.Size(168, 30);
            this.etBoxNum.TabIndex = 1;
            this.etBoxNum.TextAlign = HorizontalAlignment.Left;
            this.etBoxNum.TextChangeListener = null;
            // 
            // label6
            // 
            this.label6.Dock = DockStyle.Left;
            this.label6.Location = new System.Drawing.Point(150, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 30);
            this.label6.TabIndex = 2;
            this.label6.Text = "包厢号：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // etPhone
            // 
            this.etPhone.Data = null;
            this.etPhone.Dock = DockStyle.Left;
            this.etPhone.GotFocus = null;
            this.etPhone.HintText = "请输入手机号码";
            this.etPhone.InputType = EditText.InputTypeEnum.Number;
            this.etPhone.IsDrawBorder = true;
            this.etPhone.IsFocusSelect = false;
            this.etPhone.IsReport = false;
            this.etPhone.Location = new System.Drawing.Point(0, 3);
            this.etPhone.Margin = new Padding(0);
            this.etPhone.MaxLength = 15;
            this.etPhone.Name = "etPhone";
            this.etPhone.Padding = new Padding(3);
            this.etPhone.Size = new System.Drawing.Size(150, 30);
            this.etPhone.TabIndex = 0;
            this.etPhone.TextAlign = HorizontalAlignment.Left;
            this.etPhone.TextChangeListener = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Dock = DockStyle.Fill;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 39);
            this.label8.TabIndex = 15;
            this.label8.Text = "*";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flProduct
            // 
            this.flProduct.AutoSize = true;
            this.tp.SetColumnSpan(this.flProduct, 3);
            this.flProduct.Dock = DockStyle.Fill;
            this.flProduct.Location = new System.Drawing.Point(0, 117);
            this.flProduct.Margin = new Padding(0);
            this.flProduct.Name = "flProduct";
            this.flProduct.Padding = new Padding(80, 5, 0, 0);
            this.flProduct.Size = new System.Drawing.Size(472, 5);
            this.flProduct.TabIndex = 3;
            this.flProduct.TabStop = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dpExpireDate);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.cbWarehouse);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(82, 39);
            this.panel4.Margin = new Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new Padding(0, 5, 0, 5);
            this.panel4.Size = new System.Drawing.Size(390, 39);
            this.panel4.TabIndex = 1;
            // 
            // dpExpireDate
            // 
            this.dpExpireDate.AutoSize = true;
            this.dpExpireDate.Dock = DockStyle.Fill;
            this.dpExpireDate.Format = null;
            this.dpExpireDate.IsShowTimePanel = true;
            this.dpExpireDate.Location = new System.Drawing.Point(201, 5);
            this.dpExpireDate.Margin = new Padding(0);
            this.dpExpireDate.Name = "dpExpireDate";
            this.dpExpireDate.Padding = new Padding(1);
            this.dpExpireDate.Size = new System.Drawing.Size(189, 29);
            this.dpExpireDate.TabIndex = 3;
            this.dpExpireDate.Value = new DateTime(0L);
            // 
            // label14
            // 
            this.label14.Dock = DockStyle.Left;
            this.label14.Location = new System.Drawing.Point(129, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 29);
            this.label14.TabIndex = 2;
            this.label14.Text = "到期时间：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbWarehouse
            // 
            this.cbWarehouse.BackColor = System.Drawing.Color.White;
            this.cbWarehouse.Data = null;
            this.cbWarehouse.Dock = DockStyle.Left;
            this.cbWarehouse.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWarehouse.FlatStyle = FlatStyle.Flat;
            this.cbWarehouse.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.cbWarehouse.FormattingEnabled = true;
            this.cbWarehouse.Location = new System.Drawing.Point(0, 5);
            this.cbWarehouse.Margin = new Padding(0, 5, 0, 0);
            this.cbWarehouse.Name = "cbWarehouse";
            this.cbWarehouse.Size = new System.Drawing.Size(129, 26);
            this.cbWarehouse.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Data = null;
            this.btnAdd.Dock = DockStyle.Fill;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Image = Resources.add_card_icon;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAdd.IsShowBorder = false;
            this.btnAdd.Location = new System.Drawing.Point(85, 81);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new Padding(120, 0, 120, 0);
            this.btnAdd.Selectable = true;
            this.btnAdd.Size = new System.Drawing.Size(384, 33);
            this.btnAdd.TabImage = Resources.add_card_icon;
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添加寄存物品";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // flImg
            // 
            this.flImg.AutoSize = true;
            this.flImg.Controls.Add(this.btnAddImg);
            this.flImg.Dock = DockStyle.Fill;
            this.flImg.Location = new System.Drawing.Point(82, 202);
            this.flImg.Margin = new Padding(0);
            this.flImg.Name = "flImg";
            this.flImg.Padding = new Padding(5);
            this.flImg.Size = new System.Drawing.Size(390, 91);
            this.flImg.TabIndex = 5;
            // 
            // btnAddImg
            // 
            this.btnAddImg.BackColor = System.Drawing.Color.Transparent;
            this.btnAddImg.Data = null;
            this.btnAddImg.FlatAppearance.BorderSize = 0;
            this.btnAddImg.FlatStyle = FlatStyle.Flat;
            this.btnAddImg.Image = Resources.updown_gray_icon;
            this.btnAddImg.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAddImg.IsShowBorder = false;
            this.btnAddImg.Location = new System.Drawing.Point(8, 8);
            this.btnAddImg.Margin = new Padding(3, 3, 5, 3);
            this.btnAddImg.Name = "btnAddImg";
            this.btnAddImg.Selectable = true;
            this.btnAddImg.Size = new System.Drawing.Size(75, 75);
            this.btnAddImg.TabImage = Resources.updown_gray_icon;
            this.btnAddImg.TabIndex = 0;
            this.btnAddImg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAddImg.UseVisualStyleBackColor = false;
            this.btnAddImg.Click += new EventHandler(this.btnAddImg_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnConfirm);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(14, 381);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(472, 35);
            this.panel3.TabIndex = 14;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnConfirm.DownBack = null;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnConfirm.IsDrawGlass = false;
            this.btnConfirm.IsLimit = false;
            this.btnConfirm.Location = new System.Drawing.Point(184, 3);
            this.btnConfirm.MouseBack = null;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.NormlBack = null;
            this.btnConfirm.PressForeColor = System.Drawing.Color.Empty;
            this.btnConfirm.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnConfirm.Selectable = true;
            this.btnConfirm.Size = new System.Drawing.Size(120, 32);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Text = "确定(Enter)";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // AddSaveProductDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(500, 430);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.scrollPanel1);
            this.Name = "AddSaveProductDialog";
            this.Padding = new Padding(10);
            this.Text = "新增寄存";
            this.scrollPanel1.ResumeLayout(false);
            this.scrollPanel1.PerformLayout();
            this.tp.ResumeLayout(false);
            this.tp.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.flImg.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
