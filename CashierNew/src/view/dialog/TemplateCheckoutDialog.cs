/*
 * Lets the user edit the checkout receipt template. addText loads the print setting and builds one
 * clickable row for each shown text or barcode entry, and clicking a row makes it the current
 * entry, whose print flag and font the radio buttons and font list then change. currLabel and
 * currPrintData are the state every handler shares. The constructor attaches the radio and font
 * handlers before it sets their first values, so those assignments also run through the handlers.
 * Up and Down move between rows and skip fixed ones; Enter or the save button stores the top and
 * bottom blank-line counts in the same setting object and saves it.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CommonLib;
using Device.print;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog {
    public partial class TemplateCheckoutDialog : BaseDialog {
        /// <summary>
        /// Maps each row label to its template entry so handlers can look the entry up; the two
        /// spacer rows from getSpaceText are never added here or to listLabel.
        /// </summary>
        private Dictionary<ClickLabel, PrintData> lbList = new Dictionary<ClickLabel, PrintData>();
        /// <summary>
        /// The same row labels in display order, which Up/Down navigation walks by index.
        /// </summary>
        private List<ClickLabel> listLabel = new List<ClickLabel>();
        /// <summary>
        /// Entry edited by the rbShow and cbFont handlers; addText sets it to the first changeable
        /// entry, and a row click replaces it.
        /// </summary>
        private PrintData currPrintData;
        private ClickLabel currLabel;
        /// <summary>
        /// Loaded in addText and saved in btnSave_Click, so both work on one object.
        /// </summary>
        private SettingPrint setting;
        private bool use58;
        public TemplateCheckoutDialog(bool use58) {
            InitializeComponent();
            this.use58 = use58;
            Size = new Size(use58 ? 450 : 550, Height);
            cbFont.Items.Add("小号");
            cbFont.Items.Add("中号");
            cbFont.Items.Add("大号");
            // Adds items for 0 through 10 lines, so each item's index equals its line count; saved
            // feed counts are read and written directly as indices.
            for (int i = 0; i <= 10; i++) {
                cbSpace.Items.Add(i + "行");
                cbTopSpace.Items.Add(i + "行");
            }

            new UiParams<Label>().Add(label1).Add(lbSpace).Add(lbFont).Add(lbShow).updateUI(lb => {
                lb.Font = MxFont.Default.font_10px;
                lb.ForeColor = MxColor.Default.text_2;
            });

            new UiParams<MxRadioButton>().Add(rbHide).Add(rbShow).updateUI(rb => {
                rb.Font = MxFont.Default.font_10px;
                rb.ForeColor = MxColor.Default.text_1;
            });

            new UiParams<MxCombobox>().Add(cbTopSpace).Add(cbFont).Add(cbSpace).updateUI(cb => {
                cb.Font = MxFont.Default.font_10px;
                cb.ForeColor = MxColor.Default.text_1;
            });

            btnSave.initStyle(ButtonType.raduis32_fill);
            addText();
            flPanel.refreshScroll();
            // Only rbShow has a handler, so IsPrint always follows rbShow.Checked.
            rbShow.CheckedChanged += (sender, e) => {
                if (currPrintData != null) {
                    currPrintData.IsPrint = rbShow.Checked;
                }
            };
            cbFont.SelectedIndexChanged += (sender, e) => {
                if (currPrintData != null) {
                    // Index 0, 1 and 2 map to the three fonts in the order of cbFont's items; this
                    // must stay in step with the (int)Font - 1 conversion used when selecting an
                    // index.
                    switch (cbFont.SelectedIndex) {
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
                        default:
                            break;
                    }
                }
            };
            // After addText, currLabel is the first changeable row. The assignments below run the
            // handlers just attached, which write the same font and print flag back into
            // currPrintData.
            currLabel.ForeColor = MxColor.Default.text_red;
            cbFont.SelectedIndex = (int)currPrintData.Font - 1;
            rbShow.Checked = currPrintData.IsPrint;
            rbHide.Checked = !currPrintData.IsPrint;
            InitUI();

            // "space2" and "topSpace" must exist in the template, and a saved count above 10 has
            // no matching item.
            cbSpace.SelectedIndex = setting.TemplateSetting.CheckoutTempalte["space2"].FeedPaperCount;
            cbTopSpace.SelectedIndex = setting.TemplateSetting.CheckoutTempalte["topSpace"].FeedPaperCount;
        }

        public void addText() {
            // Reloads the print setting each time, so every row edits entries of this freshly
            // loaded object.
            setting = CashierConfig.getPrintSetting();
            flPanel.Controls.Add(getSpaceText("头部打印空白行"));
            foreach (PrintData data in setting.TemplateSetting.CheckoutTempalte.Values) {
                if (data.Type == PrintDataType.TEXT || data.Type == PrintDataType.BAR_CODE) {
                    if (data.IsTemShow) {
                        ClickLabel lb = new ClickLabel();
                        lb.Text = data.Text + data.TemText;
                        lb.ForeColor = data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                        lb.Size = new Size(flPanel.Width - 25, 25);
                        // For the wider paper only, these six fields get half-width rows so two
                        // fit side by side; at a panel width of 311, full rows are 286 wide and
                        // half rows 140.
                        if (!use58) {
                            if (data.Text.Equals("支付方式：") || data.Text.Equals("支付状态：") || data.Text.Equals("会员卡号：") || data.Text.Equals("会员等级：") || data.Text.Equals("当前余额：") || data.Text.Equals("剩余积分：")) {
                                lb.Size = new Size(flPanel.Width / 2 - 15, 25);
                            }
                        }
                        switch (data.Align) {
                            case Align.CENTER:
                                lb.TextAlign = ContentAlignment.MiddleCenter;
                                break;
                            case Align.right:
                                lb.TextAlign = ContentAlignment.MiddleRight;
                                break;
                            default:
                                lb.TextAlign = ContentAlignment.MiddleLeft;
                                break;
                        }
                        switch (data.Font) {
                            case Device.print.Font.ZHONG_SIZE:
                                lb.Font = MxFont.Default.font_10px;
                                break;
                            case Device.print.Font.CU_SIZE:
                                lb.Font = MxFont.Default.font_12px;
                                break;
                            case Device.print.Font.biggest:
                                lb.Font = MxFont.Default.font_16px;
                                break;
                            default:
                                break;
                        }
                        // A barcode row shows a barcode built from TemText above a fixed caption
                        // and is 60 high instead of 25; its font still comes from the switch
                        // above.
                        if (data.Type == PrintDataType.BAR_CODE) {
                            lb.Image = ZxingUtil.CreateBarCode(data.TemText, 120, 30, false);
                            lb.ImageAlign = ContentAlignment.TopCenter;
                            lb.Size = new Size(flPanel.Width - 25, 60);
                            lb.Padding = new Padding(0, 5, 0, 0);
                            lb.TextAlign = ContentAlignment.BottomCenter;
                            lb.Text = "流水号条形码";
                        }
                        flPanel.Controls.Add(lb);
                        lbList[lb] = data;
                        listLabel.Add(lb);
                        // Only changeable rows get handlers or can become current, but fixed rows
                        // stay in listLabel, which the Up/Down loops must skip.
                        if (data.IsCanChange) {
                            if (currLabel == null) {
                                currLabel = lb;
                                currPrintData = data;
                            }
                            lb.MouseDown += (sender, e) => {
                                lb.BackColor = MxColor.Default.them_2;
                                lb.ForeColor = MxColor.Default.color_white;
                            };
                            lb.MouseLeave += (sender, e) => {
                                lb.BackColor = Color.Transparent;
                                // Restores the colour after a press: red for the current entry,
                                // otherwise normal when printed or the edit colour when hidden.
                                lb.ForeColor = currPrintData == data ? MxColor.Default.text_red : data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                            };
                            lb.MouseUp += (sender, e) => {
                                lb.BackColor = Color.Transparent;
                                lb.ForeColor = currPrintData == data ? MxColor.Default.text_red : data.IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                            };
                            lb.Click += (sender, e) => {
                                if (data == null) {
                                    return;
                                }
                                // currLabel and currPrintData are switched before the radios and
                                // cbFont change, so the handlers those changes fire write into
                                // this entry and label rather than the previous one.
                                currLabel = lb;
                                currPrintData = data;
                                lb.ForeColor = MxColor.Default.text_red;
                                // Resets every other row to its printed or hidden colour so only
                                // the clicked row stays red.
                                foreach (ClickLabel l in lbList.Keys) {
                                    lb.BackColor = Color.Transparent;
                                    if (l != lb && lbList[l] != null) {
                                        l.ForeColor = lbList[l].IsPrint ? MxColor.Default.text_1 : MxColor.Default.text_edit;
                                    }
                                }
                                rbShow.Visible = true;
                                rbHide.Visible = true;
                                if (data.IsPrint) {
                                    rbShow.Checked = true;
                                } else {
                                    rbHide.Checked = true;
                                }
                                // Barcode entries have no font choice, so the font label and list
                                // are hidden for them.
                                lbFont.Visible = data.Type != PrintDataType.BAR_CODE;
                                cbFont.Visible = data.Type != PrintDataType.BAR_CODE;
                                // Uses the same font-minus-one index as the constructor; changing
                                // the index runs the cbFont handler, which restyles this row.
                                cbFont.SelectedIndex = (int)data.Font - 1;
                            };
                        }
                    }
                }
            }
            flPanel.Controls.Add(getSpaceText("底部打印空白行"));
        }

        private ClickLabel getSpaceText(string text) {
            return new ClickLabel() {
                Text = text,
                ForeColor = MxColor.Default.text_2,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = MxColor.Default.line_under,
                Size = new Size(flPanel.Width - 25, 25)
            };
        }

        private void btnSave_Click(object sender, EventArgs e) {
            // Only the two blank-line counts are copied here; print flags and fonts were already
            // changed in the setting's entries while editing.
            setting.TemplateSetting.CheckoutTempalte["space2"].FeedPaperCount = cbSpace.SelectedIndex;
            setting.TemplateSetting.CheckoutTempalte["topSpace"].FeedPaperCount = cbTopSpace.SelectedIndex;
            CashierConfig.SaveSetting("print_setting", setting);
            // Reloads the saved setting into the shared pool rather than keeping this dialog's
            // object.
            CashierPool.printSetting = CashierConfig.getPrintSetting();
            DialogManage.getInstance().showToast("保存成功", 2);
            MxUiManage.getInstance().sendMessage<form.FormMain>(form.FormMain.REFRESH_TAB_BUTTON, 4, false);
            Close();
        }

        protected override void PressEvent(Keys keycode) {
            base.PressEvent(keycode);
            switch (keycode) {
                case Keys.Enter:
                    btnSave_Click(null, null);
                    break;
                case Keys.Up:
                    // IndexOf returns -1 when currLabel is not in the list. Up then does nothing,
                    // and Down moves to the first changeable label.
                    int index = listLabel.IndexOf(currLabel);
                    // Example: rows [A changeable, B fixed, C current] start at index 2; B is
                    // fixed, so index drops to 1 and A is clicked. If A were fixed too, index
                    // would reach 0 and nothing happens.
                    while (index > 0 && !lbList[listLabel[index - 1]].IsCanChange) {
                        index--;
                    }
                    if (index > 0) {
                        listLabel[index - 1].PerformClick();
                    }
                    break;
                case Keys.Down:
                    index = listLabel.IndexOf(currLabel);
                    // Mirror of Up: skips fixed rows below the current one and clicks the next
                    // changeable row, if there is one.
                    while (index + 1 < listLabel.Count && !lbList[listLabel[index + 1]].IsCanChange) {
                        index++;
                    }
                    if (index + 1 < listLabel.Count) {
                        listLabel[index + 1].PerformClick();
                    }
                    break;
            }
        }
    }
}
