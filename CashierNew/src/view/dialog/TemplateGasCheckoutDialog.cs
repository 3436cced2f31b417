/*
 * Lets the user edit the gas checkout print template and preview it. addText loads the shared
 * print setting and fills a scrolling preview with one label per shown text or barcode line,
 * framed by header and footer spacers. Only one changeable line is current at a time and is drawn
 * red. The side controls write its print flag and font straight into the setting object, and two
 * combos set the header and footer blank-line counts. Save stores the setting, reloads the cached
 * copy, notifies the main window and closes; Enter saves, and Up and Down move the selection
 * through the preview.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.view.form;
using CashierNew.application.view.widget;
using CashierNew.application.model.data;
using CashierNew.Properties;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Device.print;

namespace CashierNew.application.view.dialog
{
    public class TemplateGasCheckoutDialog : BaseDialog
    {
        /// <summary>
        /// The template line the side controls edit. It is set by addText and by a label's Click,
        /// and the rbShow and cbFont handlers write into it.
        /// </summary>
        private PrintData currPrintData = null;

        /// <summary>
        /// Preview label paired with currPrintData; the font handler resizes its text so the
        /// preview follows the chosen print size.
        /// </summary>
        private ClickLabel currLabel = null;

        Dictionary<ClickLabel, PrintData> lbList = new Dictionary<ClickLabel, PrintData>();
        List<ClickLabel> listLabel = new List<ClickLabel>();

        /// <summary>
        /// Loaded in addText and null until then. The editors mutate this one object, and
        /// btnSave_Click passes the same object to SaveSetting.
        /// </summary>
        private SettingPrint setting = null;

        /// <summary>
        /// Selects the narrow layout: dialog width 450 instead of 550, and no half-width fields in
        /// the preview.
        /// </summary>
        private bool use58 = false;

        private System.ComponentModel.IContainer components = null;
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
        private MxCombobox cbSpace;
        private Label lbSpace;
        private MxCombobox cbTopSpace;
        private Label label1;

        public TemplateGasCheckoutDialog(bool use58)
        {
            InitializeComponent();

            this.use58 = use58;

            // Only the width depends on the paper choice; the height is kept from the designer
            // size.
            this.Size = new Size(use58 ? 450 : 550, this.Height);

            // The item order fixes the font handler's cases: item 0 is the smallest print size and
            // item 2 the largest.
            cbFont.Items.Add("小号");
            cbFont.Items.Add("中号");
            cbFont.Items.Add("大号");

            // Both combos get eleven items, 0 to 10 lines, so an item's index equals its line
            // count.
            for (int i = 0; i <= 10; i++)
            {
                cbSpace.Items.Add(i + "行");
                cbTopSpace.Items.Add(i + "行");
            }

            new UiParams<Label>()
                  .Add(label1)
                  .Add(lbSpace)
                  .Add(lbFont)
                  .Add(lbShow)
                  .updateUI(lb =>
                  {
                      lb.Font = MxFont.Default.font_10px;
                      lb.ForeColor = MxColor.Default.text_2;
                  });

            new UiParams<MxRadioButton>()
                  .Add(rbHide)
                  .Add(rbShow)
                  .updateUI(rb =>
                  {
                      rb.Font = MxFont.Default.font_10px;
                      rb.ForeColor = MxColor.Default.text_1;
                  });

            new UiParams<MxCombobox>()
                .Add(cbTopSpace)
                 .Add(cbFont)
                 .Add(cbSpace)
                 .updateUI(cb =>
                 {
                     cb.Font = MxFont.Default.font_10px;
                     cb.ForeColor = MxColor.Default.text_1;
                 });

            btnSave.initStyle(ButtonType.raduis32_fill);

            // addText fills setting, listLabel and the initial selection. Everything below that
            // reads setting, currLabel or currPrintData depends on it running first.
            addText();

            flPanel.refreshScroll();

            // Edits go straight into the shared setting object, so changes stay in memory until
            // Save writes them.
            rbShow.CheckedChanged += (sender, e) =>
            {
                // The label's colour is not changed here; it is recomputed on mouse up, on mouse
                // leave or when another line is clicked.
                if (currPrintData != null)
                    currPrintData.IsPrint = rbShow.Checked;
            };

            cbFont.SelectedIndexChanged += (sender, e) =>
            {
                if (currPrintData != null)
                {
                    // For example, index 1 stores CU_SIZE and shows the preview at 12px. Any other
                    // index, such as -1 when the selection is cleared, leaves both unchanged.
                    switch (cbFont.SelectedIndex)
                    {
                        case 0:
                            this.currPrintData.Font = Device.print.Font.ZHONG_SIZE;
                            this.currLabel.Font = MxFont.Default.font_10px;
                            break;

                        case 1:
                            this.currPrintData.Font = Device.print.Font.CU_SIZE;
                            this.currLabel.Font = MxFont.Default.font_12px;
                            break;

                        case 2:
                            this.currPrintData.Font = Device.print.Font.biggest;
                            this.currLabel.Font = MxFont.Default.font_16px;
                            break;
                    }
                }
            };

            // This runs after addText, which sets currLabel and currPrintData to the first
            // changeable line; if the template has no line with IsCanChange, both are still null
            // here and the constructor throws.
            currLabel.ForeColor = MxColor.Default.text_red;

            // The combo index is the font enum value minus one, so Small, Middle and Large are
            // taken to map to 1, 2 and 3 and to items 0, 1 and 2; reordering the items or the enum
            // breaks this. Setting the index here also raises SelectedIndexChanged, which syncs
            // the first label's font.
            cbFont.SelectedIndex = ((int)currPrintData.Font) - 1;
            // If this changes rbShow's state, its handler writes the same IsPrint value back, so
            // the data stays unchanged.
            rbShow.Checked = currPrintData.IsPrint;
            rbHide.Checked = !currPrintData.IsPrint;

            this.InitUI();

            // The combo items are 0 to 10 lines, so the index equals the blank-line count; a
            // stored FeedPaperCount above 10 or below 0 makes this assignment throw.
            cbSpace.SelectedIndex = setting.TemplateSetting.GasTemplate["space2"].FeedPaperCount;

            // topSpace holds the header blank lines and space2 the footer ones, matching the
            // captions of cbTopSpace and cbSpace.
            cbTopSpace.SelectedIndex = setting.TemplateSetting.GasTemplate["topSpace"].FeedPaperCount;
        }

        /// <summary>
        /// Loads the print setting and builds one label per visible text or barcode line, framed by
        /// the header and footer spacer labels.
        /// </summary>
        public void addText()
        {
            // The same object is then read by the label loop below and kept for editing and
            // saving.
            setting = CashierConfig.getPrintSetting();

            // The header spacer is added before any line so the preview keeps the printed order,
            // and the footer spacer is added last.
            flPanel.Controls.Add(getSpaceText("头部打印空白行"));

            // The enumeration order of Values sets both the preview order and the order used by Up
            // and Down navigation.
            foreach (var data in setting.TemplateSetting.GasTemplate.Values)
            {
                if ((data.Type == PrintDataType.TEXT
               || data.Type == PrintDataType.BAR_CODE)
               && data.IsTemShow)
                {
                    // The preview text joins the line's caption with its sample value. Lines that
                    // are not printed are drawn in the edit colour rather than the normal text
                    // colour.
                    var label = new ClickLabel()
                    {
                        Text = data.Text + data.TemText,
                        ForeColor = data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit,
                        Size = new Size(flPanel.Width - 25, 25)
                    };

                    // On the wider paper these fields are half width so two of them share a row in
                    // the flow panel, approximating the printed two-column layout; at 58 they stay
                    // full width.
                    if (!use58)
                        if (data.Text.Equals("操作人：") || data.Text.Equals("交易类型：") || data.Text.Equals("枪号：")
                            || data.Text.Equals("名称：") || data.Text.Equals("会员卡号：")
                            || data.Text.Equals("会员等级：") || data.Text.Equals("剩余积分：") || data.Text.Equals("当前余额："))
                        {
                            // For example, at the designer panel width of 311, full labels are 286
                            // wide and half labels 140. Two half labels plus their default margins
                            // take 292, so they fit on one row.
                            label.Size = new Size(flPanel.Width / 2 - 15, 25);
                        }


                    // CENTER centres the preview text; any alignment other than CENTER or
                    // LEFT_SIDE shows left aligned.
                    switch (data.Align)
                    {
                        case Align.CENTER:
                            label.TextAlign = ContentAlignment.MiddleCenter;
                            break;

                        case Align.LEFT_SIDE:
                            label.TextAlign = ContentAlignment.MiddleRight;
                            break;
                        default:
                            label.TextAlign = ContentAlignment.MiddleLeft;
                            break;
                    }

                    // Same font mapping as the cbFont handler. A font value outside these three
                    // cases keeps the label's default font.
                    switch (data.Font)
                    {
                        case Device.print.Font.ZHONG_SIZE:
                            label.Font = MxFont.Default.font_10px;
                            break;

                        case Device.print.Font.CU_SIZE:
                            label.Font = MxFont.Default.font_12px;

                            break;
                        case Device.print.Font.biggest:
                            label.Font = MxFont.Default.font_16px;
                            break;
                    }


                    if (data.Type == PrintDataType.BAR_CODE)
                    {
                        // The preview image encodes the line's sample value at 120 by 30.
                        label.Image = ZxingUtil.CreateBarCode(data.TemText, 120, 30, false);
                        label.ImageAlign = ContentAlignment.TopCenter;
                        // A barcode line is shown as a taller row with the preview image above a
                        // fixed caption, replacing the text set above.
                        label.Size = new Size(flPanel.Width - 25, 60);
                        label.Padding = new Padding(0, 5, 0, 0);
                        label.TextAlign = ContentAlignment.BottomCenter;
                        label.Text = "流水号条形码";
                    }

                    flPanel.Controls.Add(label);
                    // lbList maps every shown label to its data for recolouring on click, while
                    // listLabel keeps display order for arrow-key navigation.
                    lbList[label] = data;
                    listLabel.Add(label);

                    // Only changeable lines get click handlers and can become current; the first
                    // one found is selected initially.
                    if (data.IsCanChange)
                    {
                        if (currLabel == null)
                        {
                            currLabel = label;
                            currPrintData = data;
                        }

                        // The pressed colours give click feedback; MouseUp and MouseLeave restore
                        // them.
                        label.MouseDown += (sender, e) =>
                        {
                            label.BackColor = MxColor.Default.them_2;
                            label.ForeColor = MxColor.Default.color_white;
                        };

                        label.MouseLeave += (sender, e) =>
                        {
                            label.BackColor = Color.Transparent;
                            // The current line stays red, otherwise the colour reflects whether
                            // the line is printed, matching the colours used when labels are
                            // created.
                            label.ForeColor = currPrintData == data ? MxColor.Default.text_red : data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                        };

                        // Same colour rule as MouseLeave, so releasing the mouse on the label ends
                        // the pressed look at once.
                        label.MouseUp += (sender, e) =>
                        {
                            label.BackColor = Color.Transparent;
                            label.ForeColor = currPrintData == data ? MxColor.Default.text_red : data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;

                        };

                        label.Click += (sender, e) =>
                        {
                            if (data == null) return;
                            currLabel = label;
                            currPrintData = data;

                            // The clicked label turns red, and the loop below returns each other
                            // label to its print-state colour, clearing the red from the previous
                            // current line.
                            label.ForeColor = MxColor.Default.text_red;

                            foreach (ClickLabel c in lbList.Keys)
                            {
                                label.BackColor = Color.Transparent;

                                if (c != label && lbList[c] != null)
                                {
                                    c.ForeColor = lbList[c].IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                                }
                            }

                            rbShow.Visible = true;
                            rbHide.Visible = true;

                            // Checking one radio button gives the side controls the clicked line's
                            // state. Any rbShow handler call this causes writes back the value
                            // IsPrint already holds.
                            if (data.IsPrint)
                            {
                                rbShow.Checked = true;
                            }
                            else
                            {
                                rbHide.Checked = true;
                            }

                            // Barcode lines have no font choice, so the font controls are hidden
                            // while one is selected.
                            this.lbFont.Visible = data.Type != PrintDataType.BAR_CODE;
                            this.cbFont.Visible = data.Type != PrintDataType.BAR_CODE;

                            // Same index mapping as in the constructor; this also updates
                            // currLabel's font through SelectedIndexChanged.
                            cbFont.SelectedIndex = (int)data.Font - 1;
                        };
                    }
                }
            }

            flPanel.Controls.Add(getSpaceText("底部打印空白行"));
        }

        /// <summary>
        /// Spacer labels are not added to lbList or listLabel, so they cannot be selected or
        /// reached with the arrow keys.
        /// </summary>
        private ClickLabel getSpaceText(string text)
        {
            return new ClickLabel()
            {
                Text = text,
                ForeColor = MxColor.Default.text_2,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = MxColor.Default.line_under,
                Size = new Size(flPanel.Width - 25, 25)
            };
        }

        /// <summary>
        /// IsPrint and Font edits are already in setting through the control handlers; this step
        /// adds only the two blank-line counts before storing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The selected index is stored directly as the count of blank lines to feed, so item i
            // always means i lines.
            setting.TemplateSetting.GasTemplate["space2"].FeedPaperCount = cbSpace.SelectedIndex;

            setting.TemplateSetting.GasTemplate["topSpace"].FeedPaperCount = cbTopSpace.SelectedIndex;

            // After saving, the cached setting is reloaded so other screens use the stored values,
            // then the main window is notified.
            CashierConfig.SaveSetting("print_setting", setting);

            // The cache is reloaded from storage after saving rather than reusing this dialog's
            // object.
            CashierPool.printSetting = CashierConfig.getPrintSetting();

            DialogManage.getInstance().showToast("保存成功", 2);

            // The main window is told to refresh its tab buttons before the dialog closes.
            MxUiManage.getInstance().sendMessage<FormMain>(FormMain.REFRESH_TAB_BUTTON, 4, false);
            this.Close();
        }

        protected override void PressEvent(Keys keycode)
        {
            // The base handling runs first, then Enter saves and closes through the same path as
            // the button.
            base.PressEvent(keycode);
            switch (keycode)
            {
                case Keys.Enter:
                    btnSave_Click(null, null);
                    break;

                case Keys.Up:
                    {
                        // IndexOf returns -1 if currLabel is not in the list; the bounds checks
                        // then skip navigation.
                        int index = listLabel.IndexOf(currLabel);
                        // listLabel also holds non-changeable lines, which have no Click handler.
                        // Moving onto one leaves currLabel unchanged, so the next press reaches
                        // the same neighbour again.
                        if (index > 0)
                            listLabel[index - 1].PerformClick();
                    }
                    break;

                case Keys.Down:
                    {
                        int index = listLabel.IndexOf(currLabel);
                        // The index must be between 0 and Count-2 so that index + 1 stays in
                        // range. With three labels, only indices 0 and 1 move down.
                        if (index >= 0 && index < listLabel.Count - 1)
                            listLabel[index + 1].PerformClick();
                    }
                    break;
            }

        }

        /// <summary>
        /// Disposes the designer component container, which owns the combo boxes and radio buttons
        /// created with it, before the base dialog disposes.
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
        /// Lays out a two-column table: the scrolling preview on the left, a fixed 110-pixel editor
        /// column on the right, and a 50-pixel bottom row in which the save button spans both
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.cbSpace = new MxCombobox(this.components);
            this.lbSpace = new Label();
            this.rbHide = new MxRadioButton(this.components);
            this.rbShow = new MxRadioButton(this.components);
            this.lbShow = new Label();
            this.cbFont = new MxCombobox(this.components);
            this.lbFont = new Label();
            this.btnSave = new MxButton();
            this.scrollPanel1 = new ScrollPanel();
            this.flPanel = new ScrollFlowlayoutPanel();
            this.cbTopSpace = new MxCombobox(this.components);
            this.label1 = new Label();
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
            // cbSpace
            // 
            this.cbSpace.BackColor = Color.White;
            this.cbSpace.Data = null;
            this.cbSpace.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSpace.FlatStyle = FlatStyle.Flat;
            this.cbSpace.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.cbSpace.FormattingEnabled = true;
            this.cbSpace.Location = new Point(16, 274);
            this.cbSpace.Margin = new Padding(0);
            this.cbSpace.Name = "cbSpace";
            this.cbSpace.Size = new Size(85, 27);
            this.cbSpace.TabIndex = 6;
            // 
            // lbSpace
            // 
            this.lbSpace.AutoSize = true;
            this.lbSpace.Location = new Point(14, 249);
            this.lbSpace.Name = "lbSpace";
            this.lbSpace.Size = new Size(65, 12);
            this.lbSpace.TabIndex = 5;
            this.lbSpace.Text = "底部空白行";
            // 
            // rbHide
            // 
            this.rbHide.Location = new Point(13, 140);
            this.rbHide.Name = "rbHide";
            this.rbHide.Size = new Size(85, 24);
            this.rbHide.TabIndex = 4;
            this.rbHide.TabStop = true;
            this.rbHide.Text = "隐藏";
            this.rbHide.UseVisualStyleBackColor = true;
            // 
            // rbShow
            // 
            this.rbShow.Location = new Point(14, 110);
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
            this.lbShow.Location = new Point(14, 90);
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
            this.cbFont.Location = new Point(13, 40);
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
            this.btnSave.Location = new Point(135, 444);
            this.btnSave.Margin = new Padding(0, 12, 0, 5);
            this.btnSave.MouseBack = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NormlBack = null;
            this.btnSave.PressForeColor = Color.Empty;
            this.btnSave.Radius = 4;
            this.btnSave.RightToLeft = RightToLeft.No;
            this.btnSave.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSave.Selectable = false;
            this.btnSave.Size = new Size(150, 32);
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
            // cbTopSpace
            // 
            this.cbTopSpace.BackColor = Color.White;
            this.cbTopSpace.Data = null;
            this.cbTopSpace.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTopSpace.FlatStyle = FlatStyle.Flat;
            this.cbTopSpace.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.cbTopSpace.FormattingEnabled = true;
            this.cbTopSpace.Location = new Point(16, 209);
            this.cbTopSpace.Margin = new Padding(0);
            this.cbTopSpace.Name = "cbTopSpace";
            this.cbTopSpace.Size = new Size(85, 27);
            this.cbTopSpace.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 184);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "头部空白行";
            // 
            // TemplateGasCheckoutDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(429, 520);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TemplateCheckoutDialog";
            this.Text = "修改模板";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.scrollPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
