/*
 * Lists the pending updates held in UpdateHelper.updateDatas and lets the user start the update or
 * dismiss the dialog. The constructor must call InitializeComponent before InitUI, because InitUI
 * styles and positions controls that it creates. The confirm button and the Enter key both run the
 * caller's action. If the last entry's UpdateLevel is 1, the cancel button and the close box are
 * removed.
 */
using CashierNew.application.app.utils;
using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
	public class CheckUpdateDialog : BaseDialog
	{
		private Action action;

		private List<UpdateData> list;

		private System.ComponentModel.IContainer components = null;

		private TableLayoutPanel tableLayoutPanel1;

		private Panel panel1;

		private MxButton btnCancel;

		private MxButton btnConfirm;

		private ScrollFlowlayoutPanel contentPanel;

		private FlowLayoutPanel flowLayoutPanel1;

		private PictureBox pictureBox1;

		private Label lbTop;

		public CheckUpdateDialog(Action action)
		{
			InitializeComponent();
			// InitUI never reads the action, so assigning it afterwards is harmless.
			InitUI();
			this.action = action;
		}

		protected override void InitUI()
		{
			btnConfirm.initStyle(ButtonType.raduis32_fill);
			btnCancel.initStyle(ButtonType.raduis32_line_them);
			list = UpdateHelper.updateDatas;
			// The list must have at least one entry, or this index throws. Only the last entry
			// decides whether the dialog can be dismissed.
			if (list[list.Count() - 1].UpdateLevel == 1)
			{
				base.ControlBox = false;
				btnCancel.Visible = false;
				// For a 380-pixel width, the lone button sits at (380-120)/2 = 130.
				btnConfirm.Location = new Point((base.Width - btnConfirm.Width) / 2, 10);
				btnConfirm.Margin = new Padding(0, 0, 0, 0);
			}
			else
			{
				base.ControlBox = true;
				btnCancel.Visible = true;
				// For a 380-pixel width, confirm starts at (380-240)/2-5 = 65 and cancel at
				// 70+5+120 = 195, leaving a 10-pixel gap.
				btnConfirm.Location = new Point((base.Width - btnConfirm.Width - btnCancel.Width) / 2 - 5, 10);
				btnConfirm.Margin = new Padding(0, 0, 5, 0);
				btnCancel.Location = new Point((base.Width - btnConfirm.Width - btnCancel.Width) / 2 + 5 + btnConfirm.Width, 10);
				btnCancel.Margin = new Padding(5, 0, 0, 0);
			}
			lbTop.Font = MxFont.Default.font_12px_bold;
			lbTop.ForeColor = MxColor.Default.text_1;
			lbTop.Text = $"发现新版本(V{list[0].VersionName})";
			if (list.Count() > 1)
			{
				// With several updates, the title shows the span from the first version to the
				// last.
				lbTop.Text = $"发现新版本(V{list[0].VersionName}-V{list[list.Count() - 1].VersionName})";
			}
			foreach (UpdateData item in list)
			{
				Label label = new Label
				{
					AutoSize = true,
					MinimumSize = new Size(340, 30),
					Size = new Size(340, 30),
					Text = "■ V" + item.VersionName,
					TextAlign = ContentAlignment.MiddleLeft,
					ForeColor = MxColor.Default.them_main,
					Font = MxFont.Default.font_12px
				};
				contentPanel.Controls.Add(label);
				Label label2 = new Label
				{
					AutoSize = true,
					MinimumSize = new Size(340, 25),
					Size = new Size(340, 25),
					Text = item.Description,
					TextAlign = ContentAlignment.MiddleLeft,
					ForeColor = MxColor.Default.text_1,
					Font = MxFont.Default.font_10px,
					Padding = new Padding(20, 0, 0, 10)
				};
				contentPanel.Controls.Add(label2);
			}
			base.InitUI();
		}

		private void btnConfirm_Click(object sender, EventArgs e)
		{
			// A null action does nothing, and the dialog stays open.
			action?.Invoke();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void PressEvent(Keys keycode)
		{
			base.PressEvent(keycode);
			if (keycode == Keys.Return)
			{
				// The handler ignores its arguments, so nulls are passed.
				btnConfirm_Click(null, null);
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

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			panel1 = new System.Windows.Forms.Panel();
			btnCancel = new CashierNew.application.view.widget.MxButton();
			btnConfirm = new CashierNew.application.view.widget.MxButton();
			contentPanel = new CashierNew.application.view.widget.ScrollFlowlayoutPanel();
			flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			lbTop = new System.Windows.Forms.Label();
			tableLayoutPanel1.SuspendLayout();
			panel1.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.Controls.Add(panel1, 0, 2);
			tableLayoutPanel1.Controls.Add(contentPanel, 0, 1);
			tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 0);
			tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
			tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
			tableLayoutPanel1.Size = new System.Drawing.Size(372, 472);
			tableLayoutPanel1.TabIndex = 0;
			panel1.Controls.Add(btnCancel);
			panel1.Controls.Add(btnConfirm);
			panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			panel1.Location = new System.Drawing.Point(0, 422);
			panel1.Margin = new System.Windows.Forms.Padding(0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(372, 50);
			panel1.TabIndex = 4;
			btnCancel.BackColor = System.Drawing.Color.Transparent;
			btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
			btnCancel.DownBack = null;
			btnCancel.Font = new System.Drawing.Font("微软雅黑 Light", 9.75f);
			btnCancel.IsDrawGlass = false;
			btnCancel.IsLimit = false;
			btnCancel.Location = new System.Drawing.Point(203, 10);
			btnCancel.Margin = new System.Windows.Forms.Padding(0);
			btnCancel.MouseBack = null;
			btnCancel.Name = "btnCancel";
			btnCancel.NormlBack = null;
			btnCancel.PressForeColor = System.Drawing.Color.Empty;
			btnCancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			btnCancel.Selectable = true;
			btnCancel.Size = new System.Drawing.Size(120, 35);
			btnCancel.TabIndex = 1;
			btnCancel.Text = "取消";
			btnCancel.UseVisualStyleBackColor = false;
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			btnConfirm.BackColor = System.Drawing.Color.Transparent;
			btnConfirm.ControlState = CCWin.SkinClass.ControlState.Normal;
			btnConfirm.DownBack = null;
			btnConfirm.Font = new System.Drawing.Font("微软雅黑 Light", 9.75f);
			btnConfirm.IsDrawGlass = false;
			btnConfirm.IsLimit = false;
			btnConfirm.Location = new System.Drawing.Point(47, 10);
			btnConfirm.Margin = new System.Windows.Forms.Padding(0);
			btnConfirm.MouseBack = null;
			btnConfirm.Name = "btnConfirm";
			btnConfirm.NormlBack = null;
			btnConfirm.PressForeColor = System.Drawing.Color.Empty;
			btnConfirm.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			btnConfirm.Selectable = true;
			btnConfirm.Size = new System.Drawing.Size(120, 35);
			btnConfirm.TabIndex = 0;
			btnConfirm.Text = "立即更新(Enter)";
			btnConfirm.UseVisualStyleBackColor = false;
			btnConfirm.Click += new System.EventHandler(btnConfirm_Click);
			contentPanel.AutoScroll = true;
			contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			contentPanel.Location = new System.Drawing.Point(0, 50);
			contentPanel.Margin = new System.Windows.Forms.Padding(0);
			contentPanel.Name = "contentPanel";
			contentPanel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			contentPanel.Size = new System.Drawing.Size(372, 372);
			contentPanel.TabIndex = 5;
			flowLayoutPanel1.Controls.Add(pictureBox1);
			flowLayoutPanel1.Controls.Add(lbTop);
			flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new System.Drawing.Size(372, 50);
			flowLayoutPanel1.TabIndex = 6;
			pictureBox1.Image = CashierNew.Properties.Resources.update_gray_icon;
			pictureBox1.Location = new System.Drawing.Point(3, 3);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(38, 47);
			pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			pictureBox1.TabIndex = 0;
			pictureBox1.TabStop = false;
			lbTop.AutoSize = true;
			lbTop.Dock = System.Windows.Forms.DockStyle.Fill;
			lbTop.Location = new System.Drawing.Point(47, 0);
			lbTop.Name = "lbTop";
			lbTop.Size = new System.Drawing.Size(0, 53);
			lbTop.TabIndex = 1;
			lbTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(380, 510);
			base.Controls.Add(tableLayoutPanel1);
			base.Name = "CheckUpdateDialog";
			Text = "检查更新";
			tableLayoutPanel1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			flowLayoutPanel1.ResumeLayout(false);
			flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
		}
	}
}
