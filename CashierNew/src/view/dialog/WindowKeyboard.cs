/*
 * A floating numeric keypad window that turns its button clicks into key presses on the current
 * main form, so whichever control there has focus receives digits, the decimal point and
 * backspace. The clear button instead calls TargetEditext.clear directly. show places and sizes
 * the window and starts a 100 ms timer that keeps re-applying topmost until Hide stops it. The
 * first Deactivate after each show is ignored and later ones hide the window. Keys pressed while
 * the keypad itself has focus go to TargetEditext.windowKeyboard, and Escape hides it.
 */
using CashierNew.application.app.manage;
using CashierNew.application.view.widget;
using CCWin;
using CommonLib;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CashierNew.application.model.data;
using CashierNew.application.app.utils;
using System.Threading;
using System.Timers;

namespace CashierNew.application.view.dialog
{
    public class WindowKeyboard : CCSkinMain
    {
        /// <summary>
        /// Set by each constructor call, so it holds the handle of the most recently built
        /// keyboard; the timer passes it to DllUtil.SetTopMost.
        /// </summary>
        public static IntPtr currHandle;
        public LabelTextIcon TargetEditext { set; get; }
        private System.Timers.Timer timer;
        private ClickLoactionData point = new ClickLoactionData();
        /// <summary>
        /// Reset to true by show so that the next Deactivate event is swallowed instead of hiding
        /// the window.
        /// </summary>
        private bool isFirst = true;
        public WindowKeyboard()
        {
            InitializeComponent();
            // Reading Handle creates the native window here, so currHandle is valid before the
            // timer can first fire.
            currHandle = Handle;
            BorderColor = Properties.MxColor.Default.color_white;

            //事件绑定
            initButtonStyle(btn_0);
            initButtonStyle(btn_1);
            initButtonStyle(btn_2);
            initButtonStyle(btn_3);
            initButtonStyle(btn_4);
            initButtonStyle(btn_5);
            initButtonStyle(btn_6);
            initButtonStyle(btn_7);
            initButtonStyle(btn_8);
            initButtonStyle(btn_9);
            initButtonStyle(btn_point);
            initButtonStyle(btn_backspace);
            initButtonStyle(btn_clear);
            Deactivate += WindowMenu_LostFocus;
            addPressEvent(this.Controls);
            // Elapsed fires on a thread-pool thread, not the UI thread; the handler uses only the
            // stored handle.
            timer = new System.Timers.Timer();
            timer.Elapsed += (sender, e) =>
            {
                DllUtil.SetTopMost(currHandle);
            };
            timer.Interval = 100;
            timer.AutoReset = true;
            // When the keypad becomes hidden, focus returns to the manager's current form.
            VisibleChanged += (sender, e) =>
            {
                if (!Visible)
                {
                    MxUiManage.getInstance().currForm.Focus();
                }
            };
            FormClosing += InterceptClose.FormClosing;
        }

        /// <summary>
        /// Gives the button the shared style and routes its Click to clickListener.
        /// </summary>
        private void initButtonStyle(MxButton btn)
        {
            btn.initStyle(ButtonType.raduis4_line_gray);
            btn.Click += clickListener;
        }

        /// <summary>
        /// Does nothing when TargetEditext is null. The work is marshalled onto currForm with
        /// Invoke, and if currForm is null the ?. skips it entirely. Simulated keys reach whatever
        /// control has focus, not necessarily TargetEditext.
        /// </summary>
        private void clickListener(object sender, EventArgs e)
        {
            if (TargetEditext != null)
            {
                MxUiManage.getInstance().currForm?.Invoke(new Action(delegate
                {
                    if (sender == btn_1)
                    {
                        KeyBoardUtil.PressKey(Keys.NumPad1);
                    }
                    else if (sender == btn_2)
                    {
                        KeyBoardUtil.PressKey(Keys.NumPad2);
                    }
                    else if (sender == btn_3)
                    {
                        KeyBoardUtil.PressKey(Keys.NumPad3);
                    }
                    else if (sender == btn_4)
                    {
                        KeyBoardUtil.PressKey(Keys.NumPad4);
                    }
                    else if (sender == btn_5)
                    {
                        KeyBoardUtil.PressKey(Keys.NumPad5);
                    }
                    else if (sender == btn_6)
                    {
                        KeyBoardUtil.PressKey(Keys.NumPad6);
                    }
                    else if (sender == btn_7)
                    {
                        KeyBoardUtil.PressKey(Keys.NumPad7);
                    }
                    else if (sender == btn_8)
                    {
                        KeyBoardUtil.PressKey(Keys.NumPad8);
                    }
                    else if (sender == btn_9)
                    {
                        KeyBoardUtil.PressKey(Keys.NumPad9);
                    }
                    else if (sender == btn_0)
                    {
                        KeyBoardUtil.PressKey(Keys.NumPad0);
                    }
                    else if (sender == btn_point)
                    {
                        KeyBoardUtil.PressKey(Keys.Decimal);
                    }
                    else if (sender == btn_clear)
                    {
                        TargetEditext.clear();
                    }
                    else if (sender == btn_backspace)
                    {
                        KeyBoardUtil.PressKey(Keys.Back);
                    }
                }));
            }
        }

