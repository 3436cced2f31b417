/*
 * Shows the order print template as a scrollable column of preview labels, and lets the user set,
 * row by row, whether a line prints and at what size, along with the blank lines at head and foot
 * and whether the amount block is hidden. The constructor loads the print setting through addText,
 * which walks the template with showData and records each preview label with its PrintData in
 * lbList and listLabel. A changeable row is selected by click or by the Up and Down keys, which
 * sets currLabel and currPrintData. The font combo and the show/hide radios then write straight
 * into that PrintData and redraw its label. btnSave_Click copies the remaining controls into the
 * same setting object, saves it, reloads it into CashierPool and tells the main window to refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CashierNew.application.app.utils;
using CashierNew.application.view.widget;
using CashierNew.application.model.data;
using Device.print;
using CommonLib;
using CashierNew.Properties;
using CashierNew.application.app.manage;
using CashierNew.application.view.form;
using CashierNew.application.model;
using log4net;
using System.Drawing;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 修改订单模板
    /// </summary>
    public class TemplateOrderDialog : BaseDialog
    {
        /// <summary>
        /// PrintData of the selected row. The font and show/hide handlers write into it, so it must
        /// always be the entry that currLabel previews.
        /// </summary>
        private PrintData currPrintData;
        /// <summary>
        /// Preview label of the selected row. It is set only to labels of changeable rows, and the
        /// constructor dereferences it, so the template needs at least one changeable text or
        /// barcode row.
        /// </summary>
        private ClickLabel currLabel;
        /// <summary>
        /// Holds every preview label, changeable or not, but not the two blank-line markers, which
        /// are never registered here.
        /// </summary>
        private Dictionary<ClickLabel, PrintData> lbList = new Dictionary<ClickLabel, PrintData>();
        /// <summary>
        /// Same labels as lbList, in the order they were added to flPanel. The arrow keys step
        /// through this list by index.
        /// </summary>
        private List<ClickLabel> listLabel = new List<ClickLabel>();

        /// <summary>
        /// Loaded once by addText and then changed in place by the handlers and by btnSave_Click,
        /// so unsaved edits live only in this object.
        /// </summary>
        private SettingPrint setting;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private MxRadioButton rbHide;
        private MxRadioButton rbShow;
        private Label lbShow;
        private MxCombobox cbFont;
        private Label lbFont;
        private MxButton btnSave;
        private ScrollPanel scrollPanel1;
        private ScrollFlowlayoutPanel flPanel;
        private MxCheckBox cbHidePrice;
        private Label lbSpace;
        private MxCombobox cbSpace;
        private MxCombobox cbTopSpace;
        private Label label1;

        /// <summary>
        /// Builds the designer layout, fills the combos, styles the controls, then fills the
        /// preview via addText. Only after that does it attach the edit handlers and select the
        /// first changeable row, so the selection itself triggers those handlers.
        /// </summary>
        public TemplateOrderDialog()
        {
            InitializeComponent();

            // Width is fixed at 450 while the designer height is kept.
            Size = new System.Drawing.Size(450, Height);
            // Item order small, middle, large matches indexes 0, 1 and 2 of the
            // SelectedIndexChanged switch below.
            this.cbFont.Items.Add("小号");
            this.cbFont.Items.Add("中号");
            this.cbFont.Items.Add("大号");

            // The item index equals the blank-line count (0 to 10), so SelectedIndex is stored
            // directly as FeedPaperCount on save and restored from it on load.
            for(int index = 0; index <= 10; ++index)
            {
                this.cbSpace.Items.Add(index + "行");
                this.cbTopSpace.Items.Add(index + "行");
            }

            // Each UiParams chain collects the controls and then applies the same font and colour
            // to each of them.
            new UiParams<Label>().Add(label1).Add(lbSpace).Add(lbFont).Add(lbShow)
                .updateUI(delegate(Label lb)
                {
                    lb.Font = MxFont.Default.font_10px;
                    lb.ForeColor = MxColor.Default.text_2;
                });
            new UiParams<MxRadioButton>().Add(rbHide).Add(rbShow)
                .updateUI(rb =>
                {
                    rb.Font = MxFont.Default.font_10px;
                    rb.ForeColor = MxColor.Default.text_1;
                });
            new UiParams<MxCombobox>().Add(cbTopSpace).Add(cbFont).Add(cbSpace)
                .updateUI(cb =>
                {
                    cb.Font = MxFont.Default.font_10px;
                    cb.ForeColor = MxColor.Default.text_1;
                });
            
            cbHidePrice.Font = MxFont.Default.font_10px;
            cbHidePrice.ForeColor = MxColor.Default.text_1;

            this.btnSave.initStyle(ButtonType.raduis32_fill);
            addText();
            // Scrolling is refreshed only after every row has been added.
            flPanel.refreshScroll();

            this.rbShow.CheckedChanged += delegate
            {
                // IsPrint follows rbShow's checked state. Edits go straight into the PrintData
                // objects held in setting, which btnSave_Click persists.
                if(currPrintData != null)
                    currPrintData.IsPrint = this.rbShow.Checked;
            };
            // Maps the chosen index to a printer font and the matching preview font. An index
            // outside 0 to 2 changes neither font, but left-side rows are still re-padded.
            this.cbFont.SelectedIndexChanged += delegate
            {
                if(currPrintData != null)
                {
                    switch(cbFont.SelectedIndex)
                    {
                        case 0:
                            currPrintData.Font = Device.print.Font.ZHONG_SIZE;
                            currLabel.Font = MxFont.Default.font_10px;
                            break;
                        case 1:
                            currPrintData.Font = Device.print.Font.CU_SIZE;
                            currLabel.Font = MxFont.Default.font_12px;
                            break;
                        case 2:
                            currPrintData.Font = Device.print.Font.biggest;
                            currLabel.Font = MxFont.Default.font_16px;
                            break;
                    }

                    // Centre-left rows pad the gap between Text and TemText with spaces until the
                    // line reaches within 5 px of the label width, pushing TemText to the right
                    // edge. The padding must be redone here because the new font changes the
                    // measured width.
                    if(currPrintData.Align == Device.print.Align.LEFT_SIDE)
                    {
                        bool Flag = true;
                        string tem = " ";
                        string texContext = string.Empty;
                        while(Flag)
                        {
                            texContext = currPrintData.Text + tem + currPrintData.TemText;

                            // The second test stops the loop once the space run is longer than the
                            // label width in pixels, so it ends even if the text never measures
                            // wide enough.
                            if(TextRenderer.MeasureText(texContext, currLabel.Font).Width >= currLabel.Width - 5 || tem.Length > currLabel.Width)
                            {
                                Flag = false;
                            }
                            else
                            {
                                tem += " ";
                            }
                        }
                        // Only the preview text gets the padding. PrintData.Text and TemText are
                        // left as they were.
                        currLabel.Text = texContext;
                    }
                }
            };

            // The handlers above must be attached before these assignments so that they run once
            // for the initial row. currLabel and currPrintData come from the first changeable row
            // found by addText.
            currLabel.ForeColor = MxColor.Default.text_red;
            // The combo index is the Font value minus one, matching the order small, middle, big
            // used by the combo items and the switch above. Setting it fires SelectedIndexChanged,
            // so the first selected label gets its font and padding applied.
            cbFont.SelectedIndex = (int)currPrintData.Font - 1;
            rbShow.Checked = currPrintData.IsPrint;
            rbHide.Checked = !currPrintData.IsPrint;

            InitUI();

            // The hide-amount option is offered only when APPID equals this value.
            this.cbHidePrice.Visible = MxConfig.Default.APPID.Equals("YOUR_APP_ID");
            // FeedPaperCount must be within 0 to 10 to match an item index. The "space" and
            // "topSpace" entries must exist in OrderTemplate.
            this.cbSpace.SelectedIndex = setting.TemplateSetting.OrderTemplate["space"].FeedPaperCount;
            this.cbTopSpace.SelectedIndex = setting.TemplateSetting.OrderTemplate["topSpace"].FeedPaperCount;
        }
        /// <summary>
        /// Appends to flPanel and to both label collections without clearing them, and replaces
        /// setting with a freshly loaded copy. It is meant to run once, from the constructor.
        /// </summary>
        public void addText()
        {
            // setting must be loaded here, before the constructor reads OrderTemplate and
            // TemplateSetting.
            setting = CashierConfig.getPrintSetting();

            // The checkbox means hide, so it is the inverse of IsPrintOrderPrice.
            cbHidePrice.Checked = !setting.TemplateSetting.IsPrintOrderPrice;
            //头部添加一个空格
            flPanel.Controls.Add(getSpaceText("头部打印空白行"));
            //打印模板获取
            foreach(PrintData pd in setting.TemplateSetting.OrderTemplate.Values)
            {
                showData(pd);
            }
            //底部
            flPanel.Controls.Add(getSpaceText("底部打印空白行"));
        }
        /// <summary>
        /// Builds a grey, centred marker row for the head or foot blank lines. It is not registered
        /// in lbList or listLabel, so it cannot be selected.
        /// </summary>
        private ClickLabel getSpaceText(string text)
        {
            return new ClickLabel()
            {
                Text = text,
                ForeColor = MxColor.Default.text_2,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = MxColor.Default.line_under,
                Size = new Size(flPanel.Width - 25, 25),
            };
        }
        /// <summary>
        /// Turns one template entry into a preview label, registers it and, for changeable rows,
        /// wires the selection and highlight handlers. LIST entries recurse into their children.
        /// </summary>
        private void showData(PrintData data)
        {
            // Only text and barcode rows with IsTemShow get a label. Any other row type produces
            // nothing.
            if(data.Type == Device.print.PrintDataType.TEXT || data.Type == Device.print.PrintDataType.BAR_CODE)
            {
                if(data.IsTemShow)
                {
                    ClickLabel lb = new ClickLabel();
                    // Text and TemText are joined with no gap. The alignment cases below may
                    // rebuild this string.
                    lb.Text = data.Text + data.TemText;
                    lb.ForeColor = data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                    lb.Size = new Size(flPanel.Width - 25, 25);
                    // A font outside these three cases leaves the label at its default font.
                    switch(data.Font)
                    {
                        case Device.print.Font.ZHONG_SIZE:
                            lb.Font = MxFont.Default.font_10px;
                            break;
                        case Device.print.Font.CU_SIZE:
                            lb.Font = MxFont.Default.font_12px;
                            break;
                        case Device.print.Font.biggest:
                            lb.Font = MxFont.Default.font_16px;
                            break;
                    }

                    switch(data.Align)
                    {
                        case Device.print.Align.LEFT:
                            lb.TextAlign = ContentAlignment.MiddleLeft;
                            break;
                        case Device.print.Align.CENTER:
                            lb.TextAlign = ContentAlignment.MiddleCenter;
                            // Divider rows grow with one dash on each side per pass until they are
                            // within 10 px of the label width. They are rebuilt from Text alone,
                            // so TemText is not shown.
                            if(lb.Text.Contains("-----"))
                            {
                                bool Flag = true;
                                string tem = "-";
                                string texContext = string.Empty;
                                while(Flag)
                                {
                                    // First pass gives "-" + Text + "-", the next "--" + Text +
                                    // "--", and so on until the measured width reaches Width minus
                                    // 10.
                                    texContext = tem + data.Text + tem;

                                    Size size = TextRenderer.MeasureText(texContext, lb.Font);
                                    if(size.Width >= lb.Width - 10)
                                    {
                                        Flag = false;
                                    }
                                    else
                                    {
                                        tem += "-";
                                    }
                                }
                                lb.TextAlign = ContentAlignment.MiddleCenter;
                                lb.Text = texContext;
                            }
                            break;
                        case Device.print.Align.right:
                            lb.TextAlign = ContentAlignment.MiddleRight;
                            break;
                        case Device.print.Align.LEFT_SIDE:
                            // Same padding rule as in the cbFont handler. The two must stay alike,
                            // or a row would change width when its font is reselected.
                            bool Flag2 = true;
                            string tem2 = " ";
                            string texContext2 = string.Empty;
                            while(Flag2)
                            {
                                texContext2 = data.Text + tem2 + data.TemText;

                                if(TextRenderer.MeasureText(texContext2, lb.Font).Width >= lb.Width - 5 || tem2.Length > lb.Width)
                                {
                                    Flag2 = false;
                                }
                                else
                                {
                                    tem2 += " ";
                                }
                            }
                            lb.TextAlign = ContentAlignment.MiddleLeft;
                            lb.Text = texContext2;
                            break;
                        default:
                            lb.TextAlign = ContentAlignment.MiddleLeft;
                            break;
                    }

                    // Barcode rows override the size, alignment and text set above. The image is
                    // drawn from TemText and the label is made 60 px tall to fit it.
                    if(data.Type == Device.print.PrintDataType.BAR_CODE)
                    {
                        // The image is built from TemText at 120 by 30 and centred at the top. The
                        // caption set below sits at the bottom of the 60 px label.
                        lb.Image = ZxingUtil.CreateBarCode(data.TemText, 120, 30, false);
                        lb.ImageAlign = ContentAlignment.TopCenter;
                        lb.Size = new Size(flPanel.Width - 25, 60);
                        lb.Padding = new Padding(0, 5, 0, 0);
                        lb.TextAlign = ContentAlignment.BottomCenter;
                        lb.Text = "sku条形码(图)";
                    }

                    flPanel.Controls.Add(lb);
                    // lbList maps each label back to its PrintData for colouring and IsCanChange
                    // lookups. listLabel keeps display order for arrow-key navigation.
                    lbList[lb] = data;
                    listLabel.Add(lb);
                    // Rows that cannot be changed are still shown and listed so they keep their
                    // place, but they get no handlers. Arrow-key navigation skips them.
                    if(!data.IsCanChange)
                        return;

                    // The first changeable row becomes the initial selection.
                    if(currLabel == null)
                    {
                        currLabel = lb;
                        currPrintData = data;
                    }
                    // Press feedback: theme background and white text while the button is held.
                    // MouseUp or MouseLeave restores the row's normal colours.
                    lb.MouseDown += delegate
                    {
                        lb.BackColor = MxColor.Default.them_2;
                        lb.ForeColor = MxColor.Default.color_white;
                    };
                    lb.MouseLeave += delegate
                    {
                        lb.BackColor = Color.Transparent;
                        // The colour rule is: selected row red, printed row text_1, hidden row
                        // text_edit.
                        lb.ForeColor = (currPrintData == data ? MxColor.Default.text_red : (data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit));
                    };
                    lb.MouseUp += delegate
                    {
                        lb.BackColor = Color.Transparent;
                        lb.ForeColor = (currPrintData == data ? MxColor.Default.text_red : (data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit));
                    };
                    // Makes this row the selection, recolours all rows, and loads the row's
                    // settings into the right-hand controls.
                    lb.Click += delegate
                    {
                        if(data == null)
                            return;

                        this.currLabel = lb;
                        this.currPrintData = data;

                        lb.ForeColor = MxColor.Default.text_red;

                        // The previous selection and every other row go back to the colour for
                        // their print state.
                        foreach(ClickLabel temLabel in lbList.Keys)
                        {
                            lb.BackColor = Color.Transparent;
                            if(temLabel != lb && lbList[temLabel] != null)
                            {
                                temLabel.ForeColor = lbList[temLabel].IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                            }
                        }

                        rbShow.Visible = true;
                        rbHide.Visible = true;
                        // currPrintData already points at this row, so any CheckedChanged raised
                        // here writes back the same IsPrint value it was read from.
                        if(data.IsPrint)
                        {
                            rbShow.Checked = true;
                        }
                        else
                        {
                            rbHide.Checked = true;
                        }

                        // Barcode rows have no font choice.
                        lbFont.Visible = data.Type != Device.print.PrintDataType.BAR_CODE;
                        cbFont.Visible = data.Type != Device.print.PrintDataType.BAR_CODE;
                        // This fires SelectedIndexChanged, which applies the chosen font and
                        // padding to this label.
                        cbFont.SelectedIndex = (int)data.Font - 1;
                    };
                    return;
                }
            }
            // Loop entries have no label of their own. Their children are shown in place,
            // recursively, keeping template order.
            if(data.Type == PrintDataType.LIST)
            {
                foreach(PrintData child in data.ListData)
                {
                    showData(child);
                }
            }
        }
        /// <summary>
        /// Writes the amount and blank-line controls into setting, then saves it under
        /// "print_setting". Font and show/hide edits are already in setting, so they are saved too.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            setting.TemplateSetting.IsPrintOrderPrice = !cbHidePrice.Checked;
            // SelectedIndex is saved as the blank-line count. With no item selected it would be
            // -1.
            setting.TemplateSetting.OrderTemplate["space"].FeedPaperCount = cbSpace.SelectedIndex;
            setting.TemplateSetting.OrderTemplate["topSpace"].FeedPaperCount = cbTopSpace.SelectedIndex;

            // Saving then reloading into CashierPool keeps the shared print setting in step with
            // what was just written.
            CashierConfig.SaveSetting("print_setting", setting);
            // The setting is read back from config rather than reusing this object, so CashierPool
            // holds the saved form.
            CashierPool.printSetting = CashierConfig.getPrintSetting();
            DialogManage.getInstance().showToast("保存成功", 2);
            // The main window is notified only after the new setting is in CashierPool.
            MxUiManage.getInstance().sendMessage<FormMain>(FormMain.REFRESH_TAB_BUTTON, 4, false);
            Close();
        }
        /// <summary>
        /// Enter saves. Up and Down move the selection to the previous or next changeable row and
        /// wrap around at the ends. The base handler runs first for every key.
        /// </summary>
        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);
            // currLabel is always a registered, changeable row, so this index is valid and each
            // loop below ends, at worst back on the current row.
            int currIndex = listLabel.IndexOf(currLabel);
            switch(keycode)
            {
                case Keys.Return:
                    // Enter saves and closes, the same as the button.
                    btnSave_Click(null, null);
                    return;
                case Keys.Up:
                    //向上
                    while(true)
                    {
                        // Example with 4 rows: from index 0, Up goes to -1, which wraps to 3. If
                        // row 3 cannot be changed, the next pass tries 2, then 1.
                        currIndex--;
                        if(currIndex < 0)
                        {
                            currIndex = listLabel.Count - 1;
                            if(lbList[listLabel[currIndex]].IsCanChange)
                            {
                                listLabel[currIndex].PerformClick();
                                break;
                            }
                        }
                        else if(lbList[listLabel[currIndex]].IsCanChange)
                        {
                            listLabel[currIndex].PerformClick();
                            break;
                        }
                    }
                    break;
                case Keys.Down:
                    //向下
                    while(true)
                    {
                        // Example with 4 rows: from index 3, Down goes to 4, which wraps to 0. If
                        // row 0 cannot be changed, later passes try 1, 2 and so on.
                        currIndex++;
                        if(currIndex > listLabel.Count - 1)
                        {
                            currIndex = 0;
                            if(lbList[listLabel[currIndex]].IsCanChange)
                            {
                                listLabel[currIndex].PerformClick();
                                break;
                            }
                        }
                        else if(lbList[listLabel[currIndex]].IsCanChange)
                        {
                            listLabel[currIndex].PerformClick();
                            break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the Mx combos, checkbox and radios created
        /// with it, before the base dialog cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a two-column table with the scrolling preview on the left and a 110 px
        /// settings panel on the right. Below them is a 50 px row where the save button spans both
        /// columns. The font, show/hide, head and foot blank-line and hide-amount controls are
        /// stacked in that settings panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.cbTopSpace = new MxCombobox(this.components);
            this.label1 = new Label();
            this.cbSpace = new MxCombobox(this.components);
            this.lbSpace = new Label();
            this.cbHidePrice = new MxCheckBox(this.components);
            this.rbHide = new MxRadioButton(this.components);
            this.rbShow = new MxRadioButton(this.components);
            this.lbShow = new Label();
            this.cbFont = new MxCombobox(this.components);
            this.lbFont = new Label();
            this.btnSave = new MxButton();
            this.scrollPanel1 = new ScrollPanel();
            this.flPanel = new ScrollFlowlayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.scrollPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 72.68408F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.scrollPanel1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 89.84881F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new Size(421, 482);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbTopSpace);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbSpace);
            this.panel1.Controls.Add(this.lbSpace);
            this.panel1.Controls.Add(this.cbHidePrice);
            this.panel1.Controls.Add(this.rbHide);
            this.panel1.Controls.Add(this.rbShow);
            this.panel1.Controls.Add(this.lbShow);
            this.panel1.Controls.Add(this.cbFont);
            this.panel1.Controls.Add(this.lbFont);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(311, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(110, 432);
            this.panel1.TabIndex = 0;
            // 
            // cbTopSpace
            // 
            this.cbTopSpace.BackColor = Color.White;
            this.cbTopSpace.Data = null;
            this.cbTopSpace.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTopSpace.FlatStyle = FlatStyle.Flat;
            this.cbTopSpace.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.cbTopSpace.FormattingEnabled = true;
            this.cbTopSpace.Location = new Point(11, 200);
            this.cbTopSpace.Margin = new Padding(0);
            this.cbTopSpace.Name = "cbTopSpace";
            this.cbTopSpace.Size = new Size(85, 27);
            this.cbTopSpace.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 177);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "头部空白行";
            // 
            // cbSpace
            // 
            this.cbSpace.BackColor = Color.White;
            this.cbSpace.Data = null;
            this.cbSpace.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSpace.FlatStyle = FlatStyle.Flat;
            this.cbSpace.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.cbSpace.FormattingEnabled = true;
            this.cbSpace.Location = new Point(11, 266);
            this.cbSpace.Margin = new Padding(0);
            this.cbSpace.Name = "cbSpace";
            this.cbSpace.Size = new Size(85, 27);
            this.cbSpace.TabIndex = 6;
            // 
            // lbSpace
            // 
            this.lbSpace.AutoSize = true;
            this.lbSpace.Location = new Point(11, 243);
            this.lbSpace.Name = "lbSpace";
            this.lbSpace.Size = new Size(65, 12);
            this.lbSpace.TabIndex = 5;
            this.lbSpace.Text = "底部空白行";
            // 
            // cbHidePrice
            // 
            this.cbHidePrice.AutoSize = true;
            this.cbHidePrice.Data = null;
            this.cbHidePrice.Location = new Point(11, 311);
            this.cbHidePrice.Name = "cbHidePrice";
            this.cbHidePrice.Size = new Size(96, 16);
            this.cbHidePrice.TabIndex = 7;
            this.cbHidePrice.Text = "隐藏金额模块";
            this.cbHidePrice.UseVisualStyleBackColor = true;
            // 
            // rbHide
            // 
            this.rbHide.Location = new Point(11, 134);
            this.rbHide.Name = "rbHide";
            this.rbHide.Size = new Size(85, 24);
            this.rbHide.TabIndex = 4;
            this.rbHide.TabStop = true;
            this.rbHide.Text = "隐藏";
            this.rbHide.UseVisualStyleBackColor = true;
            // 
            // rbShow
            // 
            this.rbShow.Location = new Point(11, 104);
            this.rbShow.Name = "rbShow";
            this.rbShow.Size = new Size(85, 24);
            this.rbShow.TabIndex = 3;
            this.rbShow.TabStop = true;
            this.rbShow.Text = "显示";
            this.rbShow.UseVisualStyleBackColor = true;
            // 
            // lbShow
            // 
            this.lbShow.AutoSize = true;
            this.lbShow.Location = new Point(9, 84);
            this.lbShow.Name = "lbShow";
            this.lbShow.Size = new Size(59, 12);
            this.lbShow.TabIndex = 2;
            this.lbShow.Text = "显示/隐藏";
            // 
            // cbFont
            // 
            this.cbFont.BackColor = Color.White;
            this.cbFont.Data = null;
            this.cbFont.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFont.FlatStyle = FlatStyle.Flat;
            this.cbFont.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.cbFont.FormattingEnabled = true;
            this.cbFont.Location = new Point(13, 38);
            this.cbFont.Margin = new Padding(0);
            this.cbFont.Name = "cbFont";
            this.cbFont.Size = new Size(85, 27);
            this.cbFont.TabIndex = 1;
            // 
            // lbFont
            // 
            this.lbFont.AutoSize = true;
            this.lbFont.Location = new Point(11, 16);
            this.lbFont.Name = "lbFont";
            this.lbFont.Size = new Size(53, 12);
            this.lbFont.TabIndex = 0;
            this.lbFont.Text = "字体字号";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top;
            this.btnSave.BackColor = Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.btnSave, 2);
            this.btnSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSave.DownBack = null;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSave.IsDrawGlass = false;
            this.btnSave.IsLimit = false;
            this.btnSave.Location = new Point(150, 444);
            this.btnSave.Margin = new Padding(0, 12, 0, 5);
            this.btnSave.MouseBack = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NormlBack = null;
            this.btnSave.PressForeColor = Color.Empty;
            this.btnSave.Radius = 4;
            this.btnSave.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSave.Selectable = false;
            this.btnSave.Size = new Size(121, 33);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存(Enter)";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // scrollPanel1
            // 
            this.scrollPanel1.AutoScroll = true;
            this.scrollPanel1.Controls.Add(this.flPanel);
            this.scrollPanel1.Dock = DockStyle.Fill;
            this.scrollPanel1.Location = new Point(0, 0);
            this.scrollPanel1.Margin = new Padding(0);
            this.scrollPanel1.Name = "scrollPanel1";
            this.scrollPanel1.Size = new Size(311, 432);
            this.scrollPanel1.TabIndex = 3;
            // 
            // flPanel
            // 
            this.flPanel.AutoScroll = true;
            this.flPanel.Dock = DockStyle.Fill;
            this.flPanel.Location = new Point(0, 0);
            this.flPanel.Name = "flPanel";
            this.flPanel.Size = new Size(311, 432);
            this.flPanel.TabIndex = 0;
            // 
            // TemplateOrderDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(429, 520);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TemplateOrderDialog";
            this.Text = "修改商城结算单模板";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.scrollPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
