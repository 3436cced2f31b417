/*
 * Runs a settings panel for kitchen printing. The user switches the feature on or off, picks the
 * responsible employee, sees the configured printers, and fills in one printer entry to test-print
 * or add. initUI styles the controls and binds the list. It also wires the type-change handler,
 * which decides which inputs show and which grid cell holds the label options. initData must run
 * before the editor is used: it loads the port and driver lists, fills the employee combo, resets
 * the editor and asks the server for the setting. refreshCatePrinter copies
 * CashierPool.printCateSetting into the list, the switch and the employee combo. getPrinter
 * validates the editor for both test and add, and saveData sends the switch state and the chosen
 * employee.
 */
namespace CashierNew.application.view.form.setting
{
    using CashierNew.application.app.manage;
    using CashierNew.application.app.network;
    using CashierNew.application.app.print;
    using CashierNew.application.app.utils;
    using CashierNew.application.model;
    using CashierNew.application.model.data;
    using CashierNew.application.view.adapter;
    using CashierNew.application.view.dialog;
    using CashierNew.application.view.widget;
    using CashierNew.Properties;
    using CCWin.SkinControl;
    using CommonLib;
    using Device.print;
    using System;
    using System.Collections.Generic;
    using System.Drawing; using Font = System.Drawing.Font;
    using System.Windows.Forms;
    using System.ComponentModel;
    /// <summary>
    /// Settings panel for kitchen printing: the on/off switch, the responsible employee, the
    /// printer list, and an editor for adding and test-printing one printer of the chosen type.
    /// </summary>
    public class PrintCateSettingPanel : BaseChildPanel
    {
        /// <summary>
        /// Shows one row per PrinterCateData through PrinterAdapter. initUI adds it to the table,
        /// not InitializeComponent, so the designer layout leaves row 7 empty.
        /// </summary>
        private MxListView<PrinterCateData> listView = new MxListView<PrinterCateData>();
        /// <summary>
        /// The three port and driver lists stay null until initData fills them; the type-change
        /// handler reads them.
        /// </summary>
        private List<string> comList;
        private List<string> lptList;
        private List<string> driveList;
        /// <summary>
        /// Holds the rows listView renders. refreshCatePrinter replaces its whole content with the
        /// server's device list, and nothing in this panel appends to it directly.
        /// </summary>
        private CashierNew.application.view.widget.ListSource<CashierNew.application.model.data.PrinterCateData> listSource;