        public void show(Point point, int width = 350)
        {
            // Stops the current form's topTimer before this window's own topmost timer starts.
            MxUiManage.getInstance().currForm?.topTimer?.Stop();
            isFirst = true;
            Location = point;
            Width = width;
            // Keeps the 350:220 design ratio; for example, width 280 gives 280 / 350.0 * 220.0 =
            // 176.
            Height = (int)(width / 350.0 * 220.0);
            Show();
            timer.Start();
        }

        /// <summary>
        /// Bound to Deactivate in the constructor. After a show, the first deactivation only clears
        /// isFirst, and any later one hides the window.
        /// </summary>
        private void WindowMenu_LostFocus(object sender, EventArgs e)
        {
            if (isFirst)
            {
                isFirst = false;
                return;
            }
            Hide();
        }

        /// <summary>
        /// Because this uses new rather than override, only calls made through a WindowKeyboard
        /// reference stop the timer; calling Hide through a Form or Control reference leaves the
        /// timer running.
        /// </summary>
        public new void Hide()
        {
            timer.Stop();
            base.Hide();
        }

        /// <summary>
        /// Escape hides the keypad, and every other key is forwarded to the target; the forward is
        /// skipped when no target is set.
        /// </summary>
        protected virtual void PressEvent(Keys keycode)
        {
            if (keycode == Keys.Escape)
            {
                Hide();
                return;
            }
            TargetEditext?.windowKeyboard(keycode);
        }

        /// <summary>
        /// Recurses through nested controls. Removing the handler before adding it keeps a single
        /// subscription per control even if this runs more than once.
        /// </summary>
        protected void addPressEvent(Control.ControlCollection controls)
        {
            this.PreviewKeyDown -= P_PreviewKeyDown;
            this.PreviewKeyDown += P_PreviewKeyDown;

            foreach (Control control in controls)
            {
                control.PreviewKeyDown -= P_PreviewKeyDown;
                control.PreviewKeyDown += P_PreviewKeyDown;
                if (control.HasChildren)
                {
                    addPressEvent(control.Controls);
                }
            }
        }
        private void P_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys held together with Alt, Ctrl or Shift are ignored.
            if (!e.Alt && !e.Control && !e.Shift)
            {
                PressEvent(e.KeyCode);
            }
        }

