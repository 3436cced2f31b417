/*
 * Loads the print settings, renders every visible text entry of the order-all template as a label
 * between two spacer labels, and lets the user edit one selected entry at a time. The entry is
 * chosen by clicking or with the Up/Down keys. The show/hide radio buttons and font combo box
 * write straight into the selected PrintData, so edits live in the loaded setting object until
 * Save persists it. The constructor must call addText before its initial-selection lines, because
 * addText loads setting and picks currLabel and currPrintData. Save copies the two blank-line
 * counts, stores the settings, refreshes the shared copy and closes.
 */
using Device.print;
using System;
using System.Collections.Generic;
using CashierNew.application.app.utils;
using CashierNew.application.app.manage;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CashierNew.application.view.form;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    public partial class TemplateAllOrderDialog : BaseDialog
    {
        /// <summary>
        /// Maps each rendered template label to its PrintData; Click handlers and keyboard
        /// navigation read entries through it. Spacer labels are never added here.
        /// </summary>
        private Dictionary<ClickLabel, PrintData> lbList = new Dictionary<ClickLabel, PrintData>();
        /// <summary>
        /// Labels in creation order, depth-first through LIST children; PressEvent walks this order
        /// and wraps at both ends.
        /// </summary>
        private List<ClickLabel> listLabel = new List<ClickLabel>();
        /// <summary>
        /// Selected entry, first set by showData to the first changeable entry, then by each label
        /// click; the radio and font handlers edit this object in place.
        /// </summary>
        private PrintData currPrintData;
        private ClickLabel currLabel;
        /// <summary>
        /// Loaded by addText; btnSave_Click writes this same instance back.
        /// </summary>
        private SettingPrint setting;

        public TemplateAllOrderDialog()
        {
            InitializeComponent();

            // Width is fixed at 450 while the designer height is kept.
            Size = new Size(450, Height);

            cbFont.Items.Add("小号");
            cbFont.Items.Add("中号");
            cbFont.Items.Add("大号");

            // Items 0 through 10 make SelectedIndex equal the blank-line count; for example index
            // 3 is the "3行" item and saves FeedPaperCount 3. A stored count above 10 would make
            // the SelectedIndex assignments below throw.
            for (int i = 0; i <= 10; i++)
            {
                cbSpace.Items.Add(i + "行");
                cbTopSpace.Items.Add(i + "行");
            }

            new UiParams<Label>().Add(label1).Add(lbSpace).Add(lbFont).Add(lbShow).updateUI((lb) =>
            {
                lb.Font = MxFont.Default.font_10px;
                lb.ForeColor = MxColor.Default.text_2;
            });

            new UiParams<MxRadioButton>().Add(rbHide).Add(rbShow).updateUI((rb) =>
            {
                rb.Font = MxFont.Default.font_10px;
                rb.ForeColor = MxColor.Default.text_1;
            });

            new UiParams<MxCombobox>().Add(cbTopSpace).Add(cbFont).Add(cbSpace).updateUI((cb) =>
            {
                cb.Font = MxFont.Default.font_10px;
                cb.ForeColor = MxColor.Default.text_1;
            });

            btnSave.initStyle(ButtonType.raduis32_fill);

            // Must run before the handlers and selection code below, since it loads setting and
            // sets currLabel and currPrintData.
            addText();
            flPanel.refreshScroll();

            // IsPrint follows rbShow.Checked alone; rbHide has no handler of its own.
            rbShow.CheckedChanged += (object sender, EventArgs e) =>
            {
                if (currPrintData != null)
                {
                    currPrintData.IsPrint = rbShow.Checked;
                }
            };

            cbFont.SelectedIndexChanged += (object sender, EventArgs e) =>
            {
                if (currPrintData != null)
                {
                    switch (cbFont.SelectedIndex)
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
                    // LEFT_SIDE entries are re-padded under the new font so TemText stays pushed
                    // to the right edge, using the same loop as showData.
                    if (currPrintData.Align == Align.LEFT_SIDE)
                    {
                        bool istrue = true;
                        string text = " ";
                        string str = string.Empty;
                        while (istrue)
                        {
                            str = currPrintData.Text + text + currPrintData.TemText;
                            Size size = TextRenderer.MeasureText(str, currLabel.Font);
                            // Spaces grow until the measured text reaches label width minus 5 px,
                            // or the space count exceeds the label width in pixels. With a 286 px
                            // label that caps padding at 287 spaces.
                            if (size.Width >= currLabel.Width - 5 || text.Length > currLabel.Width)
                            {
                                istrue = false;
                            }
                            else
                            {
                                text += " ";
                            }
                        }
                        currLabel.Text = str;
                    }
                }
            };

            // Marks the initial selection red and syncs the controls to it. Setting SelectedIndex
            // raises the font handler, which re-applies the font and padding to currLabel.
            currLabel.ForeColor = MxColor.Default.text_red;
            cbFont.SelectedIndex = (int)currPrintData.Font - 1;
            rbShow.Checked = currPrintData.IsPrint;
            rbHide.Checked = !currPrintData.IsPrint;

            InitUI();

            // The spacer entries are keyed "space" and "topSpace", and their counts are used
            // directly as combo indexes.
            cbSpace.SelectedIndex = setting.TemplateSetting.OrderAllTemplate["space"].FeedPaperCount;
            cbTopSpace.SelectedIndex = setting.TemplateSetting.OrderAllTemplate["topSpace"].FeedPaperCount;
        }

        public void addText()
        {
            // Settings are read fresh each time the dialog opens; nothing is persisted until
            // btnSave_Click.
            setting = CashierConfig.getPrintSetting();

            //顶部吐纸
            flPanel.Controls.Add(getSpaceText("头部打印空白行"));

            foreach (PrintData data in setting.TemplateSetting.OrderAllTemplate.Values)
            {
                showData(data);
            }

            //底部吐纸
            flPanel.Controls.Add(getSpaceText("底部打印空白行"));
        }

        /// <summary>
        /// Spacer labels get no handlers and are kept out of lbList and listLabel, so they can
        /// never be selected or navigated to.
        /// </summary>
        private ClickLabel getSpaceText(string text)
        {
            ClickLabel label = new ClickLabel();
            label.Text = text;
            label.ForeColor = MxColor.Default.text_2;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.BackColor = MxColor.Default.line_under;
            label.Size = new Size(flPanel.Width - 25, 25);
            return label;
        }

        /// <summary>
        /// Only TEXT entries with IsTemShow become labels, and LIST entries recurse into their
        /// children. Any other entry produces nothing.
        /// </summary>
        private void showData(PrintData data)
        {
            if (data.Type == PrintDataType.TEXT && data.IsTemShow)
            {
                ClickLabel label = new ClickLabel();
                label.Text = data.Text + data.TemText;
                // Entries that are not printed are drawn in text_edit color instead of text_1.
                label.ForeColor = data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                // Width scales by data.Width out of 32, where 0 and 32 both mean full width. With
                // the 311 px panel the base is 286, so Width 16 gives 143 px.
                label.Size = new Size((int)((flPanel.Width - 25) * ((data.Width == 0 || data.Width == 32) ? 1 : (data.Width * 1.0 / 32))), 25);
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
                switch (data.Align)
                {
                    case Align.LEFT:
                    case Align.CENTER:
                    case Align.right:
                        {
                            label.TextAlign = (data.Align == Align.LEFT) ? ContentAlignment.MiddleLeft : (data.Align == Align.right) ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
                            // Divider entries are rebuilt as data.Text flanked by equal dash runs,
                            // which grow one dash per side until the text reaches label width
                            // minus 10 px. The result is then centered, whatever the entry's own
                            // alignment.
                            if (label.Text.Contains("-----"))
                            {
                                bool istrue = true;
                                string text = "-";
                                string str = string.Empty;
                                while (istrue)
                                {
                                    str = text + data.Text + text;
                                    Size size = TextRenderer.MeasureText(str, label.Font);
                                    if (size.Width >= label.Width - 10)
                                    {
                                        istrue = false;
                                    }
                                    else
                                    {
                                        text += "-";
                                    }
                                }
                                label.TextAlign = ContentAlignment.MiddleCenter;
                                label.Text = str;
                            }
                            break;
                        }
                    // LEFT_SIDE puts Text at the left and pushes TemText right with spaces until
                    // the label width is filled.
                    case Align.LEFT_SIDE:
                        {
                            bool istrue = true;
                            string text = " ";
                            string str = string.Empty;
                            while (istrue)
                            {
                                str = data.Text + text + data.TemText;
                                Size size = TextRenderer.MeasureText(str, label.Font);
                                if (size.Width >= label.Width - 5 || text.Length > label.Width)
                                {
                                    istrue = false;
                                }
                                else
                                {
                                    text += " ";
                                }
                            }
                            label.TextAlign = ContentAlignment.MiddleLeft;
                            label.Text = str;
                            break;
                        }
                    default:
                        label.TextAlign = ContentAlignment.MiddleLeft;
                        break;
                }
                flPanel.Controls.Add(label);
                // Non-changeable labels are registered too, so keyboard navigation can step over
                // them by checking IsCanChange.
                lbList[label] = data;
                listLabel.Add(label);
                if (data.IsCanChange)
                {
                    // The first changeable entry becomes the initial selection that the
                    // constructor colors and syncs.
                    if (currLabel == null)
                    {
                        currLabel = label;
                        currPrintData = data;
                    }
                    // Press highlights the label; leave and release restore it to red when
                    // selected, otherwise to a color chosen by IsPrint.
                    label.MouseDown += (object sender, MouseEventArgs e) =>
                    {
                        label.BackColor = MxColor.Default.them_2;
                        label.ForeColor = MxColor.Default.color_white;
                    };
                    label.MouseLeave += (object sender, EventArgs e) =>
                    {
                        label.BackColor = Color.Transparent;
                        label.ForeColor = currPrintData == data ? MxColor.Default.text_red : data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                    };
                    label.MouseUp += (object sender, MouseEventArgs e) =>
                    {
                        label.BackColor = Color.Transparent;
                        label.ForeColor = currPrintData == data ? MxColor.Default.text_red : data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                    };
                    label.Click += (object sender, EventArgs e) =>
                    {
                        if (data == null)
                        {
                            return;
                        }
                        // Selection is updated before the radios and combo box are set, so their
                        // change handlers write into this entry and not the previous one.
                        currLabel = label;
                        currPrintData = data;
                        label.ForeColor = MxColor.Default.text_red;

                        // Repaints every other registered label's text color from its own IsPrint
                        // value.
                        foreach (var tem in lbList.Keys)
                        {
                            label.BackColor = Color.Transparent;
                            if (tem != label && lbList[tem] != null)
                            {
                                tem.ForeColor = lbList[tem].IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                            }
                        }
                        rbShow.Visible = true;
                        rbHide.Visible = true;
                        if (data.IsPrint)
                        {
                            // Checking the radio button raises CheckedChanged, which writes
                            // IsPrint back to currPrintData. This is why currPrintData is assigned
                            // before the radio is checked.
                            rbShow.Checked = true;
                        }
                        else
                        {
                            rbHide.Checked = true;
                        }

                        // When the index changes, the font handler runs and re-pads this label. If
                        // the index is unchanged, ComboBox raises no event and the label keeps its
                        // text.
                        cbFont.SelectedIndex = (int)data.Font - 1;
                    };
                }
            }
            else if (data.Type == PrintDataType.LIST)
            {
                // Children are rendered in place, flattening nested lists into one run of labels.
                foreach (var childData in data.ListData)
                {
                    showData(childData);
                }
            }
        }

        /// <summary>
        /// Only the two blank-line counts are copied here, because font and print flags were
        /// already written into setting's PrintData objects. The settings are then saved under
        /// "print_setting" and reloaded into CashierPool.printSetting, so the rest of the app sees
        /// the new template.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            setting.TemplateSetting.OrderAllTemplate["space"].FeedPaperCount = cbSpace.SelectedIndex;
            setting.TemplateSetting.OrderAllTemplate["topSpace"].FeedPaperCount = cbTopSpace.SelectedIndex;
            CashierConfig.SaveSetting("print_setting", setting);

            CashierPool.printSetting = CashierConfig.getPrintSetting();
            DialogManage.getInstance().showToast("保存成功", 2);
            MxUiManage.getInstance().sendMessage<FormMain>(FormMain.REFRESH_TAB_BUTTON, 4, false);

            Close();
        }

        /// <summary>
        /// Return saves. Up and Down move to the previous or next changeable label, wrapping
        /// around, and call PerformClick so the label's Click handler updates the selection and
        /// controls.
        /// </summary>
        protected override void PressEvent(Keys keycode)
        {
            base.PressEvent(keycode);

            // IndexOf gives -1 when currLabel is null or unregistered; Down then starts at index
            // 0, and Up wraps to the last label.
            int index = listLabel.IndexOf(currLabel);

            bool isFirst = true;

            switch (keycode)
            {
                case Keys.Return:
                    btnSave_Click(null, null);
                    break;
                case Keys.Up:
                    // isFirst never changes, so the loop ends only through break when a changeable
                    // label is found. With 5 labels and index 0, Up goes to -1, wraps to 4, and
                    // clicks that label if changeable.
                    while (isFirst)
                    {
                        index--;
                        if (index < 0)
                        {
                            index = listLabel.Count - 1;
                            if (lbList[listLabel[index]].IsCanChange)
                            {
                                listLabel[index].PerformClick();
                                break;
                            }
                        }
                        else
                        {
                            if (lbList[listLabel[index]].IsCanChange)
                            {
                                listLabel[index].PerformClick();
                                break;
                            }
                        }
                    }
                    break;
                case Keys.Down:
                    // Mirror of Up: moving past the last label wraps to index 0 before checking
                    // IsCanChange.
                    while (isFirst)
                    {
                        index++;
                        if (index > listLabel.Count - 1)
                        {
                            index = 0;
                            if (lbList[listLabel[index]].IsCanChange)
                            {
                                listLabel[index].PerformClick();
                                break;
                            }
                        }
                        else
                        {
                            if (lbList[listLabel[index]].IsCanChange)
                            {
                                listLabel[index].PerformClick();
                                break;
                            }
                        }
                    }
                    break;
            }
        }
    }
}