        #region 控件
        /// <summary>
        /// Owns the combos, radio buttons and checkbox created with it in InitializeComponent.
        /// Dispose releases them through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tpCate;
        private Label lbRate;
        private Label lbPrinter;
        private MxCombobox cbPrinter;
        private MxCombobox cbRate;
        private EditText etIP;
        private Label lbType;
        private MxCombobox cbAccount;
        private Label lbPrinterName;
        private Label lbCate;
        private MxCombobox cbPrinterType;
        private Label lbAccount;
        private EditText etPrinterName;
        private Label lbIp;
        private FlowLayoutPanel flowLayoutPanel1;
        private MxRadioButton rbOpen;
        private MxRadioButton rbClose;
        private FlowLayoutPanel flowLayoutPanel2;
        private MxButton btnTest;
        private MxButton btnAdd;
        private TableLayoutPanel tpTitle;
        private SkinLine skinLine2;
        private SkinLine skinLine1;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label2;
        private FlowLayoutPanel flLabelSetting;
        private MxCheckBox cbIsLabel;
        private MxButton btnLabelSetting;
        private MxButton btnShopAllTemplate;
        #endregion
        /// <summary>
        /// InitializeComponent must run first, because initUI styles, fills and places controls
        /// that it creates.
        /// </summary>
        public PrintCateSettingPanel()
        {
            this.InitializeComponent();
            this.initUI();
        }
        /// <summary>
        /// Applies shared fonts, colours and button styles, fills the type and rate combos, and
        /// places the list. It also attaches the two handlers that drive the editor and the
        /// employee drop-down.
        /// </summary>
        protected override void initUI()
        {
            new UiParams<MxRadioButton>()
                .Add(rbOpen)
                .Add(rbClose)
                .updateUI((MxRadioButton rb) =>
                {
                    rb.Font = Properties.MxFont.Default.font_10px;
                    rb.ForeColor = MxColor.Default.text_1;
                });
            new UiParams<Label>()
                .Add(lbAccount)
                .Add(lbCate)
                .Add(lbIp)
                .Add(lbPrinter)
                .Add(lbPrinterName)
                .Add(lbRate)
                .Add(lbType)
                .updateUI((Label lb) =>
                {
                    lb.Font = Properties.MxFont.Default.font_10px;
                    lb.ForeColor = MxColor.Default.text_1;
                });
            new UiParams<EditText>()
                .Add(etIP)
                .Add(etPrinterName)
                .updateUI((EditText et) =>
                {
                    et.Font = Properties.MxFont.Default.font_10px;
                    et.centerToVertical();
                    et.ForeColor = MxColor.Default.text_1;
                });
            new UiParams<MxButton>()
                .Add(btnAdd)
                .Add(btnTest)
                .Add(btnLabelSetting)
                .Add(btnShopAllTemplate)
                .updateUI((MxButton btn) =>
                {
                    btn.initStyle(ButtonType.raduis32_fill);
                });
            new UiParams<SkinLine>()
                .Add(skinLine1)
                .Add(skinLine2)
                .updateUI((SkinLine line) =>
                {
                    line.LineColor = MxColor.Default.line_2px;
                });
            this.cbIsLabel.Font = Properties.MxFont.Default.font_10px;
            this.cbIsLabel.ForeColor = MxColor.Default.text_1;

            // The combo index is later cast to PrinterType and stored as data.Type, so the order
            // of PRINTER_TYPE must match the enum values.
            this.cbPrinterType.Items.AddRange(ApplicationConfig.PRINTER_TYPE);
            // The COM branch of the type handler looks for "9600" among these items.
            this.cbRate.Items.AddRange(ApplicationConfig.PRINTER_RATE);

            listView.setAdapter(new PrinterAdapter());
            listSource = new CashierNew.application.view.widget.ListSource<PrinterCateData>();
            listView.setSource(listSource);
            // Fill docking lets the list take the whole percent-sized cell it is placed in.
            listView.Dock = DockStyle.Fill;
            // Row 7 is the only percent-sized row, so the list fills the remaining height across
            // all five columns.
            tpCate.Controls.Add(listView, 0, 7);
            tpCate.SetColumnSpan(listView, 5);
            listView.NoneString = "暂无打印机";
            listView.NoneImg = Resources.pic_list_no_date;
            // Shows the empty placeholder until refreshCatePrinter supplies a device list.
            listView.noneData();
            
            // Every type change first hides all type-specific inputs and clears cbPrinter, then
            // shows only what the new type needs. This keeps stale ports or addresses from a
            // previous type out of view.
            this.cbPrinterType.SelectedValueChanged += (object sender, EventArgs e) =>
            {
                // Default margin for the label checkbox; the COM case overrides it to 0.
                this.cbIsLabel.Margin = (new Padding(17, 0, 0, 0));
                // For NONE the panel is removed from the table below, so it is not shown even
                // though Visible is true.
                flLabelSetting.Visible = (true);
                this.cbPrinter.Items.Clear();
                this.etIP.Visible = false;
                this.lbIp.Visible = false;
                this.lbPrinter.Visible = false;
                this.cbPrinter.Visible = false;
                this.lbRate.Visible = false;
                this.cbRate.Visible = false;
                // An index with no matching case, such as -1, leaves every type-specific input
                // hidden and flLabelSetting in whatever cell it last had.
                switch (cbPrinterType.SelectedIndex)
                {
                    //选中打印机
                    case (int)PrinterType.none:
                        // NONE offers no label option, so the panel is not re-added.
                        this.tpCate.Controls.Remove(this.flLabelSetting);
                        this.lbPrinter.Visible = true;
                        this.cbPrinter.Visible = true;
                        break;
                    //选中网络打印机
                    case (int)PrinterType.NET:
                        this.tpCate.Controls.Remove(this.flLabelSetting);
                        // The IP row leaves columns 2 to 4 free, so the label options sit beside
                        // the address box.
                        this.tpCate.Controls.Add(this.flLabelSetting, 2, 3);
                        this.tpCate.SetColumnSpan(this.flLabelSetting, 3);
                        this.etIP.Visible = true;
                        this.lbIp.Visible = true;
                        break;
                    //选中驱动打印机
                    case (int)PrinterType.DRIVE:
                        this.tpCate.Controls.Remove(this.flLabelSetting);
                        // The baud-rate cells stay hidden for this type, so the label options take
                        // columns 2 to 4 of row 2.
                        this.tpCate.Controls.Add(this.flLabelSetting, 2, 2);
                        this.tpCate.SetColumnSpan(this.flLabelSetting, 3);
                        // The items are the driver printer names loaded in initData. getPrinter
                        // later reads the chosen one back as a string.
                        this.cbPrinter.Items.AddRange(driveList.ToArray());
                        this.lbPrinter.Visible = true;
                        this.cbPrinter.Visible = true;
                        break;
                    //选中串口打印机
                    case (int)PrinterType.com:
                        this.tpCate.Controls.Remove(this.flLabelSetting);
                        // Baud rate occupies columns 2 and 3 of row 2, leaving only column 4 for
                        // the label options.
                        this.tpCate.Controls.Add(this.flLabelSetting, 4, 2);
                        this.tpCate.SetColumnSpan(this.flLabelSetting, 1);
                        this.cbIsLabel.Margin = new Padding(0);
                        this.cbPrinter.Items.AddRange(comList.ToArray());
                        // Only takes effect if "9600" is one of the PRINTER_RATE items; otherwise
                        // the previous rate stays selected.
                        this.cbRate.SelectedItem = ("9600");
                        this.lbPrinter.Visible = true;
                        this.cbPrinter.Visible = true;
                        this.lbRate.Visible = true;
                        this.cbRate.Visible = true;
                        break;
                    //选中并口打印机
                    case (int)PrinterType.LPT:
                        this.tpCate.Controls.Remove(this.flLabelSetting);
                        this.tpCate.Controls.Add(this.flLabelSetting, 2, 2);
                        this.tpCate.SetColumnSpan(this.flLabelSetting, 3);
                        this.cbPrinter.Items.AddRange(lptList.ToArray());
                        this.lbPrinter.Visible = true;
                        this.cbPrinter.Visible = true;
                        break;
                }
                // Preselects the first port or printer, so getPrinter only reports a missing
                // choice when the list is empty.
                if (cbPrinter.Items.Count > 0)
                {
                    // Example: with three COM ports the first port is chosen at once. With none
                    // the combo stays empty and getPrinter reports it.
                    cbPrinter.SelectedIndex = 0;
                }
            };
            // cbAccount is owner-drawn and holds UserInfo objects, so each entry is painted with
            // the user's Realname.
            cbAccount.DrawItem += (object s, DrawItemEventArgs e) =>
            {
                // Index is -1 when there is no item to draw, and indexing Items with it would
                // throw.
                if (e.Index < 0)
                {
                    return;
                }
                e.DrawBackground();
                e.DrawFocusRectangle();//焦点框(类似 WinForm 界面功能有个虚线的东西)
                // The cast holds because initData adds only UserInfo objects to cbAccount.
                UserInfo user = (UserInfo)cbAccount.Items[e.Index];
                e.Graphics.DrawString(user.Realname, e.Font, new SolidBrush(e.ForeColor), e.Bounds.X, e.Bounds.Y);  //画（输出文本）
                //e.Bounds.X 表示矩阵的左上角的x坐标。
                //e.Bounds.Y 表示矩阵的左上角的y坐标。
                //e.Bounds.Width 表示矩形的宽度。
                //e.Bounds.Height 表示矩形的高度。
            };
        }

