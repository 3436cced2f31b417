/*
 * Gives dialogs a skinned, fixed-size, topmost base. Subclasses build their controls, then call
 * InitUI to attach one key-preview handler to every control. Show records the window returned by
 * GetForegroundWindow, stops the current form's topTimer and opens the dialog modally over that
 * form. On close, focus goes back to the recorded window. A key with no modifier goes to
 * PressEvent, and a key with exactly one of Alt, Control or Shift goes to ConbindPressEvent.
 */
using CashierNew.application.app.manage;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using CCWin;
using System;
using System.Windows.Forms;
using static CommonLib.DllUtil;

namespace CashierNew.application.view.dialog
{
    public class BaseDialog : CCSkinMain
    {
        /// <summary>
        /// Window that was in the foreground when Show ran; OnClosed brings it forward again.
        /// </summary>
        protected IntPtr pn;
        private System.ComponentModel.IContainer components;

        public BaseDialog()
        {
            InitializeComponent();
            TitleColor = MxColor.Default.text_1;
            FormClosing += new FormClosingEventHandler(InterceptClose.FormClosing);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            SetForegroundWindow2(pn);
        }

        /// <summary>
        /// Only controls that exist when this runs get the key handler, so subclasses call it after
        /// their layout is built.
        /// </summary>
        protected virtual void InitUI()
        {
            addPressEvent(Controls);
        }

        public void Show()
        {
            pn = GetForegroundWindow();
            if (!MxUiManage.getInstance().currForm.Visible)
            {
                SetForegroundWindow2(Handle);
            }
            MxUiManage.getInstance().currForm?.topTimer?.Stop();
            StartPosition = FormStartPosition.CenterParent;
            ShowDialog(MxUiManage.getInstance().currForm);
        }

        /// <summary>
        /// Escape closes the dialog only when the control box is shown; other keys do nothing here
        /// unless a subclass overrides this.
        /// </summary>
        protected virtual void PressEvent(Keys keycode)
        {
            if (keycode == Keys.Escape && ControlBox)
            {
                Close();
            }
        }

        protected virtual void ConbindPressEvent(Keys conbind, Keys keycode)
        {
        }

        protected void addPressEvent(Control.ControlCollection controls)
        {
            // Removing the handler before adding it keeps repeated calls from attaching it twice,
            // so each key press is handled once per control.
            PreviewKeyDown -= new PreviewKeyDownEventHandler(P_PreviewKeyDown);
            PreviewKeyDown += new PreviewKeyDownEventHandler(P_PreviewKeyDown);
            foreach (Control v in controls)
            {
                v.PreviewKeyDown -= new PreviewKeyDownEventHandler(P_PreviewKeyDown);
                v.PreviewKeyDown += new PreviewKeyDownEventHandler(P_PreviewKeyDown);
                if (v.HasChildren)
                {
                    addPressEvent(v.Controls);
                }
            }
        }

        private void P_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Presses with two or more modifiers match no branch and are ignored.
            if (!e.Alt && !e.Control && !e.Shift)
            {
                PressEvent(e.KeyCode);
            }
            else if (e.Alt && !e.Control && !e.Shift)
            {
                ConbindPressEvent(Keys.Alt, e.KeyCode);
            }
            else if (e.Control && !e.Alt && !e.Shift)
            {
                ConbindPressEvent(Keys.Control, e.KeyCode);
            }
            else if (e.Shift && !e.Alt && !e.Control)
            {
                ConbindPressEvent(Keys.Shift, e.KeyCode);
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
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            CanResize = false;
            CaptionHeight = 30;
            ClientSize = new System.Drawing.Size(380, 300);
            CloseBoxSize = new System.Drawing.Size(24, 24);
            CloseDownBack = Properties.Resources.bar_close_gray_click_icon;
            CloseMouseBack = Properties.Resources.bar_close_gray_dangling_icon;
            CloseNormlBack = Properties.Resources.bar_close_gray_icon;
            ControlBoxOffset = new System.Drawing.Point(6, 6);
            MaximizeBox = false;
            MinimizeBox = false;
            Mobile = MobileStyle.TitleMobile;
            Name = "BaseDialog";
            Radius = 8;
            ShadowWidth = 8;
            ShowDrawIcon = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "BaseDialog";
            TitleOffset = new System.Drawing.Point(6, 6);
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
