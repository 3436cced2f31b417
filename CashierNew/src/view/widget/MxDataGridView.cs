using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.widget
{
    /// <summary>
    /// A scrolling grid of tiles, ColumnCount to a row with Spacing between them, one tile per
    /// item of Source in order. Tiles are new instances of the type of DataGridViewItem and are
    /// direct children of the grid. A click on a tile selects it and raises selectItem.
    /// </summary>
    public class MxDataGridView : Panel
    {
        public delegate void SelectItem();

        public delegate void DataChangeMonitor();

        public delegate void ScrollToEnd();

        /// <summary>Raised when a tile is clicked or setSelectIndex is called.</summary>
        public event SelectItem selectItem;

        /// <summary>Raised when the items change and, with IsInvalidatedMonitor, whenever a tile repaints.</summary>
        public event DataChangeMonitor dataChangeMonitor;

        /// <summary>Raised when the user scrolls (or wheels down) at the bottom of the grid.</summary>
        public event ScrollToEnd scrollToEnd;

        private List<object> source = new List<object>();
        private List<Control> tiles = new List<Control>();
        private Dictionary<Control, Color> tileColors = new Dictionary<Control, Color>();
        private IList dataSource;
        private GridViewItemInterface dataGridViewItem;
        private int columnCount = 1;
        private int spacing;
        private int selectIndex = -1;
        private bool isInvalidatedMonitor;

        public MxDataGridView()
        {
            this.DoubleBuffered = true;
            this.AutoScroll = true;
            this.SelectColor = Color.FromArgb(255, 246, 237);
            this.IsAddClickColor = true;
        }

        public MxDataGridView(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// The prototype tile: its type is instantiated for each item.
        /// </summary>
        public GridViewItemInterface DataGridViewItem
        {
            get { return this.dataGridViewItem; }
            set
            {
                this.dataGridViewItem = value;
                if (value != null && this.source.Count > 0)
                {
                    this.rebuild();
                }
            }
        }

        /// <summary>
        /// Replaces all items (null empties the grid) and clears the selection.
        /// </summary>
        public IList DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                this.source = new List<object>();
                if (value != null)
                {
                    foreach (object item in value)
                    {
                        this.source.Add(item);
                    }
                }
                this.rebuild();
            }
        }

        /// <summary>
        /// Appends items after the ones shown (a page of a long list); null adds nothing.
        /// </summary>
        public IList AddSource
        {
            get { return null; }
            set
            {
                if (value == null || value.Count == 0)
                {
                    return;
                }
                this.SuspendLayout();
                foreach (object item in value)
                {
                    this.source.Add(item);
                    this.addTile(item, this.source.Count - 1);
                }
                this.ResumeLayout(true);
                this.onDataChange();
            }
        }

        /// <summary>
        /// The items shown, in tile order (getTotalData()[i] shows Source[i]).
        /// </summary>
        public List<object> Source
        {
            get { return this.source; }
            set
            {
                this.source = value ?? new List<object>();
                this.rebuild();
            }
        }

        public int ColumnCount
        {
            get { return this.columnCount; }
            set
            {
                this.columnCount = Math.Max(1, value);
                this.PerformLayout();
            }
        }

        public int Spacing
        {
            get { return this.spacing; }
            set
            {
                this.spacing = value;
                this.PerformLayout();
            }
        }

        public Color SelectColor { get; set; }

        public int SelectIndex
        {
            get { return this.selectIndex; }
            set { this.selectIndex = value; }
        }

        /// <summary>
        /// Whether the selected tile is painted in SelectColor.
        /// </summary>
        public bool IsAddClickColor { get; set; }

        /// <summary>
        /// Whether a tile's repaint (Invalidate) raises dataChangeMonitor, so totals follow edits
        /// made inside a tile.
        /// </summary>
        public bool IsInvalidatedMonitor
        {
            get { return this.isInvalidatedMonitor; }
            set { this.isInvalidatedMonitor = value; }
        }

        /// <summary>
        /// Whether a click on the selected tile clears its highlight (selectItem is raised
        /// either way, and getSelectData returns the clicked item).
        /// </summary>
        public bool IsInverse { get; set; }

        public int Count()
        {
            return this.source.Count;
        }

        /// <summary>
        /// The tiles, in the order of Source.
        /// </summary>
        public List<Control> getTotalData()
        {
            return this.tiles;
        }

        /// <summary>
        /// The item of the selected tile, or null.
        /// </summary>
        public object getSelectData()
        {
            if (this.selectIndex < 0 || this.selectIndex >= this.source.Count)
            {
                return null;
            }
            return this.source[this.selectIndex];
        }

        /// <summary>
        /// Forgets data and its tile c. The caller removes c from Controls and disposes it.
        /// </summary>
        public void deleteData(object data, Control c)
        {
            int index = this.tiles.IndexOf(c);
            if (index < 0)
            {
                index = this.source.IndexOf(data);
            }
            if (index >= 0 && index < this.source.Count)
            {
                this.source.RemoveAt(index);
            }
            if (index >= 0 && index < this.tiles.Count)
            {
                this.tiles.RemoveAt(index);
            }
            this.tileColors.Remove(c);
            if (this.selectIndex == index)
            {
                this.selectIndex = -1;
            }
            else if (this.selectIndex > index)
            {
                this.selectIndex--;
            }
            this.PerformLayout();
            this.onDataChange();
        }

        /// <summary>
        /// Selects the tile at index (as a click would) and raises selectItem.
        /// </summary>
        public void setSelectIndex(int index)
        {
            if (index < 0 || index >= this.tiles.Count)
            {
                return;
            }
            this.select(index, false);
        }

        private void rebuild()
        {
            this.SuspendLayout();
            foreach (Control tile in this.tiles)
            {
                this.Controls.Remove(tile);
                tile.Dispose();
            }
            this.tiles.Clear();
            this.tileColors.Clear();
            this.selectIndex = -1;
            this.AutoScrollPosition = new Point(0, 0);
            for (int i = 0; i < this.source.Count; i++)
            {
                this.addTile(this.source[i], i);
            }
            this.ResumeLayout(true);
            this.onDataChange();
        }

        private void addTile(object item, int index)
        {
            if (this.dataGridViewItem == null)
            {
                return;
            }
            GridViewItemInterface holder = (GridViewItemInterface)Activator.CreateInstance(this.dataGridViewItem.GetType());
            Control tile = holder.onBindViewHolder(item, index, 0);
            if (tile == null)
            {
                return;
            }
            tile.Margin = new Padding(0);
            this.tiles.Add(tile);
            this.tileColors[tile] = tile.BackColor;
            this.bindClick(tile, tile);
            tile.Invalidated += (object sender, InvalidateEventArgs e) =>
            {
                if (this.isInvalidatedMonitor)
                {
                    this.onDataChange();
                }
            };
            this.Controls.Add(tile);
        }

        private void bindClick(Control control, Control tile)
        {
            control.Click += (object sender, EventArgs e) =>
            {
                int index = this.tiles.IndexOf(tile);
                if (index >= 0)
                {
                    this.select(index, true);
                }
            };
            foreach (Control child in control.Controls)
            {
                this.bindClick(child, tile);
            }
        }

        private void select(int index, bool isClick)
        {
            bool isClear = isClick && this.IsInverse && index == this.selectIndex;
            this.selectIndex = index;
            for (int i = 0; i < this.tiles.Count; i++)
            {
                bool isSelect = i == index && !isClear;
                GridViewItemInterface holder = this.tiles[i] as GridViewItemInterface;
                if (holder != null)
                {
                    holder.setSelect(isSelect);
                }
                if (!this.IsAddClickColor)
                {
                    continue;
                }
                if (isSelect)
                {
                    this.tiles[i].BackColor = this.SelectColor;
                }
                else if (holder != null && holder.isDefaultBackColor())
                {
                    holder.setDefaultBackColor();
                }
                else
                {
                    this.tiles[i].BackColor = this.tileColors[this.tiles[i]];
                }
            }
            if (this.selectItem != null)
            {
                this.selectItem();
            }
        }

        private void onDataChange()
        {
            if (this.dataChangeMonitor != null)
            {
                this.dataChangeMonitor();
            }
        }

        private static readonly bool isMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// The width left for content of the given height, keeping room for the vertical scroll
        /// bar when it overflows (Mono's ClientSize still counts the bar's width).
        /// </summary>
        internal static int contentWidth(ScrollableControl control, int contentHeight)
        {
            int width = control.ClientSize.Width - control.Padding.Horizontal;
            if (contentHeight > control.ClientSize.Height && (isMono || !control.VerticalScroll.Visible))
            {
                width -= SystemInformation.VerticalScrollBarWidth;
            }
            return width;
        }

        private int contentHeight()
        {
            int height = this.Padding.Vertical;
            int rowHeight = 0;
            for (int i = 0; i < this.tiles.Count; i++)
            {
                if (i % this.columnCount == 0)
                {
                    height += rowHeight + (i > 0 ? this.spacing : 0);
                    rowHeight = 0;
                }
                rowHeight = Math.Max(rowHeight, this.tiles[i].Height);
            }
            return height + rowHeight;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int width = contentWidth(this, this.contentHeight());
            int tileWidth = Math.Max(1, (width - this.spacing * (this.columnCount - 1)) / this.columnCount);
            int x0 = this.Padding.Left;
            int y = this.AutoScrollPosition.Y + this.Padding.Top;
            int rowHeight = 0;
            for (int i = 0; i < this.tiles.Count; i++)
            {
                int column = i % this.columnCount;
                if (column == 0 && i > 0)
                {
                    y += rowHeight + this.spacing;
                    rowHeight = 0;
                }
                Control tile = this.tiles[i];
                tile.SetBounds(x0 + column * (tileWidth + this.spacing), y, tileWidth, tile.Height);
                rowHeight = Math.Max(rowHeight, tile.Height);
            }
            base.OnLayout(levent);
        }

        private bool isAtEnd()
        {
            return -this.AutoScrollPosition.Y + this.ClientSize.Height >= this.DisplayRectangle.Height - 2;
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            if (se.ScrollOrientation == ScrollOrientation.VerticalScroll && se.Type != ScrollEventType.EndScroll && this.isAtEnd())
            {
                this.raiseScrollToEnd();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta < 0 && this.isAtEnd())
            {
                this.raiseScrollToEnd();
            }
        }

        private void raiseScrollToEnd()
        {
            if (this.scrollToEnd != null)
            {
                this.scrollToEnd();
            }
        }
    }
}
