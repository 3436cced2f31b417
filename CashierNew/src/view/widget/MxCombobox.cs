/*
 * A drop-down-list combo box with flat style, a white background, a shared font and an arbitrary
 * Data object. After each native paint it draws a one-pixel rounded border over the control,
 * coloured by focus. While the list is closed it ignores the mouse wheel. The arrow keys, with or
 * without Control, are swallowed in every state, so neither the wheel nor the arrows step through
 * items while the list is closed.
 */
using CashierNew.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace CashierNew.application.view.widget
{
    public class MxCombobox : ComboBox
    { 
      
          /// <summary>
          /// Opaque caller value for event handlers to recover.
          /// </summary>
          private object data;
        public MxCombobox() : base()
        {
            this.InitializeComponent();
            this.initUI();
        }
        public MxCombobox(IContainer container)
        {
            container.Add(this);     // 将本控件加到容器中
            this.InitializeComponent();
            this.initUI();
        }
        public object Data
        {
            get
            {
                return this.data;
            }

            set
            {
                this.data = value;
            }
        }

        /// <summary>
        /// DropDownList makes the text portion non-editable, so users pick from the items instead
        /// of typing free text.
        /// </summary>
        private void initUI() {
            this.Margin =new Padding(0);
            this.Font = MxFont.Default.font_10px;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.BackColor = Color.White;
        }

        #region  绘制边框
        protected override void WndProc(ref Message m)
        {
            // The base paint runs first, so the border drawn through CreateGraphics lands on top
            // of the native frame.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case 0x000F: //WM_PAINT
                    using (Graphics g = CreateGraphics())
                    {
                        Pen p = new Pen( this.Focused? MxColor.Default.them_main : MxColor.Default.line_1px);
                        g.DrawPath(p, DrawRoundRect(0, 0, this.Width - 1, this.Height - 1, 4));
                    }
                    break;
            }
        }

        /// <summary>
        /// Returning early for WM_MOUSEWHEEL while the list is closed skips default handling, so
        /// scrolling over the box cannot change the selection. With the list open, the wheel
        /// scrolls it as usual.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x020A: //WM_MOUSEWHEEL
                    if (!this.DroppedDown)
                    {
                        return;
                    }
                    break;
            }
            base.DefWndProc(ref m);
        }
        /// <summary>
        /// The width and height arguments act as right and bottom edges, which works here because x
        /// and y are 0. radius is the side of each corner arc's bounding square.
        /// </summary>
        private GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(width - radius, y, radius, radius, 270, 90);
            gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            gp.AddArc(x, height - radius, radius, radius, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }

        #endregion
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks these keys as handled, so the combo box never moves its
            // selection with Up or Down, with or without Control.
            switch (keyData) { 
                case (Keys.Up):
                case (Keys.Down):
                case (Keys.Control | Keys.Up):
                case (Keys.Control | Keys.Down):
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 自动生成代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion

    }
}