        private const int WS_EX_APPWINDOW = 0x00040000;
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        /// <summary>
        /// Clearing WS_EX_APPWINDOW and setting WS_EX_TOOLWINDOW makes the window a tool window, so
        /// it gets no taskbar button.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= ~WS_EX_APPWINDOW;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == MsgWparam.WM_SYSCOMMAND)
            {
                // These two system commands are swallowed and never reach the base handler; all
                // other messages pass through.
                if (m.WParam.ToInt32() == 0xF020 || m.WParam.ToInt32() == 0xF030)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base class
            // release its resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_clear = new CashierNew.application.view.widget.MxButton();
            this.btn_backspace = new CashierNew.application.view.widget.MxButton();
            this.btn_point = new CashierNew.application.view.widget.MxButton();
            this.btn_0 = new CashierNew.application.view.widget.MxButton();
            this.btn_9 = new CashierNew.application.view.widget.MxButton();
            this.btn_8 = new CashierNew.application.view.widget.MxButton();
            this.btn_7 = new CashierNew.application.view.widget.MxButton();
            this.btn_6 = new CashierNew.application.view.widget.MxButton();
            this.btn_5 = new CashierNew.application.view.widget.MxButton();
            this.btn_4 = new CashierNew.application.view.widget.MxButton();
            this.btn_3 = new CashierNew.application.view.widget.MxButton();
            this.btn_2 = new CashierNew.application.view.widget.MxButton();
            this.btn_1 = new CashierNew.application.view.widget.MxButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btn_clear, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_backspace, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_point, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.btn_0, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.btn_9, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_8, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_7, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_6, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn_5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn_4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn_3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(350, 220);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.TabStop = true;
            // 
            // btn_clear
            // 
            this.btn_clear.BackColor = System.Drawing.Color.Transparent;
            this.btn_clear.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_clear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_clear.DownBack = null;
            this.btn_clear.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_clear.IsDrawGlass = false;
            this.btn_clear.IsLimit = false;
            this.btn_clear.Location = new System.Drawing.Point(265, 114);
            this.btn_clear.Margin = new System.Windows.Forms.Padding(0);
            this.btn_clear.MouseBack = null;
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.NormlBack = null;
            this.btn_clear.PressForeColor = System.Drawing.Color.Empty;
            this.btn_clear.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.tableLayoutPanel1.SetRowSpan(this.btn_clear, 3);
            this.btn_clear.Selectable = false;
            this.btn_clear.Size = new System.Drawing.Size(75, 96);
            this.btn_clear.TabIndex = 12;
            this.btn_clear.Text = "清空";
            this.btn_clear.UseVisualStyleBackColor = false;
            // 
            // btn_backspace
            // 
            this.btn_backspace.BackColor = System.Drawing.Color.Transparent;
            this.btn_backspace.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_backspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_backspace.DownBack = null;
            this.btn_backspace.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_backspace.IsDrawGlass = false;
            this.btn_backspace.IsLimit = false;
            this.btn_backspace.Location = new System.Drawing.Point(265, 10);
            this.btn_backspace.Margin = new System.Windows.Forms.Padding(0);
            this.btn_backspace.MouseBack = null;
            this.btn_backspace.Name = "btn_backspace";
            this.btn_backspace.NormlBack = null;
            this.btn_backspace.PressForeColor = System.Drawing.Color.Empty;
            this.btn_backspace.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.tableLayoutPanel1.SetRowSpan(this.btn_backspace, 3);
            this.btn_backspace.Selectable = false;
            this.btn_backspace.Size = new System.Drawing.Size(75, 94);
            this.btn_backspace.TabIndex = 11;
            this.btn_backspace.Text = "←";
            this.btn_backspace.UseVisualStyleBackColor = false;
            // 
            // btn_point
            // 
            this.btn_point.BackColor = System.Drawing.Color.Transparent;
            this.btn_point.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_point.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_point.DownBack = null;
            this.btn_point.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_point.IsDrawGlass = false;
            this.btn_point.IsLimit = false;
            this.btn_point.Location = new System.Drawing.Point(180, 166);
            this.btn_point.Margin = new System.Windows.Forms.Padding(0);
            this.btn_point.MouseBack = null;
            this.btn_point.Name = "btn_point";
            this.btn_point.NormlBack = null;
            this.btn_point.PressForeColor = System.Drawing.Color.Empty;
            this.btn_point.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_point.Selectable = false;
            this.btn_point.Size = new System.Drawing.Size(75, 44);
            this.btn_point.TabIndex = 10;
            this.btn_point.Text = ".";
            this.btn_point.UseVisualStyleBackColor = false;
            // 
            // btn_0
            // 
            this.btn_0.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.btn_0, 3);
            this.btn_0.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_0.DownBack = null;
            this.btn_0.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_0.IsDrawGlass = false;
            this.btn_0.IsLimit = false;
            this.btn_0.Location = new System.Drawing.Point(10, 166);
            this.btn_0.Margin = new System.Windows.Forms.Padding(0);
            this.btn_0.MouseBack = null;
            this.btn_0.Name = "btn_0";
            this.btn_0.NormlBack = null;
            this.btn_0.PressForeColor = System.Drawing.Color.Empty;
            this.btn_0.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_0.Selectable = false;
            this.btn_0.Size = new System.Drawing.Size(160, 44);
            this.btn_0.TabIndex = 9;
            this.btn_0.Text = "0";
            this.btn_0.UseVisualStyleBackColor = false;
            // 
            // btn_9
            // 
            this.btn_9.BackColor = System.Drawing.Color.Transparent;
            this.btn_9.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_9.DownBack = null;
            this.btn_9.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_9.IsDrawGlass = false;
            this.btn_9.IsLimit = false;
            this.btn_9.Location = new System.Drawing.Point(180, 114);
            this.btn_9.Margin = new System.Windows.Forms.Padding(0);
            this.btn_9.MouseBack = null;
            this.btn_9.Name = "btn_9";
            this.btn_9.NormlBack = null;
            this.btn_9.PressForeColor = System.Drawing.Color.Empty;
            this.btn_9.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_9.Selectable = false;
            this.btn_9.Size = new System.Drawing.Size(75, 42);
            this.btn_9.TabIndex = 8;
            this.btn_9.Text = "9";
            this.btn_9.UseVisualStyleBackColor = false;
            // 
            // btn_8
            // 
            this.btn_8.BackColor = System.Drawing.Color.Transparent;
            this.btn_8.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_8.DownBack = null;
            this.btn_8.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_8.IsDrawGlass = false;
            this.btn_8.IsLimit = false;
            this.btn_8.Location = new System.Drawing.Point(95, 114);
            this.btn_8.Margin = new System.Windows.Forms.Padding(0);
            this.btn_8.MouseBack = null;
            this.btn_8.Name = "btn_8";
            this.btn_8.NormlBack = null;
            this.btn_8.PressForeColor = System.Drawing.Color.Empty;
            this.btn_8.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_8.Selectable = false;
            this.btn_8.Size = new System.Drawing.Size(75, 42);
            this.btn_8.TabIndex = 7;
            this.btn_8.Text = "8";
            this.btn_8.UseVisualStyleBackColor = false;
            // 
            // btn_7
            // 
            this.btn_7.BackColor = System.Drawing.Color.Transparent;
            this.btn_7.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_7.DownBack = null;
            this.btn_7.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_7.IsDrawGlass = false;
            this.btn_7.IsLimit = false;
            this.btn_7.Location = new System.Drawing.Point(10, 114);
            this.btn_7.Margin = new System.Windows.Forms.Padding(0);
            this.btn_7.MouseBack = null;
            this.btn_7.Name = "btn_7";
            this.btn_7.NormlBack = null;
            this.btn_7.PressForeColor = System.Drawing.Color.Empty;
            this.btn_7.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_7.Selectable = false;
            this.btn_7.Size = new System.Drawing.Size(75, 42);
            this.btn_7.TabIndex = 6;
            this.btn_7.Text = "7";
            this.btn_7.UseVisualStyleBackColor = false;
            // 
            // btn_6
            // 
            this.btn_6.BackColor = System.Drawing.Color.Transparent;
            this.btn_6.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_6.DownBack = null;
            this.btn_6.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_6.IsDrawGlass = false;
            this.btn_6.IsLimit = false;
            this.btn_6.Location = new System.Drawing.Point(180, 62);
            this.btn_6.Margin = new System.Windows.Forms.Padding(0);
            this.btn_6.MouseBack = null;
            this.btn_6.Name = "btn_6";
            this.btn_6.NormlBack = null;
            this.btn_6.PressForeColor = System.Drawing.Color.Empty;
            this.btn_6.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_6.Selectable = false;
            this.btn_6.Size = new System.Drawing.Size(75, 42);
            this.btn_6.TabIndex = 5;
            this.btn_6.Text = "6";
            this.btn_6.UseVisualStyleBackColor = false;
            // 
            // btn_5
            // 
            this.btn_5.BackColor = System.Drawing.Color.Transparent;
            this.btn_5.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_5.DownBack = null;
            this.btn_5.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_5.IsDrawGlass = false;
            this.btn_5.IsLimit = false;
            this.btn_5.Location = new System.Drawing.Point(95, 62);
            this.btn_5.Margin = new System.Windows.Forms.Padding(0);
            this.btn_5.MouseBack = null;
            this.btn_5.Name = "btn_5";
            this.btn_5.NormlBack = null;
            this.btn_5.PressForeColor = System.Drawing.Color.Empty;
            this.btn_5.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_5.Selectable = false;
            this.btn_5.Size = new System.Drawing.Size(75, 42);
            this.btn_5.TabIndex = 4;
            this.btn_5.Text = "5";
            this.btn_5.UseVisualStyleBackColor = false;
            // 
            // btn_4
            // 
            this.btn_4.BackColor = System.Drawing.Color.Transparent;
            this.btn_4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_4.DownBack = null;
            this.btn_4.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_4.IsDrawGlass = false;
            this.btn_4.IsLimit = false;
            this.btn_4.Location = new System.Drawing.Point(10, 62);
            this.btn_4.Margin = new System.Windows.Forms.Padding(0);
            this.btn_4.MouseBack = null;
            this.btn_4.Name = "btn_4";
            this.btn_4.NormlBack = null;
            this.btn_4.PressForeColor = System.Drawing.Color.Empty;
            this.btn_4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_4.Selectable = false;
            this.btn_4.Size = new System.Drawing.Size(75, 42);
            this.btn_4.TabIndex = 3;
            this.btn_4.Text = "4";
            this.btn_4.UseVisualStyleBackColor = false;
            // 
            // btn_3
            // 
            this.btn_3.BackColor = System.Drawing.Color.Transparent;
            this.btn_3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_3.DownBack = null;
            this.btn_3.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_3.IsDrawGlass = false;
            this.btn_3.IsLimit = false;
            this.btn_3.Location = new System.Drawing.Point(180, 10);
            this.btn_3.Margin = new System.Windows.Forms.Padding(0);
            this.btn_3.MouseBack = null;
            this.btn_3.Name = "btn_3";
            this.btn_3.NormlBack = null;
            this.btn_3.PressForeColor = System.Drawing.Color.Empty;
            this.btn_3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_3.Selectable = false;
            this.btn_3.Size = new System.Drawing.Size(75, 42);
            this.btn_3.TabIndex = 2;
            this.btn_3.Text = "3";
            this.btn_3.UseVisualStyleBackColor = false;
            // 
            // btn_2
            // 
            this.btn_2.BackColor = System.Drawing.Color.Transparent;
            this.btn_2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_2.DownBack = null;
            this.btn_2.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_2.IsDrawGlass = false;
            this.btn_2.IsLimit = false;
            this.btn_2.Location = new System.Drawing.Point(95, 10);
            this.btn_2.Margin = new System.Windows.Forms.Padding(0);
            this.btn_2.MouseBack = null;
            this.btn_2.Name = "btn_2";
            this.btn_2.NormlBack = null;
            this.btn_2.PressForeColor = System.Drawing.Color.Empty;
            this.btn_2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_2.Selectable = false;
            this.btn_2.Size = new System.Drawing.Size(75, 42);
            this.btn_2.TabIndex = 1;
            this.btn_2.Text = "2";
            this.btn_2.UseVisualStyleBackColor = false;
            // 
            // btn_1
            // 
            this.btn_1.BackColor = System.Drawing.Color.Transparent;
            this.btn_1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_1.DownBack = null;
            this.btn_1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btn_1.IsDrawGlass = false;
            this.btn_1.IsLimit = false;
            this.btn_1.Location = new System.Drawing.Point(10, 10);
            this.btn_1.Margin = new System.Windows.Forms.Padding(0);
            this.btn_1.MouseBack = null;
            this.btn_1.Name = "btn_1";
            this.btn_1.NormlBack = null;
            this.btn_1.PressForeColor = System.Drawing.Color.Empty;
            this.btn_1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_1.Selectable = false;
            this.btn_1.Size = new System.Drawing.Size(75, 42);
            this.btn_1.TabIndex = 0;
            this.btn_1.Text = "1";
            this.btn_1.UseVisualStyleBackColor = false;
            // 
            // WindowKeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionHeight = 4;
            this.ClientSize = new System.Drawing.Size(350, 220);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WindowKeyboard";
            this.Padding = new System.Windows.Forms.Padding(-4, -8, -4, -4);
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "";
            this.TopMost = true;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent lays these keys out on a 7 by 7 table of 25% cells separated by
        /// 10-pixel gaps. Each key sits on an even index, with 0 spanning three columns and
        /// backspace and clear each spanning three rows.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CashierNew.application.view.widget.MxButton btn_3;
        private CashierNew.application.view.widget.MxButton btn_2;
        private CashierNew.application.view.widget.MxButton btn_1;
        private CashierNew.application.view.widget.MxButton btn_clear;
        private CashierNew.application.view.widget.MxButton btn_backspace;
        private CashierNew.application.view.widget.MxButton btn_point;
        private CashierNew.application.view.widget.MxButton btn_0;
        private CashierNew.application.view.widget.MxButton btn_9;
        private CashierNew.application.view.widget.MxButton btn_8;
        private CashierNew.application.view.widget.MxButton btn_7;
        private CashierNew.application.view.widget.MxButton btn_6;
        private CashierNew.application.view.widget.MxButton btn_5;
        private CashierNew.application.view.widget.MxButton btn_4;
    }
}
