/*
 * Shows one deposited item's details on the left and its operation history list on the right.
 * Depending on the item's status, it also offers buttons to edit the item, cancel the deposit or
 * take it out after expiry. The constructor builds the list view and sets button visibility from
 * Status, then calls InitUI. InitUI fills the left panel with label pairs and thumbnails,
 * subscribes loadRecord to the adapter's static cancelCallback and requests the records.
 * loadRecord fetches the item by Id and puts its RecordList into the list source. Each action
 * closes the dialog from its callback.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.view.adapter;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 商品寄存详情弹窗
    /// </summary>
    public partial class SaveDetailDialog : BaseDialog
    {
        /// <summary>
        /// The item shown; its Id drives every server call and its fields fill the detail labels.
        /// </summary>
        private SaveItemData data;
        private MxListView<SaveRecordData> listView = new MxListView<SaveRecordData>();
        /// <summary>
        /// The collection the list view reads; loadRecord replaces its contents to refresh the
        /// rows.
        /// </summary>
        private ListSource<SaveRecordData> listSource;

        public SaveDetailDialog(SaveItemData data)
        {
            this.data = data;

            InitializeComponent();
            this.fl.BackColor = MxColor.Default.line_under;
            this.lbProduct.Font = MxFont.Default.font_12px_bold;
            this.lbRecord.Font = MxFont.Default.font_10px_bold;
            this.lbRecord.ForeColor = MxColor.Default.text_1;

            this.listView.setAdapter(new SaveDetailAdapter());
            this.listSource = new ListSource<SaveRecordData>();
            this.listView.setSource(this.listSource);
            this.listView.IsAddClickColor = false;
            this.listView.Dock = DockStyle.Fill;
            // Added in code to column 1, row 1 of the outer table: the 50% row between the record
            // heading and the button row.
            this.tableLayoutPanel1.Controls.Add(listView, 1, 1);
            this.listView.NoneString = "暂无记录";
            this.listView.NoneImg = Resources.pic_list_no_date;
            // Shows the empty placeholder until loadRecord delivers records.
            this.listView.noneData();

            this.btnEdit.initStyle(ButtonType.raduis32_fill);
            this.btnOperate.initStyle(ButtonType.raduis32_fill);
            this.btnEdit.Click += btn_click;
            this.btnOperate.Click += btn_click;

            // Status 1 shows edit and cancel unless the item is a gift or already taken. Status 4
            // shows only the expired-take button, and 2 and 3 hide the button row. Any other value
            // keeps the designer defaults: both buttons visible, with cancel text.
            switch (data.Status)
            {
                case 1:
                    if (data.IsGift == 1 || data.IsTake == 1)
                    {
                        this.tpOperate.Visible = false;
                        this.btnEdit.Visible = false;
                        this.btnOperate.Visible = false;
                    }
                    else
                    {
                        this.tpOperate.Visible = true;
                        this.btnOperate.Text = "取消寄存";
                        this.btnEdit.Visible = true;
                        this.btnOperate.Visible = true;
                    }
                    break;
                case 3://已取
                    this.tpOperate.Visible = false;
                    this.btnEdit.Visible = false;
                    this.btnOperate.Visible = false;
                    break;
                case 4://已过期
                    this.tpOperate.Visible = true;
                    this.btnEdit.Visible = false;
                    this.btnOperate.Visible = true;
                    this.btnOperate.Text = "过期提取";
                    break;
                case 2://自动过期
                    this.tpOperate.Visible = false;
                    this.btnEdit.Visible = false;
                    this.btnOperate.Visible = false;
                    break;
            }
            // Called last, so data and the list view are in place before labels and records load.
            InitUI();
        }

        protected override void InitUI()
        {
            base.InitUI();
            this.lbProduct.Text = this.data.ProductName;
            // The first pair uses quantity and unit concatenated as its title and the status text
            // as its value, both drawn bold through isSp.
            addText(this.data.ProductNum + this.data.Unit, this.data.StatusText, true);
            addText("分类：", this.data.ProductCategoryName);
            addText("仓库：", this.data.Warehouse);
            addText("门店：", this.data.ShopName);
            addText("包厢号：", this.data.BoxName);
            addText("会员：", this.data.MemberNickname);
            addText("手机号码：", this.data.Cellphone);
            addText("寄存时间：", this.data.DepositTime);
            addText("过期时间：", this.data.ExpiredTime);
            addText("备注：", this.data.Remark);
            addText("操作员：", this.data.MerchantUserName);

            // Each image becomes an 80x75 thumbnail that opens ImageDialog on click. An empty path
            // loads nothing, but the thumbnail is still added and clickable. Each thumbnail is
            // disposed when the form closes.
            foreach (ImageData imgData in this.data.ImgList)
            {
                DeletePictureBox img = new DeletePictureBox();
                img.CloseVisible = false;
                img.Size = new Size(80, 75);
                img.Margin = new Padding(3, 3, 5, 3);
                if (!String.IsNullOrEmpty(imgData.ImagePath))
                {
                    img.LoadAsync(imgData.ImagePath);
                }
                img.Click += (object o, EventArgs sender) =>
                {
                    new ImageDialog(imgData.ImagePath).Show();
                };
                fl.Controls.Add(img);

                this.FormClosed += (object o, FormClosedEventArgs sender) => {
                    img.Dispose();
                };
            }
            // Recalculates the scroll range once all labels and thumbnails are in the panel.
            fl.refreshScroll();

            // cancelCallback is static, so the handler is removed on FormClosed; otherwise it
            // would keep firing for a closed dialog.
            SaveDetailAdapter.cancelCallback += loadRecord;
            this.FormClosed += (object o, FormClosedEventArgs sender) => {
                SaveDetailAdapter.cancelCallback -= loadRecord;
            };
            loadRecord();
        }

        private void loadRecord()
        {
            // Only the fetched RecordList is used. The dialog's own Unit is put in the adapter's
            // static field before the rows are set, so they render with it.
            HttpAction.orderProductDetail(this.data.Id, (SaveItemData result) =>
            {
                SaveDetailAdapter.unit = this.data.Unit;
                this.listSource.setDataList(result.RecordList);
                addPressEvent(Controls);
            });

            // Also runs inside the callback after the refill, so it reaches the controls present
            // at both times.
            addPressEvent(Controls);
        }

        /// <summary>
        /// Adds a title label and a value label to the flow panel. The value's width is fixed at
        /// the panel width minus the 75-pixel title minus 30 (e.g. 253 - 75 - 30 = 148). With
        /// AutoSize and a maximum height of 0, long values wrap onto more lines but never drop
        /// below 25 pixels tall.
        /// </summary>
        private void addText(String title,String value,bool isSp=false)
        {
            Label lbTitle = new Label();
            lbTitle.Text = title;
            lbTitle.Font = MxFont.Default.font_10px;
            lbTitle.ForeColor = MxColor.Default.text_2;
            lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            lbTitle.Margin = new Padding(0);
            lbTitle.Size = new Size(75, 25);
            fl.Controls.Add(lbTitle);

            Label lbValue = new Label();
            lbValue.Text = value;
            lbValue.Margin = new Padding(0);
            lbValue.Font = MxFont.Default.font_10px;
            lbValue.ForeColor = MxColor.Default.text_1;
            lbValue.TextAlign = ContentAlignment.MiddleRight;
            lbValue.MinimumSize = new Size(fl.Width - lbTitle.Width - 30, 25);
            lbValue.MaximumSize = new Size(fl.Width - lbTitle.Width - 30, 0);
            lbValue.AutoSize = true;
            fl.Controls.Add(lbValue);

            // Bolds both labels, adds a 10-pixel gap under the title and makes the value 30 pixels
            // tall.
            if (isSp)
            {
                lbTitle.Font = MxFont.Default.font_10px_bold;
                lbTitle.ForeColor = MxColor.Default.text_1;
                lbTitle.Margin = new Padding(0, 0, 0, 10);

                lbValue.Size = new Size(fl.Width - lbTitle.Width - 30, 30);
                lbValue.Font = MxFont.Default.font_10px_bold;
            }
        }

        /// <summary>
        /// Shared by both buttons, which are told apart by sender.
        /// </summary>
        private void btn_click(object sender, EventArgs e)
        {
            if (sender == this.btnEdit)
            {
                // The edit dialog opens from FormClosed so it appears only after this one has
                // closed; nothing happens when permission is refused.
                HttpAction.verifyUserPermission("deposit_order_product_edit", (bool isPass) =>
                {
                    if (isPass)
                    {
                        this.FormClosed += (object o, FormClosedEventArgs arg) => {
                            new AddSaveProductDialog(this.data).Show();
                        };

                        Close();
                    }
                },null);

            }
            else if (sender == this.btnOperate)
            {
                switch (this.data.Status)
                {
                    case 1://是否取消
                        // Here cancel is skipped only when the item is both a gift and taken.
                        if (data.IsGift == 1 && data.IsTake == 1)
                            break;
                        DialogManage.getInstance().showConfirmDialog("是否确定取消寄存？", (bool isOk) =>
                        {
                            if (isOk)
                            {
                                HttpAction.getInstance().cancelSaveItem(data.Id, () =>
                                {
                                    // The dialog closes only from the completion callback, after
                                    // the user has confirmed.
                                    Close();
                                }, "", false);
                            }
                        },false);
                        break;
                    case 4://过期取
                        DialogManage.getInstance().showConfirmDialog("是否确定过期提取？", (bool isOk) =>
                        {
                            if (isOk)
                            {

                                HttpAction.getInstance().orderExpireTakeAll(data.Id, () =>
                                {
                                    Close();
                                }, "", false);
                            }
                        }, false);
                        break;
                }
            }
        }
    }
}
