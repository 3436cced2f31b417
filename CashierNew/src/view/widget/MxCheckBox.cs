/*
 * A standard check box that can carry one arbitrary object through Data, letting handlers recover
 * the item a box stands for. The container constructor registers the box with the given container,
 * which then disposes it along with its other components. WndProc passes every message straight to
 * the base class.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    public class MxCheckBox : CheckBox
    {
        private const int WM_PAINT = 0x000F;
        /// <summary>
        /// Opaque caller value; the control itself never reads it.
        /// </summary>
        private object data;

        public MxCheckBox() : base()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The container must not be null, because Add is called on it before initialisation.
        /// </summary>
        public MxCheckBox(IContainer container)
        {
            container.Add(this);     // 将本控件加到容器中
            this.InitializeComponent();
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

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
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