        /// <summary>
        /// Reloads everything the editor depends on and returns it to a blank state. The port lists
        /// are re-queried on each call, so printers attached since the last call can appear.
        /// </summary>
        public override void initData()
        {
            base.initData();
            // The lists must be loaded before SelectedIndex is set below, because that can raise
            // the type-change handler, which copies them into cbPrinter.
            comList = PrinterUtil.GetComPrinterList();
            driveList = PrinterUtil.GetDrivePrinterList();
            lptList = PrinterUtil.GetLptPrinterList();

            this.cbAccount.Items.Clear();
            // Only the users in CashierPool.userResult at this moment are offered. The combo is
            // rebuilt from scratch on each call.
            foreach (var user in CashierPool.userResult.UserList)
            {
                // Null users and users without a Username are never offered as the responsible
                // employee.
                if (user != null && !string.IsNullOrEmpty(user.Username))
                {
                    this.cbAccount.Items.Add(user);
                }
            }
            // Setting index 0 on an empty combo would throw, so -1 is used instead.
            cbAccount.SelectedIndex = (cbAccount.Items.Count > 0 ? 0 : -1);

            this.etIP.Text = "";
            this.etPrinterName.Text = "";
            // The type handler runs only when this changes the index. If the index is already 0,
            // the printer combo and visible rows stay as the handler last left them.
            this.cbPrinterType.SelectedIndex = 0;
            // Together with the cleared name and IP, this means a new entry starts as a normal,
            // non-label printer.
            this.cbIsLabel.Checked = false;

            // This does not apply server values itself; refreshCatePrinter reads them from
            // CashierPool.printCateSetting.
            HttpAction.getCatePrintSetting();
        }

        /// <summary>
        /// 点击测试按钮
        /// 测试打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Builds the entry exactly as add would, apart from the name check, so a test uses the
            // same port, address and baud rate that would be stored.
            PrinterCateData printer = this.getPrinter();
            // getPrinter has already shown the reason in a toast, so this returns without a
            // message.
            if (printer == null)
            {
                return;
            }
            // Prints only to the device built from the editor. Nothing is sent to the server and
            // the list is not changed.
            PrintHelper.getInstance().printTest(PrintHelper.getPrinterDevice(printer));
        }

