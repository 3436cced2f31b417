/*
 * Builds the main window: a title bar with a logo, five tab buttons and a right-to-left strip of
 * close, maximize, menu and network-status controls, above a panel that hosts child pages. initUI
 * puts the tabs into a TabGroup whose check listener asks MxUiManage to show the matching page,
 * and it forwards visibility changes to the checkout and gas pages. Methods marked with Action
 * attributes carry numbers equal to the public constants and refresh the network label, re-size
 * the tabs or act on a key. refreshTabButton records the current tab index, and Control+Tab steps
 * on from that index.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.view.widget;
using CashierNew.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
  public class FormMain : BaseForm
  {
    public const int REFRESH_NETWORK = 1;
    public const int REFRESH_TAB_BUTTON = 2;
    public const int REFRESH_ORDER_COUNT = 3;
    public const int OPERATE_KEYCODE = 4;
    public static int temOrderCount = 0;
    /// <summary>
    /// Index of the tab last passed to refreshTabButton. It starts at 0 (gas) and is the starting
    /// point for Control+Tab.
    /// </summary>
    private int currForm = 0;
    private TabGroup tabGroup;
    private IContainer components = null;
    private PictureBox pictureBox1;
    private TableLayoutPanel tabPanel;
    private TabButton tabTrade;
    private TabButton tabSetting;
    private TabButton tabMember;
    private TabButton tabCashier;
    private MxPanel childPanel;
    private FlowLayoutPanel flowLayoutPanel1;
    private PictureBox btnClose;
    private TableLayoutPanel title;
    private PictureBox btnMenu;
    private TabButton tabGas;
    private PictureBox btnMax;
    private Label lbNetwork;

    public FormMain()
    {
      this.InitializeComponent();
      this.initUI();
    }

    protected override void initUI()
    {
      this.title.BackColor = MxColor.Default.them_main;
      // Child pages are placed in childPanel, the area below the title bar.
      this.childContainer = (MxPanel) this.childPanel;
      // The order of the Add calls fixes each tab's index in TabList, and refreshTabButton and
      // ConbindPressEvent both rely on that order.
      this.tabGroup = new TabGroup();
      this.tabGroup.Add(this.tabGas);
      this.tabGroup.Add(this.tabCashier);
      this.tabGroup.Add(this.tabTrade);
      this.tabGroup.Add(this.tabMember);
      this.tabGroup.Add(this.tabSetting);
      this.tabGroup.onCheckListener = (TabGroup.OnCheckListener) (btn =>
      {
        // Pending messages, such as repaints, are processed before the child page is built.
        Application.DoEvents();
        // Cashier uses its own checkout call, while the other tabs go through showChildForm with
        // their page type.
        if (btn == this.tabCashier)
          MxUiManage.getInstance().showCheckoutForm();
        else if (btn == this.tabTrade)
          MxUiManage.getInstance().showChildForm<FormMain, ChildTrade>("pay_record_view");
        else if (btn == this.tabMember)
          MxUiManage.getInstance().showChildForm<FormMain, ChildMember>("member_view");
        else if (btn == this.tabSetting)
          MxUiManage.getInstance().showChildForm<FormMain, ChildSetting>(false);
        else if (btn == this.tabGas)
          MxUiManage.getInstance().showChildForm<FormMain, ChildGas>(true);
      });
      // Forwards the window's visibility to the checkout and gas pages, including when the close
      // button hides the window.
      this.VisibleChanged += (EventHandler) ((sender, e) =>
      {
        MxUiManage.getInstance().sendMessage<ChildCheckout>(ChildCheckout.CLEAR_CODE, (object) this.Visible, false);
        MxUiManage.getInstance().sendMessage<ChildGas>(ChildGas.WINDOW_VISIBLE, (object) this.Visible, false);
      });
      base.initUI();
    }

    protected override void initData()
    {
      // Shows the current socket login status at startup, using the same method that
      // REFRESH_NETWORK targets.
      this.refreshNetwork(SocketAction.getInstance().SocketLoginStatus);
      // The gas tab appears only when GasSwitch is 1, and the maximize button follows it.
      this.tabGas.Visible = CashierPool.loginResult.ShopInfo.GasSwitch == 1;
      this.btnMax.Visible = this.tabGas.Visible;
    }

    /// <summary>
    /// The action number equals REFRESH_NETWORK; keep the two in step.
    /// </summary>
    [Action(action = REFRESH_NETWORK)]
    public void refreshNetwork(bool b)
    {
      this.lbNetwork.Visible = true;
      // True selects the good-network icon and text, false the bad ones. The designer starts the
      // label in the bad state.
      this.lbNetwork.Image = b ? (Image) Resources.bar_network_good_icon : (Image) Resources.bar_network_bad_icon;
      this.lbNetwork.Text = b ? "网络良好" : "网络异常";
    }

    [Action(action = REFRESH_TAB_BUTTON)]
    public void refreshTabButton(int i)
    {
      this.currForm = i;
      // Default width 76 px with 6 px left padding. When the gas tab is visible it becomes 74 and
      // 3, so with i = 2 every tab is set to 74 px wide.
      int tabWidth = 76;
      int tabLeftPadding = 6;
      if (i == 5)
      {
        tabWidth = 88;
        tabLeftPadding = 12;
      }
      else if (this.tabGas.Visible)
      {
        tabWidth = 74;
        tabLeftPadding = 3;
      }
      // Only the tab at index i is checked. Indexes follow the order the tabs were added in
      // initUI: gas 0, cashier 1, trade 2, member 3, setting 4.
      foreach (TabButton tab in this.tabGroup.TabList)
      {
        tab.Checked = this.tabGroup.TabList[i] == tab;
        // MinimumSize is set as well as Size because the tabs auto-size with GrowAndShrink and
        // would otherwise shrink back to their content.
        tab.MinimumSize = new System.Drawing.Size(tabWidth, tab.Height);
        tab.Size = new System.Drawing.Size(tabWidth, tab.Height);
        tab.Padding = new Padding(tabLeftPadding, 0, 0, 0);
      }
      // Shown on every tab switch, whatever initData set.
      this.btnMax.Visible = true;
      // Shows the restore image when the window is maximized, otherwise the maximize image, as
      // btnMax_Click does.
      this.btnMax.Image = this.WindowState == FormWindowState.Maximized ? (Image) Resources.bar_standard__icon : (Image) Resources.bar_maximize__icon;
    }

    /// <summary>
    /// Hides instead of closing, so the form and its child pages stay alive.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e) => this.Hide();

    private void btnMenu_Click(object sender, EventArgs e) => DialogManage.getInstance().showMenu(false);

    /// <summary>
    /// The logo, tab panel, button strip and network label all route MouseMove here, so the base
    /// handling covers the whole title bar.
    /// </summary>
    protected override void title_MouseMove(object sender, MouseEventArgs e)
    {
      base.title_MouseMove(sender, e);
    }

    private void btnMax_Click(object sender, EventArgs e)
    {
      // Toggles between Normal and Maximized. A minimized window counts as not maximized and
      // becomes Maximized.
      this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
      this.btnMax.Image = this.WindowState == FormWindowState.Maximized ? (Image) Resources.bar_standard__icon : (Image) Resources.bar_maximize__icon;
    }

    private void tabSetting_Paint(object sender, PaintEventArgs e)
    {
    }

    private void tabPanel_Paint(object sender, PaintEventArgs e)
    {
    }

    private void tabMember_Paint(object sender, PaintEventArgs e)
    {
    }

    public override void PressEvent(Keys keycode)
    {
      // The base handler sees every key first, including Escape.
      base.PressEvent(keycode);
      // Escape is not passed on to the current child page.
      if (keycode == Keys.Escape)
        return;
      this.currChildForm?.PressEvent(keycode);
    }

    public override void ConbindPressEvent(Keys conbind, Keys keycode)
    {
      base.ConbindPressEvent(conbind, keycode);
      // Only Control+Tab changes tabs. For example, currForm 4 (setting) gives next = 0; if gas is
      // hidden, index 1 (cashier) is clicked instead.
      if (conbind != Keys.Control || keycode != Keys.Tab)
        return;
      // The next tab after the last is the first; a hidden tab (gas) is passed over.
      int next = (this.currForm + 1) % this.tabGroup.TabList.Count;
      ((TabButton) this.tabGroup.TabList[this.tabGroup.TabList[next].Visible ? next : next + 1]).performClick();
    }

    /// <summary>
    /// Treated as if Control were held, so only Tab has any effect.
    /// </summary>
    [Action(action = OPERATE_KEYCODE)]
    public void operateKeycode(Keys keycode) => this.ConbindPressEvent(Keys.Control, keycode);

    protected override void Dispose(bool disposing)
    {
      // Owned components are released only on explicit disposal, not from a finalizer.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree while layout is suspended. The title bar is docked at the top at 50
    /// px and the child panel fills the rest of the 800×600 client area. tabPanel declares six
    /// columns, leaves column 4 empty and puts setting in column 5.
    /// </summary>
    private void InitializeComponent()
    {
      this.childPanel = new MxPanel();
      this.title = new TableLayoutPanel();
      this.pictureBox1 = new PictureBox();
      this.tabPanel = new TableLayoutPanel();
      this.tabGas = new TabButton();
      this.tabCashier = new TabButton();
      this.tabTrade = new TabButton();
      this.tabMember = new TabButton();
      this.tabSetting = new TabButton();
      this.flowLayoutPanel1 = new FlowLayoutPanel();
      this.btnClose = new PictureBox();
      this.btnMax = new PictureBox();
      this.btnMenu = new PictureBox();
      this.lbNetwork = new Label();
      this.title.SuspendLayout();
      ((ISupportInitialize) this.pictureBox1).BeginInit();
      this.tabPanel.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
      ((ISupportInitialize) this.btnClose).BeginInit();
      ((ISupportInitialize) this.btnMax).BeginInit();
      ((ISupportInitialize) this.btnMenu).BeginInit();
      this.SuspendLayout();

      this.childPanel.Dock = DockStyle.Fill;
      this.childPanel.Location = new Point(0, 50);
      this.childPanel.Name = "childPanel";
      this.childPanel.Padding = new Padding(1, 0, 1, 1);
      this.childPanel.Size = new System.Drawing.Size(800, 550);
      this.childPanel.TabIndex = 1;

      this.title.BackColor = Color.FromArgb(47, 150, 235);
      this.title.ColumnCount = 3;
      this.title.ColumnStyles.Add(new ColumnStyle());
      this.title.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
      this.title.ColumnStyles.Add(new ColumnStyle());
      this.title.Controls.Add(this.pictureBox1, 0, 0);
      this.title.Controls.Add(this.tabPanel, 1, 0);
      this.title.Controls.Add(this.flowLayoutPanel1, 2, 0);
      this.title.Dock = DockStyle.Top;
      this.title.Location = new Point(0, 0);
      this.title.Margin = new Padding(0);
      this.title.Name = "title";
      this.title.RowCount = 1;
      this.title.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.title.Size = new System.Drawing.Size(800, 50);
      this.title.TabIndex = 0;
      this.title.MouseMove += new MouseEventHandler(this.title_MouseMove);

      this.pictureBox1.BackColor = Color.Transparent;
      this.pictureBox1.Dock = DockStyle.Fill;
      this.pictureBox1.Image = (Image) Resources.title_left_white_logo;
      this.pictureBox1.Location = new Point(0, 0);
      this.pictureBox1.Margin = new Padding(0, 0, 5, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(107, 50);
      this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.MouseMove += new MouseEventHandler(this.title_MouseMove);

      this.tabPanel.AutoSize = true;
      this.tabPanel.BackColor = Color.Transparent;
      this.tabPanel.ColumnCount = 6;
      for (int column = 0; column < 6; ++column)
        this.tabPanel.ColumnStyles.Add(new ColumnStyle());
      this.tabPanel.Controls.Add(this.tabGas, 0, 0);
      this.tabPanel.Controls.Add(this.tabCashier, 1, 0);
      this.tabPanel.Controls.Add(this.tabTrade, 2, 0);
      this.tabPanel.Controls.Add(this.tabMember, 3, 0);
      this.tabPanel.Controls.Add(this.tabSetting, 5, 0);
      this.tabPanel.Dock = DockStyle.Fill;
      this.tabPanel.Location = new Point(112, 0);
      this.tabPanel.Margin = new Padding(0);
      this.tabPanel.Name = "tabPanel";
      this.tabPanel.RowCount = 1;
      this.tabPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.tabPanel.Size = new System.Drawing.Size(465, 50);
      this.tabPanel.TabIndex = 1;
      this.tabPanel.Paint += new PaintEventHandler(this.tabPanel_Paint);
      this.tabPanel.MouseMove += new MouseEventHandler(this.title_MouseMove);

      this.tabGas.AutoSize = true;
      this.tabGas.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.tabGas.Checked = false;
      this.tabGas.Dock = DockStyle.Left;
      this.tabGas.Location = new Point(3, 0);
      this.tabGas.Margin = new Padding(3, 0, 0, 0);
      this.tabGas.Name = "tabGas";
      this.tabGas.parent = null;
      this.tabGas.ShowTips = false;
      this.tabGas.Size = new System.Drawing.Size(65, 50);
      this.tabGas.TabImage = Resources.bar_oil_icon;
      this.tabGas.TabIndex = 5;
      this.tabGas.TabText = "加油";
      this.tabGas.TextColor = Color.White;

      this.tabCashier.AutoSize = true;
      this.tabCashier.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.tabCashier.Checked = false;
      this.tabCashier.Dock = DockStyle.Left;
      this.tabCashier.Location = new Point(71, 0);
      this.tabCashier.Margin = new Padding(3, 0, 0, 0);
      this.tabCashier.Name = "tabCashier";
      this.tabCashier.parent = null;
      this.tabCashier.ShowTips = false;
      this.tabCashier.Size = new System.Drawing.Size(65, 50);
      this.tabCashier.TabImage = Resources.bar_cashier_icon;
      this.tabCashier.TabIndex = 1;
      this.tabCashier.TabText = "收银";
      this.tabCashier.TextColor = Color.White;

      this.tabTrade.AutoSize = true;
      this.tabTrade.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.tabTrade.Checked = false;
      this.tabTrade.Dock = DockStyle.Left;
      this.tabTrade.Location = new Point(139, 0);
      this.tabTrade.Margin = new Padding(3, 0, 0, 0);
      this.tabTrade.Name = "tabTrade";
      this.tabTrade.parent = null;
      this.tabTrade.ShowTips = false;
      this.tabTrade.Size = new System.Drawing.Size(65, 50);
      this.tabTrade.TabImage = Resources.bar_account_icon;
      this.tabTrade.TabIndex = 0;
      this.tabTrade.TabText = "流水";
      this.tabTrade.TextColor = Color.White;

      this.tabMember.AutoSize = true;
      this.tabMember.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.tabMember.Checked = false;
      this.tabMember.Dock = DockStyle.Left;
      this.tabMember.Location = new Point(207, 0);
      this.tabMember.Margin = new Padding(3, 0, 0, 0);
      this.tabMember.Name = "tabMember";
      this.tabMember.Padding = new Padding(25, 0, 0, 0);
      this.tabMember.parent = null;
      this.tabMember.ShowTips = false;
      this.tabMember.Size = new System.Drawing.Size(90, 50);
      this.tabMember.TabImage = Resources.bar_vip_icon;
      this.tabMember.TabIndex = 2;
      this.tabMember.TabText = "会员";
      this.tabMember.TextColor = Color.White;
      this.tabMember.Paint += new PaintEventHandler(this.tabMember_Paint);

      this.tabSetting.AutoSize = true;
      this.tabSetting.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.tabSetting.Checked = false;
      this.tabSetting.Dock = DockStyle.Left;
      this.tabSetting.Location = new Point(300, 0);
      this.tabSetting.Margin = new Padding(3, 0, 0, 0);
      this.tabSetting.Name = "tabSetting";
      this.tabSetting.parent = null;
      this.tabSetting.ShowTips = false;
      this.tabSetting.Size = new System.Drawing.Size(65, 50);
      this.tabSetting.TabImage = Resources.bar_set_icon;
      this.tabSetting.TabIndex = 3;
      this.tabSetting.TabText = "设置";
      this.tabSetting.TextColor = Color.White;
      this.tabSetting.Paint += new PaintEventHandler(this.tabSetting_Paint);

      this.flowLayoutPanel1.BackColor = Color.Transparent;
      this.flowLayoutPanel1.Controls.Add(this.btnClose);
      this.flowLayoutPanel1.Controls.Add(this.btnMax);
      this.flowLayoutPanel1.Controls.Add(this.btnMenu);
      this.flowLayoutPanel1.Controls.Add(this.lbNetwork);
      this.flowLayoutPanel1.Dock = DockStyle.Fill;
      this.flowLayoutPanel1.Location = new Point(577, 3);
      this.flowLayoutPanel1.Margin = new Padding(0, 3, 0, 3);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.RightToLeft = RightToLeft.Yes;
      this.flowLayoutPanel1.Size = new System.Drawing.Size(223, 44);
      this.flowLayoutPanel1.TabIndex = 2;
      this.flowLayoutPanel1.MouseMove += new MouseEventHandler(this.title_MouseMove);

      this.btnClose.Image = (Image) Resources.bar_close_white_icon;
      this.btnClose.Location = new Point(183, 0);
      this.btnClose.Margin = new Padding(0);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(40, 50);
      this.btnClose.SizeMode = PictureBoxSizeMode.CenterImage;
      this.btnClose.TabIndex = 0;
      this.btnClose.TabStop = false;
      this.btnClose.Click += new EventHandler(this.btnClose_Click);

      this.btnMax.Image = (Image) Resources.bar_maximize__icon;
      this.btnMax.Location = new Point(143, 0);
      this.btnMax.Margin = new Padding(0);
      this.btnMax.Name = "btnMax";
      this.btnMax.Size = new System.Drawing.Size(40, 50);
      this.btnMax.SizeMode = PictureBoxSizeMode.CenterImage;
      this.btnMax.TabIndex = 3;
      this.btnMax.TabStop = false;
      this.btnMax.Click += new EventHandler(this.btnMax_Click);

      this.btnMenu.Image = (Image) Resources.bar_meun_white_icon;
      this.btnMenu.Location = new Point(103, 0);
      this.btnMenu.Margin = new Padding(0);
      this.btnMenu.Name = "btnMenu";
      this.btnMenu.Size = new System.Drawing.Size(40, 50);
      this.btnMenu.SizeMode = PictureBoxSizeMode.CenterImage;
      this.btnMenu.TabIndex = 2;
      this.btnMenu.TabStop = false;
      this.btnMenu.Click += new EventHandler(this.btnMenu_Click);

      this.lbNetwork.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.lbNetwork.ForeColor = Color.White;
      this.lbNetwork.Image = (Image) Resources.bar_network_bad_icon;
      this.lbNetwork.ImageAlign = ContentAlignment.MiddleRight;
      this.lbNetwork.Location = new Point(17, 0);
      this.lbNetwork.Margin = new Padding(0);
      this.lbNetwork.Name = "lbNetwork";
      this.lbNetwork.Size = new System.Drawing.Size(86, 50);
      this.lbNetwork.TabIndex = 5;
      this.lbNetwork.Text = "网络异常";
      this.lbNetwork.TextAlign = ContentAlignment.MiddleLeft;
      this.lbNetwork.MouseMove += new MouseEventHandler(this.title_MouseMove);

      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(800, 600);
      this.Controls.Add(this.childPanel);
      this.Controls.Add(this.title);
      this.Name = "FormMain";
      this.Text = "";
      this.title.ResumeLayout(false);
      this.title.PerformLayout();
      ((ISupportInitialize) this.pictureBox1).EndInit();
      this.tabPanel.ResumeLayout(false);
      this.tabPanel.PerformLayout();
      this.flowLayoutPanel1.ResumeLayout(false);
      ((ISupportInitialize) this.btnClose).EndInit();
      ((ISupportInitialize) this.btnMax).EndInit();
      ((ISupportInitialize) this.btnMenu).EndInit();
      this.ResumeLayout(false);
    }
  }
}
