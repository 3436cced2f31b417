/*
 * Edits the kitchen-print templates of one printer. The printer is found by id in
 * CashierPool.printCateSetting. Its templates fill the left list and the making areas fill the
 * checked list. Picking a list entry loads that template into the form, and an empty selection
 * means a new template. Save and delete only send a request through HttpAction.updateCateTemplate;
 * the list changes only when refreshData runs again.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.view.dialog.Toast;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    /// <summary>
    /// 厨打模板设置：一台厨打打印机的模板列表和编辑。模板按出品区域选菜品，单品模板每个菜品
    /// 一张，总单模板一张汇总；保存走 /api/ProductKitchen/saveTemplate，之后 getCatePrintSetting
    /// 回来时调用 refreshData。
    /// </summary>
    public partial class TemplateSettingDialog : BaseDialog
    {
        private long printerId;
        private PrinterCateData printer;
        /// <summary>
        /// Template shown in the form; null means the form describes a new template.
        /// </summary>
        private TemplateData currTemplate;

        public TemplateSettingDialog(long printerId)
        {
            InitializeComponent();
            this.printerId = printerId;
            new UiParams<Label>().Add(lbName).Add(lbType).Add(lbCount).Add(lbScale).Add(lbArea).updateUI(lb =>
            {
                lb.Font = MxFont.Default.font_10px;
                lb.ForeColor = MxColor.Default.text_1;
            });
            new UiParams<MxButton>().Add(btnNew).Add(btnSave).Add(btnDelete).updateUI(btn =>
            {
                btn.initStyle(ButtonType.raduis32_fill);
            });
            btnDelete.initStyle(ButtonType.raduis32_line_them);
            // Item order is the stored value: type index 0 is single-item and 1 is summary, scale
            // index 0 is 58mm and 1 is 80mm; showTemplate and btnSave_Click both rely on it.
            cbType.Items.AddRange(new object[] { "单品打印", "总单打印" });
            cbScale.Items.AddRange(new object[] { "58mm", "80mm" });
            // Wired before refreshData, so selecting an item there loads it into the form through
            // this handler.
            lbTemplates.SelectedIndexChanged += delegate
            {
                showTemplate(lbTemplates.SelectedItem as TemplateItem);
            };
            InitUI();
            refreshData();
        }

        /// <summary>
        /// Reloads the printer from CashierPool.printCateSetting and keeps the edited template
        /// selected when it still exists.
        /// </summary>
        public void refreshData()
        {
            PrintCateSetting setting = CashierPool.printCateSetting;
            if (setting == null || !setting.PrinterMap.ContainsKey(printerId))
            {
                // With no setting, or with this printer gone from the map, the dialog closes
                // itself instead of showing stale data.
                Close();
                return;
            }
            printer = setting.PrinterMap[printerId];
            Text = "模板设置 - " + printer.PrinterName;
            // Areas are rebuilt before the templates, so the template shown next is ticked against
            // the current area list.
            clbArea.Items.Clear();
            if (setting.MakingArea != null)
            {
                foreach (AreaData area in setting.MakingArea)
                {
                    clbArea.Items.Add(new AreaItem(area));
                }
            }
            // Read before the list is cleared, since any selection change calls showTemplate and
            // replaces currTemplate; no template gives 0.
            long selectId = currTemplate == null ? 0 : currTemplate.Id;
            lbTemplates.Items.Clear();
            TemplateItem select = null;
            foreach (TemplateData template in printer.TemplateList)
            {
                TemplateItem item = new TemplateItem(template);
                lbTemplates.Items.Add(item);
                if (template.Id == selectId)
                {
                    select = item;
                }
            }
            if (select != null)
            {
                lbTemplates.SelectedItem = select;
            }
            else
            {
                // No match, for example after a delete, resets the form to a blank new template.
                showTemplate(null);
            }
        }

        private void showTemplate(TemplateItem item)
        {
            currTemplate = item == null ? null : item.Template;
            TemplateData template = currTemplate ?? new TemplateData();
            etName.Text = template.Name ?? "";
            cbType.SelectedIndex = template.Type == 1 ? 1 : 0;
            cbScale.SelectedIndex = template.ScaleType == 1 ? 1 : 0;
            // The stored count is clamped into the spinner's 1 to 10 range: 0 shows as 1, 15 as
            // 10.
            nudCount.Value = Math.Max(nudCount.Minimum, Math.Min(nudCount.Maximum, template.PrintCount));
            for (int i = 0; i < clbArea.Items.Count; i++)
            {
                // An area is ticked when its Id is in the template's Area list; a null list leaves
                // every area unticked.
                clbArea.SetItemChecked(i, template.Area != null && template.Area.Contains(((AreaItem)clbArea.Items[i]).Area.Id));
            }
            btnDelete.Enabled = currTemplate != null;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            lbTemplates.ClearSelected();
            showTemplate(null);
            etName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(etName.Text.Trim()))
            {
                DialogManage.getInstance().showToast("请输入模板名称");
                return;
            }
            List<long> area = new List<long>();
            foreach (AreaItem item in clbArea.CheckedItems)
            {
                area.Add(item.Area.Id);
            }
            if (area.Count == 0)
            {
                DialogManage.getInstance().showToast("请选择出品区域");
                return;
            }
            TemplateData template = new TemplateData();
            // Id 0 with mode 0 creates a template; an existing one keeps its Id and is sent with
            // mode 1.
            template.Id = currTemplate == null ? 0 : currTemplate.Id;
            template.DeviceId = printer.Id;
            template.Name = etName.Text.Trim();
            template.Type = cbType.SelectedIndex;
            template.ScaleType = cbScale.SelectedIndex;
            template.PrintCount = (int)nudCount.Value;
            template.Area = area;
            HttpAction.updateCateTemplate(template, currTemplate == null ? 0 : 1, delegate
            {
                DialogManage.getInstance().showToast("保存成功", DialogToast.TYPE.SUCCESS);
            });
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (currTemplate == null)
            {
                return;
            }
            // Kept in a local because currTemplate is cleared in the callback before the request
            // that still needs it.
            TemplateData template = currTemplate;
            DialogManage.getInstance().showConfirmDialog(string.Format("确定删除模板“{0}”吗？", template.Name), delegate (bool isOk)
            {
                if (isOk)
                {
                    // Cleared so the next refresh does not try to reselect the deleted template.
                    currTemplate = null;
                    HttpAction.updateCateTemplate(template, 2);
                }
            });
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // The shared reference is cleared only when it still points at this instance, so a
            // newer dialog stored there is kept.
            if (CashierPool.templateSettingDialog == this)
            {
                CashierPool.templateSettingDialog = null;
            }
        }

        private class TemplateItem
        {
            public TemplateData Template;

            public TemplateItem(TemplateData template)
            {
                Template = template;
            }

            public override string ToString()
            {
                // Example: name 热菜, Type 1, ScaleType 0, PrintCount 2 gives "热菜（总单，58mm，2份）"; any
                // Type or ScaleType other than 1 shows as single-item and 58mm.
                return string.Format("{0}（{1}，{2}，{3}份）", Template.Name, Template.Type == 1 ? "总单" : "单品", Template.ScaleType == 1 ? "80mm" : "58mm", Template.PrintCount);
            }
        }

        private class AreaItem
        {
            public AreaData Area;

            public AreaItem(AreaData area)
            {
                Area = area;
            }

            public override string ToString()
            {
                // The checked list shows the area name, while saving and ticking use Area.Id.
                return Area.Name;
            }
        }
    }
}