        /// <summary>
        /// 点击添加按钮
        /// 向后台添加打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Validation order: getPrinter checks the type and its port or address first, and only
            // then is the name checked.
            PrinterCateData printer = this.getPrinter();
            if (printer == null)
            {
                return;
            }
            // A name is required only when adding. A test print works without one.
            if (string.IsNullOrEmpty(printer.PrinterName))
            {
                DialogManage.getInstance().showToast("请输入打印机名称");
                return;
            }
            // Sends the new entry to the server. The list here changes only once
            // refreshCatePrinter runs with updated data in CashierPool.printCateSetting.
            HttpAction.updateCatePrinter(printer, 0);
        }

        /// <summary>
        /// Called after the base save. It sends only the on/off switch and the employee; printers
        /// are saved one at a time through the add button.
        /// </summary>
        public override void saveData()
        {
            base.saveData();
            if (cbAccount.SelectedItem != null)
            {
                // The switch is sent as 1 for open and 2 for closed; refreshCatePrinter treats any
                // value other than 1 as closed.
                HttpAction.updateCatePrintSetting(((UserInfo)cbAccount.SelectedItem).UserId, rbOpen.Checked ? 1 : 2);
            }
            else
            {
                // Nothing is saved, including the on/off state, until an employee is chosen.
                DialogManage.getInstance().showToast("请选择厨打员工");
            }
        }

        private void btnLabelSetting_Click(object sender, EventArgs e)
        {
            // Show opens the dialog without blocking, so the panel stays usable while it is open.
            // The same holds for the template dialog below.
            new LabelPrinterConfigDialog().Show();
        }

        private void btnShopAllTemplate_Click(object sender, EventArgs e)
        {
            new TemplateAllOrderDialog().Show();
        }

        /// <summary>
        /// 获取输入的打印机数据
        /// </summary>
        /// <returns></returns>
        private PrinterCateData getPrinter()
        {
            // A new object is built on each call. The name is copied before the type checks, so a
            // test print also carries whatever name was typed.
            PrinterCateData data = new PrinterCateData();
            data.PrinterName = etPrinterName.Text;
            // Relies on the combo order matching PrinterType. Example: the index of the NET entry
            // selects the network branch.
            switch ((PrinterType)cbPrinterType.SelectedIndex)
            {
                //没有选中打印机
                case (PrinterType.none):
                    DialogManage.getInstance().showToast("请选择打印机");
                    return null;
                //网络打印机
                case (PrinterType.NET):
                    if (RegularUtil.IsIp(etIP.Text))
                    {
                        data.PrinterTag = etIP.Text;
                    }
                    else
                    {
                        DialogManage.getInstance().showToast("请输入正确的ip地址");
                        return null;
                    }
                    break;
                //驱动打印机
                case (PrinterType.DRIVE):
                    if (cbPrinter.SelectedItem == null)
                    {
                        DialogManage.getInstance().showToast("请选择驱动打印机");
                        return null;
                    }
                    // cbPrinter holds plain strings from the driver, COM or LPT list, so the cast
                    // matches what the type handler added.
                    data.PrinterTag = (string)cbPrinter.SelectedItem;
                    break;
                //串口打印机
                case (PrinterType.com):
                    if (cbPrinter.SelectedItem == null)
                    {
                        DialogManage.getInstance().showToast("请选择串口打印机");
                        return null;
                    }
                    data.PrinterTag = (string)cbPrinter.SelectedItem;
                    // If no rate is selected, Convert.ToInt32 on null gives 0.
                    data.ComRate = Convert.ToInt32(cbRate.SelectedItem);
                    break;
                //并口打印机
                case (PrinterType.LPT):
                    if (cbPrinter.SelectedItem == null)
                    {
                        DialogManage.getInstance().showToast("请选择并口打印机");
                        return null;
                    }
                    // For COM, DRIVE and LPT, PrinterTag holds the chosen port or driver name; for
                    // NET it holds the IP text.
                    data.PrinterTag = (string)cbPrinter.SelectedItem;
                    break;
                // Reached for index -1 or any index outside the five cases. It returns null
                // without a toast, so both buttons silently do nothing.
                default:
                    return null;
            }
            // The raw combo index is stored, so the type the server keeps is the PrinterType
            // position in PRINTER_TYPE.
            data.Type = cbPrinterType.SelectedIndex;
            // 1 marks a label printer, 0 a normal one.
            data.InstructType = (this.cbIsLabel.Checked ? 1 : 0);
            return data;
        }

        /// <summary>
        /// 刷新厨打打印机
        /// </summary>
        public void refreshCatePrinter()
        {
            // Reads the shared cached setting. If it is still null, the list, the switch and the
            // employee all keep their current state.
            PrintCateSetting printCateSetting = CashierPool.printCateSetting;
            if (printCateSetting != null)
            {
                // The device list replaces every row, so printers removed on the server disappear
                // here as well.
                this.listSource.setDataList(printCateSetting.DeviceList);
                this.rbOpen.Checked = (printCateSetting.IsOpen == 1);
                // Both buttons are set, so exactly one is checked. Example: IsOpen 1 checks open;
                // 2, 0 or any other value checks closed.
                this.rbClose.Checked = (printCateSetting.IsOpen != 1);
                // Matches by UserId. If no item matches, the selection set in initData, the first
                // user, stays.
                foreach (UserInfo user in this.cbAccount.Items)
                {
                    // The loop does not stop at the first match, so with duplicate UserIds the
                    // last matching entry ends up selected.
                    if (printCateSetting.MerchantUserId == user.UserId)
                    {
                        this.cbAccount.SelectedItem = user;
                    }
                }
            }
        }
        /// <summary>
        /// Releases the container's components before the base control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a five-column, eight-row grid. Row 0 holds the switch, employee and template
        /// button. Row 1 holds name, type and the test and add buttons. Row 2 holds port, baud rate
        /// and label options, and row 3 the IP. Rows 4 to 6 hold the divider lines and the list
        /// header. flLabelSetting starts at column 4 of row 2, the cell the COM branch uses.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tpCate = new TableLayoutPanel();
            skinLine2 = new SkinLine();
            etPrinterName = new EditText();
            btnShopAllTemplate = new MxButton();
            lbIp = new Label();
            lbType = new Label();
            cbAccount = new MxCombobox(components);
            lbPrinterName = new Label();
            lbCate = new Label();
            cbPrinterType = new MxCombobox(components);
            lbAccount = new Label();
            lbRate = new Label();
            lbPrinter = new Label();
            cbPrinter = new MxCombobox(components);
            cbRate = new MxCombobox(components);
            etIP = new EditText();
            flowLayoutPanel1 = new FlowLayoutPanel();
            rbOpen = new MxRadioButton(components);
            rbClose = new MxRadioButton(components);
            flowLayoutPanel2 = new FlowLayoutPanel();
            btnTest = new MxButton();
            btnAdd = new MxButton();
            tpTitle = new TableLayoutPanel();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            skinLine1 = new SkinLine();
            flLabelSetting = new FlowLayoutPanel();
            cbIsLabel = new MxCheckBox(components);
            btnLabelSetting = new MxButton();
            tpCate.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            tpTitle.SuspendLayout();
            flLabelSetting.SuspendLayout();
            SuspendLayout();
            // 
            // tpCate
            // 
            tpCate.ColumnCount = 5;
            tpCate.ColumnStyles.Add(new ColumnStyle());
            tpCate.ColumnStyles.Add(new ColumnStyle());
            tpCate.ColumnStyles.Add(new ColumnStyle());
            tpCate.ColumnStyles.Add(new ColumnStyle());
            tpCate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tpCate.Controls.Add(skinLine2, 0, 6);
            tpCate.Controls.Add(etPrinterName, 1, 1);
            tpCate.Controls.Add(btnShopAllTemplate, 4, 0);
            tpCate.Controls.Add(lbIp, 0, 3);
            tpCate.Controls.Add(lbType, 2, 1);
            tpCate.Controls.Add(cbAccount, 3, 0);
            tpCate.Controls.Add(lbPrinterName, 0, 1);
            tpCate.Controls.Add(lbCate, 0, 0);
            tpCate.Controls.Add(cbPrinterType, 3, 1);
            tpCate.Controls.Add(lbAccount, 2, 0);
            tpCate.Controls.Add(lbRate, 2, 2);
            tpCate.Controls.Add(lbPrinter, 0, 2);
            tpCate.Controls.Add(cbPrinter, 1, 2);
            tpCate.Controls.Add(cbRate, 3, 2);
            tpCate.Controls.Add(etIP, 1, 3);
            tpCate.Controls.Add(flowLayoutPanel1, 1, 0);
            tpCate.Controls.Add(flowLayoutPanel2, 4, 1);
            tpCate.Controls.Add(tpTitle, 0, 5);
            tpCate.Controls.Add(skinLine1, 0, 4);
            tpCate.Controls.Add(flLabelSetting, 4, 2);
            tpCate.Dock = DockStyle.Fill;
            tpCate.Location = new Point(0, 0);
            tpCate.Margin = new Padding(0);
            tpCate.Name = "tpCate";
            tpCate.Padding = new Padding(10, 0, 10, 0);
            tpCate.RowCount = 8;
            tpCate.RowStyles.Add(new RowStyle());
            tpCate.RowStyles.Add(new RowStyle());
            tpCate.RowStyles.Add(new RowStyle());
            tpCate.RowStyles.Add(new RowStyle());
            tpCate.RowStyles.Add(new RowStyle());
            tpCate.RowStyles.Add(new RowStyle());
            tpCate.RowStyles.Add(new RowStyle());
            tpCate.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tpCate.Size = new Size(747, 523);
            tpCate.TabIndex = 2;
            // 
            // skinLine2
            // 
            skinLine2.BackColor = Color.Transparent;
            tpCate.SetColumnSpan(skinLine2, 5);
            skinLine2.Dock = DockStyle.Fill;
            skinLine2.LineColor = Color.Black;
            skinLine2.LineHeight = 2;
            skinLine2.Location = new Point(10, 197);
            skinLine2.Margin = new Padding(0, 3, 0, 0);
            skinLine2.Name = "skinLine2";
            skinLine2.Size = new Size(727, 4);
            skinLine2.TabIndex = 26;
            skinLine2.TabStop = false;
            skinLine2.Text = "skinLine2";
            // 
            // etPrinterName
            // 
            etPrinterName.Data = null;
            etPrinterName.Dock = DockStyle.Fill;
            etPrinterName.GotFocus = null;
            etPrinterName.HintText = null;
            etPrinterName.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            etPrinterName.IsDrawBorder = true;
            etPrinterName.IsFocusSelect = false;
            etPrinterName.IsReport = false;
            etPrinterName.Location = new Point(116, 41);
            etPrinterName.Margin = new Padding(0, 3, 0, 3);
            etPrinterName.MaxLength = 15;
            etPrinterName.Name = "etPrinterName";
            etPrinterName.Size = new Size(144, 32);
            etPrinterName.TabIndex = 2;
            etPrinterName.TextAlign = HorizontalAlignment.Left;
            etPrinterName.TextChangeListener = null;
            // 
            // btnShopAllTemplate
            // 
            btnShopAllTemplate.BackColor = Color.Transparent;
            btnShopAllTemplate.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnShopAllTemplate.DownBack = null;
            btnShopAllTemplate.Font = new Font("微软雅黑", 9.75F);
            btnShopAllTemplate.IsDrawGlass = false;
            btnShopAllTemplate.IsLimit = false;
            btnShopAllTemplate.Location = new Point(513, 3);
            btnShopAllTemplate.MouseBack = null;
            btnShopAllTemplate.Name = "btnShopAllTemplate";
            btnShopAllTemplate.NormlBack = null;
            btnShopAllTemplate.PressForeColor = Color.Empty;
            btnShopAllTemplate.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnShopAllTemplate.Selectable = true;
            btnShopAllTemplate.Size = new Size(100, 30);
            btnShopAllTemplate.TabIndex = 4;
            btnShopAllTemplate.Text = "修改总单模板";
            btnShopAllTemplate.UseVisualStyleBackColor = false;
            btnShopAllTemplate.Click += new EventHandler(btnShopAllTemplate_Click);
            // 
            // lbIp
            // 
            lbIp.Dock = DockStyle.Fill;
            lbIp.Location = new Point(13, 114);
            lbIp.Name = "lbIp";
            lbIp.Size = new Size(100, 38);
            lbIp.TabIndex = 20;
            lbIp.Text = "打印机ip：";
            lbIp.TextAlign = ContentAlignment.MiddleRight;
            lbIp.Visible = false;
            // 
            // lbType
            // 
            lbType.Dock = DockStyle.Left;
            lbType.Location = new Point(263, 38);
            lbType.Name = "lbType";
            lbType.Size = new Size(100, 38);
            lbType.TabIndex = 19;
            lbType.Text = "打印机类型：";
            lbType.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbAccount
            // 
            cbAccount.BackColor = Color.White;
            cbAccount.Data = null;
            cbAccount.Dock = DockStyle.Fill;
            cbAccount.DrawMode = DrawMode.OwnerDrawFixed;
            cbAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAccount.FlatStyle = FlatStyle.Flat;
            cbAccount.Font = new Font("微软雅黑", 9.75F);
            cbAccount.FormattingEnabled = true;
            cbAccount.Location = new Point(366, 5);
            cbAccount.Margin = new Padding(0, 5, 0, 0);
            cbAccount.Name = "cbAccount";
            cbAccount.Size = new Size(144, 26);
            cbAccount.TabIndex = 1;
            // 
            // lbPrinterName
            // 
            lbPrinterName.Dock = DockStyle.Left;
            lbPrinterName.Location = new Point(13, 38);
            lbPrinterName.Name = "lbPrinterName";
            lbPrinterName.Size = new Size(100, 38);
            lbPrinterName.TabIndex = 17;
            lbPrinterName.Text = "打印机名称：";
            lbPrinterName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCate
            // 
            lbCate.Dock = DockStyle.Left;
            lbCate.Location = new Point(13, 0);
            lbCate.Name = "lbCate";
            lbCate.Size = new Size(100, 38);
            lbCate.TabIndex = 16;
            lbCate.Text = "厨打功能：";
            lbCate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbPrinterType
            // 
            cbPrinterType.BackColor = Color.White;
            cbPrinterType.Data = null;
            cbPrinterType.Dock = DockStyle.Fill;
            cbPrinterType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPrinterType.FlatStyle = FlatStyle.Flat;
            cbPrinterType.Font = new Font("微软雅黑", 9.75F);
            cbPrinterType.FormattingEnabled = true;
            cbPrinterType.Location = new Point(366, 43);
            cbPrinterType.Margin = new Padding(0, 5, 0, 0);
            cbPrinterType.Name = "cbPrinterType";
            cbPrinterType.Size = new Size(144, 27);
            cbPrinterType.TabIndex = 3;
            // 
            // lbAccount
            // 
            lbAccount.Dock = DockStyle.Left;
            lbAccount.Location = new Point(263, 0);
            lbAccount.Name = "lbAccount";
            lbAccount.Size = new Size(100, 38);
            lbAccount.TabIndex = 14;
            lbAccount.Text = "厨打员工：";
            lbAccount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbRate
            // 
            lbRate.AutoSize = true;
            lbRate.Dock = DockStyle.Fill;
            lbRate.Location = new Point(260, 76);
            lbRate.Margin = new Padding(0);
            lbRate.Name = "lbRate";
            lbRate.Size = new Size(106, 38);
            lbRate.TabIndex = 5;
            lbRate.Text = "波特率：";
            lbRate.TextAlign = ContentAlignment.MiddleRight;
            lbRate.Visible = false;
            // 
            // lbPrinter
            // 
            lbPrinter.Dock = DockStyle.Fill;
            lbPrinter.Location = new Point(13, 76);
            lbPrinter.Name = "lbPrinter";
            lbPrinter.Size = new Size(100, 38);
            lbPrinter.TabIndex = 3;
            lbPrinter.Text = "请选择打印机：";
            lbPrinter.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbPrinter
            // 
            cbPrinter.BackColor = Color.White;
            cbPrinter.Data = null;
            cbPrinter.Dock = DockStyle.Fill;
            cbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPrinter.FlatStyle = FlatStyle.Flat;
            cbPrinter.Font = new Font("微软雅黑", 9.75F);
            cbPrinter.FormattingEnabled = true;
            cbPrinter.Location = new Point(116, 81);
            cbPrinter.Margin = new Padding(0, 5, 0, 0);
            cbPrinter.Name = "cbPrinter";
            cbPrinter.Size = new Size(144, 27);
            cbPrinter.TabIndex = 5;
            // 
            // cbRate
            // 
            cbRate.BackColor = Color.White;
            cbRate.Data = null;
            cbRate.Dock = DockStyle.Fill;
            cbRate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbRate.FlatStyle = FlatStyle.Flat;
            cbRate.Font = new Font("微软雅黑", 9.75F);
            cbRate.FormattingEnabled = true;
            cbRate.Location = new Point(366, 81);
            cbRate.Margin = new Padding(0, 5, 0, 0);
            cbRate.Name = "cbRate";
            cbRate.Size = new Size(144, 27);
            cbRate.TabIndex = 6;
            cbRate.Visible = false;
            // 
            // etIP
            // 
            etIP.Data = null;
            etIP.Dock = DockStyle.Fill;
            etIP.GotFocus = null;
            etIP.HintText = null;
            etIP.InputType = CashierNew.application.view.widget.EditText.InputTypeEnum.Normal;
            etIP.IsDrawBorder = true;
            etIP.IsFocusSelect = false;
            etIP.IsReport = false;
            etIP.Location = new Point(116, 117);
            etIP.Margin = new Padding(0, 3, 0, 3);
            etIP.MaxLength = 15;
            etIP.Name = "etIP";
            etIP.Size = new Size(144, 32);
            etIP.TabIndex = 7;
            etIP.TextAlign = HorizontalAlignment.Left;
            etIP.TextChangeListener = null;
            etIP.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(rbOpen);
            flowLayoutPanel1.Controls.Add(rbClose);
            flowLayoutPanel1.Location = new Point(116, 0);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(140, 38);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // rbOpen
            // 
            rbOpen.Location = new Point(3, 3);
            rbOpen.Name = "rbOpen";
            rbOpen.Size = new Size(50, 30);
            rbOpen.TabIndex = 0;
            rbOpen.TabStop = true;
            rbOpen.Text = "开";
            rbOpen.TextAlign = ContentAlignment.MiddleCenter;
            rbOpen.UseVisualStyleBackColor = true;
            // 
            // rbClose
            // 
            rbClose.Location = new Point(59, 3);
            rbClose.Name = "rbClose";
            rbClose.Size = new Size(50, 30);
            rbClose.TabIndex = 1;
            rbClose.TabStop = true;
            rbClose.Text = "关";
            rbClose.TextAlign = ContentAlignment.MiddleCenter;
            rbClose.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(btnTest);
            flowLayoutPanel2.Controls.Add(btnAdd);
            flowLayoutPanel2.Dock = DockStyle.Fill;
            flowLayoutPanel2.Location = new Point(510, 38);
            flowLayoutPanel2.Margin = new Padding(0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Padding = new Padding(2, 0, 0, 0);
            flowLayoutPanel2.Size = new Size(227, 38);
            flowLayoutPanel2.TabIndex = 4;
            // 
            // btnTest
            // 
            btnTest.BackColor = Color.Transparent;
            btnTest.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnTest.DownBack = null;
            btnTest.Font = new Font("微软雅黑", 9.75F);
            btnTest.IsDrawGlass = false;
            btnTest.IsLimit = false;
            btnTest.Location = new Point(5, 3);
            btnTest.MouseBack = null;
            btnTest.Name = "btnTest";
            btnTest.NormlBack = null;
            btnTest.PressForeColor = Color.Empty;
            btnTest.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnTest.Selectable = true;
            btnTest.Size = new Size(75, 32);
            btnTest.TabIndex = 0;
            btnTest.Text = "测试";
            btnTest.UseVisualStyleBackColor = false;
            btnTest.Click += new EventHandler(btnTest_Click);
            // 
            // btnAdd
            // 
            btnAdd.BackColor = Color.Transparent;
            btnAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnAdd.DownBack = null;
            btnAdd.Font = new Font("微软雅黑", 9.75F);
            btnAdd.IsDrawGlass = false;
            btnAdd.IsLimit = false;
            btnAdd.Location = new Point(86, 3);
            btnAdd.MouseBack = null;
            btnAdd.Name = "btnAdd";
            btnAdd.NormlBack = null;
            btnAdd.PressForeColor = Color.Empty;
            btnAdd.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnAdd.Selectable = true;
            btnAdd.Size = new Size(75, 32);
            btnAdd.TabIndex = 1;
            btnAdd.Text = "添加";
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            // 
            // tpTitle
            // 
            tpTitle.ColumnCount = 4;
            tpCate.SetColumnSpan(tpTitle, 5);
            tpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.97226F));
            tpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.60056F));
            tpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.01664F));
            tpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24.41054F));
            tpTitle.Controls.Add(label4, 3, 0);
            tpTitle.Controls.Add(label3, 2, 0);
            tpTitle.Controls.Add(label2, 1, 0);
            tpTitle.Controls.Add(label1, 0, 0);
            tpTitle.Dock = DockStyle.Fill;
            tpTitle.Location = new Point(10, 162);
            tpTitle.Margin = new Padding(0);
            tpTitle.Name = "tpTitle";
            tpTitle.RowCount = 1;
            tpTitle.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tpTitle.Size = new Size(727, 32);
            tpTitle.TabIndex = 24;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Dock = DockStyle.Fill;
            label4.Location = new Point(551, 0);
            label4.Name = "label4";
            label4.Size = new Size(173, 32);
            label4.TabIndex = 3;
            label4.Text = "操作";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = DockStyle.Fill;
            label3.Location = new Point(348, 0);
            label3.Name = "label3";
            label3.Size = new Size(197, 32);
            label3.TabIndex = 2;
            label3.Text = "模板数量";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Location = new Point(148, 0);
            label2.Name = "label2";
            label2.Size = new Size(194, 32);
            label2.TabIndex = 1;
            label2.Text = "打印机类型";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Padding = new Padding(10, 0, 0, 0);
            label1.Size = new Size(139, 32);
            label1.TabIndex = 0;
            label1.Text = "打印机名称";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // skinLine1
            // 
            skinLine1.BackColor = Color.Transparent;
            tpCate.SetColumnSpan(skinLine1, 5);
            skinLine1.Dock = DockStyle.Fill;
            skinLine1.LineColor = Color.Black;
            skinLine1.LineHeight = 2;
            skinLine1.Location = new Point(10, 155);
            skinLine1.Margin = new Padding(0, 3, 0, 3);
            skinLine1.Name = "skinLine1";
            skinLine1.Size = new Size(727, 4);
            skinLine1.TabIndex = 25;
            skinLine1.TabStop = false;
            skinLine1.Text = "skinLine1";
            // 
            // flLabelSetting
            // 
            flLabelSetting.Controls.Add(cbIsLabel);
            flLabelSetting.Controls.Add(btnLabelSetting);
            flLabelSetting.Dock = DockStyle.Fill;
            flLabelSetting.Location = new Point(510, 76);
            flLabelSetting.Margin = new Padding(0);
            flLabelSetting.Name = "flLabelSetting";
            flLabelSetting.Size = new Size(227, 38);
            flLabelSetting.TabIndex = 7;
            // 
            // cbIsLabel
            // 
            cbIsLabel.AutoSize = true;
            cbIsLabel.Data = null;
            cbIsLabel.Location = new Point(0, 3);
            cbIsLabel.Margin = new Padding(0, 3, 0, 0);
            cbIsLabel.Name = "cbIsLabel";
            cbIsLabel.Padding = new Padding(5, 8, 0, 8);
            cbIsLabel.Size = new Size(89, 32);
            cbIsLabel.TabIndex = 0;
            cbIsLabel.Text = "标签打印机";
            cbIsLabel.UseVisualStyleBackColor = true;
            // 
            // btnLabelSetting
            // 
            btnLabelSetting.BackColor = Color.Transparent;
            btnLabelSetting.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnLabelSetting.DownBack = null;
            btnLabelSetting.Font = new Font("微软雅黑", 9.75F);
            btnLabelSetting.IsDrawGlass = false;
            btnLabelSetting.IsLimit = false;
            btnLabelSetting.Location = new Point(92, 3);
            btnLabelSetting.MouseBack = null;
            btnLabelSetting.Name = "btnLabelSetting";
            btnLabelSetting.NormlBack = null;
            btnLabelSetting.PressForeColor = Color.Empty;
            btnLabelSetting.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnLabelSetting.Selectable = true;
            btnLabelSetting.Size = new Size(85, 32);
            btnLabelSetting.TabIndex = 1;
            btnLabelSetting.Text = "标签机设置";
            btnLabelSetting.UseVisualStyleBackColor = false;
            btnLabelSetting.Click += new EventHandler(btnLabelSetting_Click);
            // 
            // PrintCateSettingPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tpCate);
            Name = "PrintCateSettingPanel";
            Size = new Size(747, 523);
            tpCate.ResumeLayout(false);
            tpCate.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            tpTitle.ResumeLayout(false);
            tpTitle.PerformLayout();
            flLabelSetting.ResumeLayout(false);
            flLabelSetting.PerformLayout();
            ResumeLayout(false);
        }
    }
}
