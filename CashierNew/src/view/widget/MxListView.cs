/*
 * Builds one Control per item of a ListSource by creating a fresh adapter for each row, and stacks
 * the rows itself in OnLayout at a width taken from MxDataGridView.contentWidth. A subscription to
 * the source's dataChanged rebuilds the whole list, and clicks anywhere inside a row select it,
 * recolour the rows and raise itemClick. When nothing can be shown, OnPaint draws a centred
 * placeholder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CashierNew.Properties;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// A scrolling list of rows, one per item of its ListSource, stacked top to bottom at the
    /// list's width. Each row comes from a new instance of the adapter type given to setAdapter.
    /// With no items (or after noneData) it shows NoneImg above NoneString in the middle.
    /// </summary>
    public class MxListView<T> : Panel
    {
        /// <summary>
        /// Only the adapter's type is kept. Each row gets a new instance made with
        /// Activator.CreateInstance, so the adapter type needs a public parameterless constructor,
        /// and the instance passed to setAdapter is never used to bind rows.
        /// </summary>
        private Type adapterType;
        private ListSource<T> source;
        /// <summary>
        /// adapters and rows are filled together, so the same index refers to a row and the adapter
        /// that built it.
        /// </summary>
        private List<AdapterInterface<T>> adapters = new List<AdapterInterface<T>>();
        private List<Control> rows = new List<Control>();
        /// <summary>
        /// The back colour each row had when it was bound, restored when another row is selected.
        /// </summary>
        private Dictionary<Control, Color> rowColors = new Dictionary<Control, Color>();
        private bool isShowNone;
        private int selectIndex = -1;

        public MxListView()
        {
            this.DoubleBuffered = true;
            this.AutoScroll = true;
            this.Margin = new Padding(0);
            this.BackColor = MxColor.Default.color_white;
            this.IsAddClickColor = true;
            this.SelectColor = Color.FromArgb(255, 246, 237);
            this.NoneString = "暂无数据";
        }

        /// <summary>
        /// Whether a clicked row is painted in SelectColor until another row is clicked.
        /// </summary>
        public bool IsAddClickColor { get; set; }

        public Color SelectColor { get; set; }

        public string NoneString { get; set; }

        public Image NoneImg { get; set; }

        /// <summary>
        /// The index of the clicked row, -1 before any click.
        /// </summary>
        public int SelectIndex
        {
            get { return this.selectIndex; }
        }

        /// <summary>
        /// Raised when a row is clicked, with its item and index.
        /// </summary>
        public event Action<T, int> itemClick;

        /// <summary>
        /// A null adapter clears the type, so refresh shows the placeholder.
        /// </summary>
        public void setAdapter(AdapterInterface<T> adapter)
        {
            this.adapterType = adapter == null ? null : adapter.GetType();
            this.refresh();
        }

        /// <summary>
        /// Unsubscribes from the old source first so its later dataChanged events no longer rebuild
        /// this list.
        /// </summary>
        public void setSource(ListSource<T> source)
        {
            if (this.source != null)
            {
                this.source.dataChanged -= this.refresh;
            }
            this.source = source;
            if (this.source != null)
            {
                this.source.dataChanged += this.refresh;
            }
            this.refresh();
        }

        /// <summary>
        /// Removes every row and shows the empty placeholder.
        /// </summary>
        public void noneData()
        {
            this.clearRows();
            this.isShowNone = true;
            this.Invalidate();
        }

        /// <summary>
        /// Rebuilds the rows from the source. Safe to call from any thread.
        /// </summary>
        public void refresh()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the rebuild on the UI thread without waiting, so a caller on
                // another thread returns before the rows change.
                this.BeginInvoke(new Action(this.refresh));
                return;
            }
            this.clearRows();
            List<T> list = this.source == null ? null : this.source.getDataList();
            // With no adapter, no source, a null list or an empty list, only the placeholder is
            // shown.
            if (this.adapterType == null || list == null || list.Count == 0)
            {
                this.isShowNone = true;
                this.Invalidate();
                return;
            }
            this.isShowNone = false;
            this.SuspendLayout();
            for (int i = 0; i < list.Count; i++)
            {
                AdapterInterface<T> adapter = (AdapterInterface<T>)Activator.CreateInstance(this.adapterType);
                // A row is bound from the item and its index with 0 as the last argument. A null
                // row is skipped and adds nothing to rows or adapters.
                Control row = adapter.onBindViewHolder(this, list[i], i, 0);
                if (row == null)
                {
                    continue;
                }
                row.Margin = new Padding(0);
                this.adapters.Add(adapter);
                this.rows.Add(row);
                this.rowColors[row] = row.BackColor;
                this.bindClick(row, row);
                this.Controls.Add(row);
            }
            // PerformLayout runs OnLayout once all rows are added, so they are positioned in a
            // single pass.
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Invalidate();
        }

        /// <summary>
        /// Rows are removed and disposed, so controls from an earlier refresh must not be reused.
        /// The selection resets to -1 and the scroll returns to the top.
        /// </summary>
        private void clearRows()
        {
            this.selectIndex = -1;
            this.SuspendLayout();
            foreach (Control row in this.rows)
            {
                this.Controls.Remove(row);
                row.Dispose();
            }
            this.ResumeLayout(false);
            this.rows.Clear();
            this.adapters.Clear();
            this.rowColors.Clear();
            this.AutoScrollPosition = new Point(0, 0);
            // Mono keeps the scroll bar and the area of the removed rows until the list lays out
            // again, also when it is left empty.
            this.PerformLayout();
        }

        /// <summary>
        /// Walks the row's child controls recursively so that a click on a label inside a row
        /// selects the whole row. Only children present at bind time are wired.
        /// </summary>
        private void bindClick(Control control, Control row)
        {
            control.Click += (object sender, EventArgs e) => this.onRowClick(row);
            foreach (Control child in control.Controls)
            {
                this.bindClick(child, row);
            }
        }

        /// <summary>
        /// Every adapter is told whether it is now the selected one, then colours change if
        /// IsAddClickColor is set, and itemClick is raised last.
        /// </summary>
        private void onRowClick(Control row)
        {
            int index = this.rows.IndexOf(row);
            if (index < 0)
            {
                return;
            }
            this.selectIndex = index;
            for (int i = 0; i < this.rows.Count; i++)
            {
                AdapterInterface<T> adapter = this.adapters[i];
                adapter.setSelect(i == index);
                if (!this.IsAddClickColor)
                {
                    continue;
                }
                if (i == index)
                {
                    this.rows[i].BackColor = this.SelectColor;
                }
                else if (adapter.isDefaultBackColor())
                {
                    adapter.setDefaultBackColor();
                }
                else
                {
                    this.rows[i].BackColor = this.rowColors[this.rows[i]];
                }
            }
            List<T> list = this.source == null ? null : this.source.getDataList();
            // itemClick only fires when the index is still within the current data list.
            if (this.itemClick != null && list != null && index < list.Count)
            {
                this.itemClick(list[index], index);
            }
        }

        /// <summary>
        /// Stacks rows with no gaps starting at the scroll offset. For example, with no padding,
        /// rows 40 and 60 high and a scroll of 30, AutoScrollPosition.Y is -30, so the rows sit at
        /// y -30 and 10. The summed height is passed to contentWidth to get the row width.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int y = this.AutoScrollPosition.Y + this.Padding.Top;
            int x = this.Padding.Left;
            int height = this.Padding.Vertical;
            foreach (Control row in this.rows)
            {
                height += row.Height;
            }
            int width = MxDataGridView.contentWidth(this, height);
            foreach (Control row in this.rows)
            {
                row.SetBounds(x, y, width, row.Height);
                y += row.Height;
            }
            base.OnLayout(levent);
        }

        /// <summary>
        /// Centres the image and the text together. For example, with a client height of 300, a
        /// 100px image (110 with its 10px gap) and 20px text, top is (300 - 110 - 20) / 2 = 85, so
        /// the image starts at 85 and the text at 195. Math.Max keeps the top at 0 when the space
        /// is too small.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.isShowNone)
            {
                return;
            }
            Graphics g = e.Graphics;
            Size text = TextRenderer.MeasureText(this.NoneString ?? "", MxFont.Default.font_10px);
            int imgHeight = this.NoneImg == null ? 0 : this.NoneImg.Height + 10;
            int top = Math.Max(0, (this.ClientSize.Height - imgHeight - text.Height) / 2);
            if (this.NoneImg != null)
            {
                g.DrawImage(this.NoneImg, (this.ClientSize.Width - this.NoneImg.Width) / 2, top, this.NoneImg.Width, this.NoneImg.Height);
            }
            TextRenderer.DrawText(g, this.NoneString ?? "", MxFont.Default.font_10px,
                new Rectangle(0, top + imgHeight, this.ClientSize.Width, text.Height), MxColor.Default.text_2,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.Top);
        }

        /// <summary>
        /// Repaints on resize so the placeholder is centred again.
        /// </summary>
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            this.Invalidate();
        }
    }
}
