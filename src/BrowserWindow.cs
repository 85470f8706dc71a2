/*
 * A tabbed picture viewer window: each tab holds one docked PictureBox that shows an image opened
 * from disk or a capture of the primary screen. The Load handler sizes the window by screen DPI,
 * builds the first tab, then runs the hidden new-tab, update-tabs and aero menu items through
 * PerformClick, so toolbar buttons, shortcuts and startup share one code path. Most handlers reach
 * the picture through CurrentPicture, which relies on each tab's first control being its
 * PictureBox. Pressing the toolbar, the panel or a lone tab moves the window by posing as a
 * caption click; with two or more tabs, dragging a tab reorders the tabs. DWM and UxTheme calls
 * extend the glass frame and stop the caption text and icon from being drawn.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;

namespace ecraninternet
{
    public class BrowserWindow : Form
    {
        /// <summary>
        /// After ReleaseCapture, sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a
        /// press in the client area as a press on the title bar, so the system's own move loop
        /// drags the window.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// Left at default values and passed to DwmExtendFrameIntoClientArea in OnLoad; Aero_Click
        /// uses its own MARGINS value instead.
        /// </summary>
        public DwmInterop.MARGINS FrameMargins;
        private Panel toolbarPanel;
        private Button newTabButton;
        private Button closeTabButton;
        private Panel contentPanel;
        private ContextMenuStrip mainMenu;
        private ToolStripMenuItem fullScreenItem;
        private ToolStripMenuItem infoItem;
        private System.ComponentModel.IContainer components;
        private TabControl tabs;
        private ToolStripMenuItem newWindowItem;
        private Button menuButton;
        private ContextMenuStrip actionsMenu;
        /// <summary>
        /// aeroItem, newTabItem and updateTabsItem have no text and sit in actionsMenu; the code
        /// runs them as commands with PerformClick.
        /// </summary>
        private ToolStripMenuItem updateTabsItem;
        private ToolStripMenuItem aeroItem;
        private ToolStripMenuItem newTabItem;
        private Button openButton;
        private OpenFileDialog openDialog;
        private Button rotateButton;
        private Button colorButton;
        private Button zoomButton;
        private Button stretchButton;
        private Button captureButton;
        private ColorDialog colorDialog;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Uses the outer MARGINS struct, whose four int fields have the same order and layout as
        /// DwmInterop.MARGINS.
        /// </summary>
        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS margins);

        
        public BrowserWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kept one above the tab count so SelectTab(tabNumber - 1) picks a tab just appended: it
        /// starts at 1, the first tab gets index 0, then it becomes 2; closing a tab lowers it
        /// again.
        /// </summary>
        int tabNumber = 1;
        /// <summary>
        /// Set on a tab press only when two or more tabs exist, and reset to Point.Empty after
        /// every left-button move.
        /// </summary>
        Point DragStartPosition = Point.Empty;

        /// <summary>
        /// Mask chooses which theme flags are applied and Flags turns them on, so both the caption
        /// text and the icon are hidden.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            FrameMargins = new DwmInterop.MARGINS();
            DwmInterop.DwmExtendFrameIntoClientArea(Handle, ref FrameMargins);
            DwmInterop.WTA_OPTIONS wtaOptions = new DwmInterop.WTA_OPTIONS();
            wtaOptions.Flags = DwmInterop.WTNCA_NODRAWCAPTION | DwmInterop.WTNCA_NODRAWICON;
            wtaOptions.Mask = DwmInterop.WTNCA_NODRAWCAPTION | DwmInterop.WTNCA_NODRAWICON;
            DwmInterop.SetWindowThemeAttribute(Handle, DwmInterop.WindowThemeAttributeType.WTA_NONCLIENT, ref wtaOptions, (uint)Marshal.SizeOf(typeof(DwmInterop.WTA_OPTIONS)));
            base.OnLoad(e);       
        }

        TabPage CurrentTab
        {
            get { return tabs.SelectedTab; }
        }
        /// <summary>
        /// Throws if the selected tab has no controls; several callers wrap it in try/catch for
        /// that reason.
        /// </summary>
        PictureBox CurrentPicture
        {
            get { return (PictureBox)CurrentTab.Controls[0]; }
        }

        /// <summary>
        /// The DPI buckets are below 120, 120 to below 144, exactly 144, and everything else, so
        /// for example 168 DPI takes the largest size.
        /// </summary>
        private void BrowserWindow_Load(object s, EventArgs e)
        {
           
            var g = this.CreateGraphics();

            if (g.DpiX < 120) 
            {
                this.Size = new Size(984, 634); 
                this.MinimumSize = new Size(664, 454); 
            }
            else if (g.DpiX >= 120 && g.DpiX < 144)
            {
                this.Size = new Size(1226, 788); 
                this.MinimumSize = new Size(826, 563); 
            }
            else if (g.DpiX == 144)
            {
                this.Size = new Size(1470, 945); 
                this.MinimumSize = new Size(990, 675); 
            }
            else
            {
                this.Size = new Size(1954, 1251); 
                this.MinimumSize = new Size(1314, 891); 
            }

            PictureBox p = new PictureBox();
            // SelectTab raises SelectedIndexChanged before the PictureBox is added; that handler
            // catches the resulting failure from CurrentPicture.
            tabs.TabPages.Add("New Tab");
            tabs.SelectTab(tabNumber - 1);
            p.BackColor = Color.White;
            p.SizeMode = PictureBoxSizeMode.Zoom;
            p.Dock = DockStyle.Fill;
            CurrentTab.Controls.Add(p);
            tabNumber++;
            // Applies the DPI-dependent fixed tab width and height; contentPanel starts hidden and
            // is shown only after this setup.
            updateTabsItem.PerformClick();
            contentPanel.Show();
            // Turns the menu button's background image a quarter turn clockwise in place.
            menuButton.BackgroundImage.RotateFlip(RotateFlipType.Rotate90FlipNone); 
            aeroItem.PerformClick();
            this.WindowState = FormWindowState.Maximized;
            CurrentPicture.Select();
        }
        /// <summary>
        /// FileName is cleared so the dialog opens without a preset name; any load failure is
        /// swallowed and leaves the tab title unchanged. The title uses SafeFileName, the name
        /// without its folder.
        /// </summary>
        private void OpenButton_MouseDown(object s, MouseEventArgs e)
        {
            CurrentPicture.Select();
            try
            {
                openDialog.FileName = "";
                if (openDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    CurrentPicture.Load(openDialog.FileName);
                    tabs.SelectedTab.Text = openDialog.SafeFileName;
                    updateTabsItem.PerformClick();
                }
            }
            catch
            {

            }
        }
        private void NewTabButton_MouseDown(object s, MouseEventArgs e)
        {
            newTabItem.PerformClick();
        }
        /// <summary>
        /// The last remaining tab is never closed. Disposing the selected TabPage removes it from
        /// the control, and the last tab is then selected; the close button is hidden once one tab
        /// is left.
        /// </summary>
        private void CloseTabButton_MouseDown(object s, MouseEventArgs e)
        {
            if (tabs.TabPages.Count > 1)
            {
                tabs.SelectedTab.Dispose();
                tabs.SelectTab(tabs.TabPages.Count - 1);
                tabNumber--;
                CurrentPicture.Select();
            }
            if (tabs.TabPages.Count == 1)
            {
                this.closeTabButton.Hide();
            }
        }
        /// <summary>
        /// Adds a tab whose PictureBox starts white and in Zoom mode, then resets the color button
        /// and the zoom/stretch pair to match that state. The close button is shown because at
        /// least two tabs now exist.
        /// </summary>
        private void NewTab_Click(object s, EventArgs e)
        {
            PictureBox p = new PictureBox();
            tabs.TabPages.Add("New Tab");
            tabs.SelectTab(tabNumber - 1);
            p.BackColor = Color.White;
            p.SizeMode = PictureBoxSizeMode.Zoom;
            p.Dock = DockStyle.Fill;
            CurrentTab.Controls.Add(p);
            tabNumber++;
            colorButton.BackColor = Color.White;
            zoomButton.Visible = false;
            stretchButton.Visible = true;
            closeTabButton.Show();
            toolbarPanel.Select();
        }
        /// <summary>
        /// A tab whose picture has no image gets its title reset to "New Tab"; the catch covers a
        /// tab without a PictureBox. The tab size is then set by DPI, and because SizeMode is Fixed
        /// every tab takes exactly this width and height.
        /// </summary>
        private void UpdateTabs_Click(object s, EventArgs e)
        {
            try
            {
                if (CurrentPicture.Image == null && tabs.SelectedTab.Text != "New Tab")
                {
                    tabs.SelectedTab.Text = "New Tab";
                }
            }
            catch { }

            var g = this.CreateGraphics();

            if (g.DpiX < 120)
            {
                tabs.ItemSize = new Size(245, 22);
            }
            else if (g.DpiX >= 120 && g.DpiX < 144)
            {
                tabs.ItemSize = new Size(329, 28);
            }
            else if (g.DpiX == 144)
            {
                tabs.ItemSize = new Size(368, 33);
            }
            else
            {
                tabs.ItemSize = new Size(494, 44);                
            }
        }
        /// <summary>
        /// The TransparencyKey colour is also given to both panels, so those surfaces become
        /// see-through, and the glass frame is extended down from the top by 5760 with the other
        /// margins at zero.
        /// </summary>
        private void Aero_Click(object s, EventArgs e)
        {
            

            Color c = Color.FromArgb(255, 221, 220, 220); 
            this.TransparencyKey = c;
            toolbarPanel.BackColor = c;
            contentPanel.BackColor = c;
            MARGINS m = new MARGINS();
            m.TopMargin = 5760; 
            DwmExtendFrameIntoClientArea(Handle, ref m);
           
        }
        private void ToolbarPanel_MouseDown(object s, MouseEventArgs e)
        {
            if (FormBorderStyle == FormBorderStyle.Sizable)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        private void ContentPanel_MouseDown(object s, MouseEventArgs e)
        {
            if (FormBorderStyle == FormBorderStyle.Sizable)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        /// <summary>
        /// With two or more tabs, a press records where a tab drag may start; with one tab it moves
        /// the window, as the panels do.
        /// </summary>
        private void Tabs_MouseDown(object s, MouseEventArgs e)
        {
            if (tabs.TabPages.Count > 1)
            {
                DragStartPosition = new Point(e.X, e.Y);
            }
            else
            {
                if (FormBorderStyle == FormBorderStyle.Sizable)
                {
                    ReleaseCapture();
                    SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            }
                        
        }
        /// <summary>
        /// Launcher.exe is looked up relative to the working directory; any failure to start it
        /// shows a message.
        /// </summary>
        private void NewWindow_Click(object s, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("Launcher.exe");
            }
            catch
            {
                MessageBox.Show("Launcher.exe is missing.");
            }
        }
        /// <summary>
        /// Maximized is set again after Normal because assigning the state the window already has
        /// changes nothing, so the borderless window gets maximized anew. White panel colours
        /// replace the transparency key so the panels stay opaque.
        /// </summary>
        private void FullScreen_Click(object s, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Normal;
            WindowState = FormWindowState.Maximized;
            toolbarPanel.BackColor = Color.White;
            contentPanel.BackColor = Color.White;
            TopMost = true;
        }
        private void Info_Click(object s, EventArgs e)
        {
            BrowserForm f = new BrowserForm();
            f.Show();
        }
        /// <summary>
        /// Ctrl+T and Ctrl+N are consumed here. F11 and Escape also go on to the base handler, and
        /// Escape restores the sizable frame and glass even when the window is not full screen.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            if (keyData == (Keys.T | Keys.Control))
            {
                newTabItem.PerformClick();
                return true;
            }
            if (keyData == (Keys.N | Keys.Control))
            {
                newWindowItem.PerformClick();
                return true;
            }
            if (keyData == (Keys.F11))
            {
                fullScreenItem.PerformClick();
            }
            if (keyData == (Keys.Escape))
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                aeroItem.PerformClick();
                this.TopMost = false;
            }
            return base.ProcessCmdKey(ref m, keyData);
        }
        /// <summary>
        /// In full screen this button leaves full screen; otherwise it opens the main menu just
        /// below itself.
        /// </summary>
        private void MenuButton_MouseDown(object s, MouseEventArgs e)
        {
            if (FormBorderStyle == FormBorderStyle.None)
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                aeroItem.PerformClick();
                this.TopMost = false;
            }
            else
            {
                mainMenu.Show(menuButton, new Point(0, menuButton.Height));
                CurrentPicture.Select();
            }
        }
        /// <summary>
        /// Asks for confirmation only when two or more tabs are open; a "No" answer cancels the
        /// close.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (tabs.TabPages.Count > 1)
            {
                if (!ConfirmClose())
                {
                    e.Cancel = true;
                }
            }
        }
        public static bool ConfirmClose()
        {
            DialogResult msg = MessageBox.Show("Close all tabs?", "", MessageBoxButtons.YesNo);
            if (msg == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Hold the most recent capture and its Graphics after CaptureButton_MouseDown returns.
        /// </summary>
        public Bitmap Screenshot { get; set; }
        public Graphics ScreenshotGraphics { get; set; }
        /// <summary>
        /// Waits 500 ms on the UI thread, then copies the primary screen at its full size into a
        /// 24-bit bitmap. ".png" is always appended, so a chosen name "a.png" is saved as
        /// "a.png.png". The tab title is the full path, unlike Open. A cancelled dialog leaves
        /// FileName empty and nothing is saved; any failure just refocuses the picture.
        /// </summary>
        private void CaptureButton_MouseDown(object s, MouseEventArgs e)
        {
            try
            {
                System.Threading.Thread.Sleep(500);
                Screenshot = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, PixelFormat.Format24bppRgb);
                ScreenshotGraphics = Graphics.FromImage(Screenshot);
                ScreenshotGraphics.CopyFromScreen(Screen.PrimaryScreen.Bounds.X, Screen.PrimaryScreen.Bounds.Y, 0, 0, Screen.PrimaryScreen.Bounds.Size, CopyPixelOperation.SourceCopy);
                SaveFileDialog save = new SaveFileDialog();
                CurrentPicture.Select();
                save.ShowDialog();
                if (save.FileName != "")
                {
                    Screenshot.Save(save.FileName + ".png");
                    CurrentPicture.Image = Image.FromFile(save.FileName + ".png");
                    tabs.SelectedTab.Text = save.FileName + ".png";
                    updateTabsItem.PerformClick();
                }

            }
            catch
            {
                CurrentPicture.Select();
            }
        }
        /// <summary>
        /// Only one of the two mode buttons is visible at a time: the one for the mode that is not
        /// active.
        /// </summary>
        private void ZoomButton_MouseDown(object s, MouseEventArgs e)
        {
            zoomButton.Visible = false;
            stretchButton.Visible = true;
            CurrentPicture.SizeMode = PictureBoxSizeMode.Zoom;
            CurrentPicture.Select();
        }
        private void StretchButton_MouseDown(object s, MouseEventArgs e)
        {
            zoomButton.Visible = true;
            stretchButton.Visible = false;
            CurrentPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            CurrentPicture.Select();
        }
        /// <summary>
        /// The color button mirrors the picture's background, and Tabs_SelectedIndexChanged
        /// restores that mirror when tabs change.
        /// </summary>
        private void ColorButton_MouseDown(object s, MouseEventArgs e)
        {
            CurrentPicture.Select();
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                colorButton.BackColor = colorDialog.Color;
                CurrentPicture.BackColor = colorDialog.Color;
            }
        }
        /// <summary>
        /// The image is rotated in place and assigned again so the PictureBox redraws; with no
        /// image, the null reference throws and is caught.
        /// </summary>
        private void RotateButton_MouseDown(object s, MouseEventArgs e)
        {
            try
            {         
                Image i = CurrentPicture.Image;
                i.RotateFlip(RotateFlipType.Rotate90FlipNone);
                CurrentPicture.Image = i;
                CurrentPicture.Select();
            }
            catch
            {
                CurrentPicture.Select();
            }
        }
        /// <summary>
        /// Brings the color button and the zoom/stretch buttons in line with the newly selected
        /// tab's picture. Normal and CenterImage show both mode buttons. The catch covers a tab
        /// that does not yet have its PictureBox.
        /// </summary>
        private void Tabs_SelectedIndexChanged(object s, EventArgs e)
        {
            try
            {
                colorButton.BackColor = CurrentPicture.BackColor;
                if (CurrentPicture.SizeMode == PictureBoxSizeMode.Normal)
                {
                    zoomButton.Visible = true;
                    stretchButton.Visible = true;
                }
                if (CurrentPicture.SizeMode == PictureBoxSizeMode.CenterImage)
                {
                    zoomButton.Visible = true;
                    stretchButton.Visible = true;
                }
                if (CurrentPicture.SizeMode == PictureBoxSizeMode.Zoom)
                {
                    zoomButton.Visible = false;
                    stretchButton.Visible = true;
                }
                if (CurrentPicture.SizeMode == PictureBoxSizeMode.StretchImage)
                {
                    zoomButton.Visible = true;
                    stretchButton.Visible = false;
                }
                CurrentPicture.Select();
            }
            catch
            {

            }
            updateTabsItem.PerformClick();
        }
        /// <summary>
        /// A square of SystemInformation.DragSize around the press point is a dead zone; once the
        /// pointer leaves it with the left button held over a tab, that tab is dragged with
        /// DoDragDrop, which blocks until the drop ends.
        /// </summary>
        private void Tabs_MouseMove(object s, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Rectangle r = new Rectangle(DragStartPosition, Size.Empty);
            r.Inflate(SystemInformation.DragSize);
            TabPage p = HoveredTab();
            if (p != null && !r.Contains(e.X, e.Y))
            {
               tabs.DoDragDrop(p, DragDropEffects.All);
            }
            DragStartPosition = Point.Empty;
        }
        /// <summary>
        /// e.X and e.Y are screen coordinates, so they are converted to tab-control coordinates.
        /// Shrinking the target rectangle by 3 pixels on each side means a swap happens only once
        /// the pointer is at least 3 pixels inside another tab.
        /// </summary>
        private void Tabs_DragOver(object s, DragEventArgs e)
        {
            TabPage hovered = HoveredTab();
            if (hovered == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            if (e.Data.GetDataPresent(typeof(TabPage)))
            {
                e.Effect = DragDropEffects.Move;
                TabPage dragged = (TabPage)e.Data.GetData(typeof(TabPage));
                if (hovered == dragged)
                {
                    return;
                }
                Rectangle r = tabs.GetTabRect(tabs.TabPages.IndexOf(hovered));
                r.Inflate(-3, -3);
                if (r.Contains(tabs.PointToClient(new Point(e.X, e.Y))))
                {
                    Swap(dragged, hovered);
                    tabs.SelectedTab = dragged;
                }
            }
        }
        /// <summary>
        /// Hit-tests the current cursor position, not any event's coordinates, against each tab
        /// header; returns null when the cursor is over no header.
        /// </summary>
        private TabPage HoveredTab()
        {
            for (int i = 0; i <= tabs.TabCount - 1; i++)
            {
                if (tabs.GetTabRect(i).Contains(tabs.PointToClient(Cursor.Position)))
                {
                    return tabs.TabPages[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Example with tabs [A,B,C] and Swap(A,C): x1=0, x2=2; removing A gives [B,C], inserting A
        /// at 2 gives [B,C,A], removing C gives [B,A], inserting C at 0 gives [C,B,A].
        /// </summary>
        private void Swap(TabPage tp1, TabPage tp2)
        {
            int x1 = tabs.TabPages.IndexOf(tp1);
            int x2 = tabs.TabPages.IndexOf(tp2);
            tabs.TabPages.Remove(tp1);
            tabs.TabPages.Insert(x2, tp1);
            tabs.TabPages.Remove(tp2);
            tabs.TabPages.Insert(x1, tp2);
        }
        /// <summary>
        /// Designer layout: contentPanel, closeTabButton and zoomButton start hidden, and tabs
        /// accepts drops so Tabs_DragOver is raised.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabs = new TabControl();
            this.mainMenu = new ContextMenuStrip(this.components);
            this.newWindowItem = new ToolStripMenuItem();
            this.fullScreenItem = new ToolStripMenuItem();
            this.infoItem = new ToolStripMenuItem();
            this.toolbarPanel = new Panel();
            this.newTabButton = new Button();
            this.closeTabButton = new Button();
            this.rotateButton = new Button();
            this.colorButton = new Button();
            this.zoomButton = new Button();
            this.captureButton = new Button();
            this.openButton = new Button();
            this.stretchButton = new Button();
            this.menuButton = new Button();
            this.contentPanel = new Panel();
            this.actionsMenu = new ContextMenuStrip(this.components);
            this.aeroItem = new ToolStripMenuItem();
            this.newTabItem = new ToolStripMenuItem();
            this.updateTabsItem = new ToolStripMenuItem();
            this.openDialog = new OpenFileDialog();
            this.colorDialog = new ColorDialog();
            this.mainMenu.SuspendLayout();
            this.toolbarPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.actionsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.AllowDrop = true;
            this.tabs.Dock = DockStyle.Fill;
            this.tabs.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabs.ImeMode = ImeMode.On;
            this.tabs.ItemSize = new Size(245, 22);
            this.tabs.Location = new Point(0, 25);
            this.tabs.Margin = new Padding(2, 3, 2, 3);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new Size(968, 570);
            this.tabs.SizeMode = TabSizeMode.Fixed;
            this.tabs.TabIndex = 0;
            this.tabs.SelectedIndexChanged += new EventHandler(this.Tabs_SelectedIndexChanged);
            this.tabs.DragOver += new DragEventHandler(this.Tabs_DragOver);
            this.tabs.MouseDown += new MouseEventHandler(this.Tabs_MouseDown);
            this.tabs.MouseMove += new MouseEventHandler(this.Tabs_MouseMove);
            // 
            // mainMenu
            // 
            this.mainMenu.BackColor = Color.White;
            this.mainMenu.DropShadowEnabled = false;
            this.mainMenu.Font = new Font("Calibri", 12F);
            this.mainMenu.Items.AddRange(new ToolStripItem[] {
                this.newWindowItem,
                this.fullScreenItem,
                this.infoItem});
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.ShowImageMargin = false;
            this.mainMenu.Size = new Size(140, 76);
            // 
            // newWindowItem
            // 
            this.newWindowItem.Name = "newWindowItem";
            this.newWindowItem.Size = new Size(139, 24);
            this.newWindowItem.Text = "New Window";
            this.newWindowItem.Click += new EventHandler(this.NewWindow_Click);
            // 
            // fullScreenItem
            // 
            this.fullScreenItem.Name = "fullScreenItem";
            this.fullScreenItem.Size = new Size(139, 24);
            this.fullScreenItem.Text = "Full Screen";
            this.fullScreenItem.Click += new EventHandler(this.FullScreen_Click);
            // 
            // infoItem
            // 
            this.infoItem.Name = "infoItem";
            this.infoItem.Size = new Size(139, 24);
            this.infoItem.Text = "Info";
            this.infoItem.Click += new EventHandler(this.Info_Click);
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.BackColor = Color.White;
            this.toolbarPanel.Controls.Add(this.zoomButton);
            this.toolbarPanel.Controls.Add(this.stretchButton);
            this.toolbarPanel.Controls.Add(this.newTabButton);
            this.toolbarPanel.Controls.Add(this.closeTabButton);
            this.toolbarPanel.Controls.Add(this.rotateButton);
            this.toolbarPanel.Controls.Add(this.colorButton);
            this.toolbarPanel.Controls.Add(this.captureButton);
            this.toolbarPanel.Controls.Add(this.openButton);
            this.toolbarPanel.Controls.Add(this.menuButton);
            this.toolbarPanel.Dock = DockStyle.Top;
            this.toolbarPanel.Location = new Point(0, 0);
            this.toolbarPanel.Margin = new Padding(2, 3, 2, 3);
            this.toolbarPanel.Name = "toolbarPanel";
            this.toolbarPanel.Size = new Size(968, 25);
            this.toolbarPanel.TabIndex = 1;
            this.toolbarPanel.MouseDown += new MouseEventHandler(this.ToolbarPanel_MouseDown);
            // 
            // newTabButton
            // 
            this.newTabButton.BackColor = Color.White;
            this.newTabButton.BackgroundImage = global::ecraninternet.Properties.Resources.newTab;
            this.newTabButton.BackgroundImageLayout = ImageLayout.Zoom;
            this.newTabButton.Dock = DockStyle.Left;
            this.newTabButton.FlatAppearance.BorderSize = 0;
            this.newTabButton.FlatStyle = FlatStyle.Flat;
            this.newTabButton.Location = new Point(249, 0);
            this.newTabButton.Margin = new Padding(2, 3, 2, 3);
            this.newTabButton.Name = "newTabButton";
            this.newTabButton.Size = new Size(35, 25);
            this.newTabButton.TabIndex = 5;
            this.newTabButton.UseVisualStyleBackColor = false;
            this.newTabButton.MouseDown += new MouseEventHandler(this.NewTabButton_MouseDown);
            // 
            // closeTabButton
            // 
            this.closeTabButton.BackColor = Color.White;
            this.closeTabButton.BackgroundImage = global::ecraninternet.Properties.Resources.closeTab;
            this.closeTabButton.BackgroundImageLayout = ImageLayout.Zoom;
            this.closeTabButton.Dock = DockStyle.Left;
            this.closeTabButton.FlatAppearance.BorderSize = 0;
            this.closeTabButton.FlatStyle = FlatStyle.Flat;
            this.closeTabButton.Location = new Point(214, 0);
            this.closeTabButton.Margin = new Padding(2, 3, 2, 3);
            this.closeTabButton.Name = "closeTabButton";
            this.closeTabButton.Size = new Size(35, 25);
            this.closeTabButton.TabIndex = 6;
            this.closeTabButton.UseVisualStyleBackColor = false;
            this.closeTabButton.Visible = false;
            this.closeTabButton.MouseDown += new MouseEventHandler(this.CloseTabButton_MouseDown);
            // 
            // rotateButton
            // 
            this.rotateButton.BackColor = Color.White;
            this.rotateButton.BackgroundImage = global::ecraninternet.Properties.Resources.rotate;
            this.rotateButton.BackgroundImageLayout = ImageLayout.Zoom;
            this.rotateButton.Dock = DockStyle.Left;
            this.rotateButton.FlatAppearance.BorderSize = 0;
            this.rotateButton.FlatStyle = FlatStyle.Flat;
            this.rotateButton.Location = new Point(179, 0);
            this.rotateButton.Margin = new Padding(2, 3, 2, 3);
            this.rotateButton.Name = "rotateButton";
            this.rotateButton.Size = new Size(35, 25);
            this.rotateButton.TabIndex = 38;
            this.rotateButton.UseVisualStyleBackColor = false;
            this.rotateButton.MouseDown += new MouseEventHandler(this.RotateButton_MouseDown);
            // 
            // colorButton
            // 
            this.colorButton.BackColor = Color.White;
            this.colorButton.Dock = DockStyle.Left;
            this.colorButton.FlatAppearance.BorderSize = 0;
            this.colorButton.FlatStyle = FlatStyle.Flat;
            this.colorButton.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.colorButton.Location = new Point(144, 0);
            this.colorButton.Margin = new Padding(2, 3, 2, 3);
            this.colorButton.Name = "colorButton";
            this.colorButton.Size = new Size(35, 25);
            this.colorButton.TabIndex = 32;
            this.colorButton.UseVisualStyleBackColor = false;
            this.colorButton.MouseDown += new MouseEventHandler(this.ColorButton_MouseDown);
            // 
            // zoomButton
            // 
            this.zoomButton.BackColor = Color.White;
            this.zoomButton.Dock = DockStyle.Right;
            this.zoomButton.FlatAppearance.BorderSize = 0;
            this.zoomButton.FlatStyle = FlatStyle.Flat;
            this.zoomButton.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.zoomButton.Location = new Point(789, 0);
            this.zoomButton.Margin = new Padding(2, 3, 2, 3);
            this.zoomButton.Name = "zoomButton";
            this.zoomButton.Size = new Size(72, 25);
            this.zoomButton.TabIndex = 35;
            this.zoomButton.Text = "ZOOM";
            this.zoomButton.UseVisualStyleBackColor = false;
            this.zoomButton.Visible = false;
            this.zoomButton.MouseDown += new MouseEventHandler(this.ZoomButton_MouseDown);
            // 
            // captureButton
            // 
            this.captureButton.BackColor = Color.White;
            this.captureButton.Dock = DockStyle.Left;
            this.captureButton.FlatAppearance.BorderSize = 0;
            this.captureButton.FlatStyle = FlatStyle.Flat;
            this.captureButton.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.captureButton.Location = new Point(72, 0);
            this.captureButton.Margin = new Padding(2, 3, 2, 3);
            this.captureButton.Name = "captureButton";
            this.captureButton.Size = new Size(72, 25);
            this.captureButton.TabIndex = 37;
            this.captureButton.Text = "ADD";
            this.captureButton.UseVisualStyleBackColor = false;
            this.captureButton.MouseDown += new MouseEventHandler(this.CaptureButton_MouseDown);
            // 
            // openButton
            // 
            this.openButton.BackColor = Color.White;
            this.openButton.Dock = DockStyle.Left;
            this.openButton.FlatAppearance.BorderSize = 0;
            this.openButton.FlatStyle = FlatStyle.Flat;
            this.openButton.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.openButton.Location = new Point(0, 0);
            this.openButton.Margin = new Padding(2, 3, 2, 3);
            this.openButton.Name = "openButton";
            this.openButton.Size = new Size(72, 25);
            this.openButton.TabIndex = 7;
            this.openButton.Text = "OPEN";
            this.openButton.UseVisualStyleBackColor = false;
            this.openButton.MouseDown += new MouseEventHandler(this.OpenButton_MouseDown);
            // 
            // stretchButton
            // 
            this.stretchButton.BackColor = Color.White;
            this.stretchButton.Dock = DockStyle.Right;
            this.stretchButton.FlatAppearance.BorderSize = 0;
            this.stretchButton.FlatStyle = FlatStyle.Flat;
            this.stretchButton.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.stretchButton.Location = new Point(861, 0);
            this.stretchButton.Margin = new Padding(2, 3, 2, 3);
            this.stretchButton.Name = "stretchButton";
            this.stretchButton.Size = new Size(72, 25);
            this.stretchButton.TabIndex = 33;
            this.stretchButton.Text = "FULL";
            this.stretchButton.UseVisualStyleBackColor = false;
            this.stretchButton.MouseDown += new MouseEventHandler(this.StretchButton_MouseDown);
            // 
            // menuButton
            // 
            this.menuButton.BackColor = Color.White;
            this.menuButton.BackgroundImage = global::ecraninternet.Properties.Resources.menu;
            this.menuButton.BackgroundImageLayout = ImageLayout.Zoom;
            this.menuButton.Dock = DockStyle.Right;
            this.menuButton.FlatAppearance.BorderSize = 0;
            this.menuButton.FlatStyle = FlatStyle.Flat;
            this.menuButton.Location = new Point(933, 0);
            this.menuButton.Margin = new Padding(2, 3, 2, 3);
            this.menuButton.Name = "menuButton";
            this.menuButton.Size = new Size(35, 25);
            this.menuButton.TabIndex = 0;
            this.menuButton.UseVisualStyleBackColor = false;
            this.menuButton.MouseDown += new MouseEventHandler(this.MenuButton_MouseDown);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.tabs);
            this.contentPanel.Controls.Add(this.toolbarPanel);
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Location = new Point(0, 0);
            this.contentPanel.Margin = new Padding(2, 3, 2, 3);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new Size(968, 595);
            this.contentPanel.TabIndex = 2;
            this.contentPanel.Visible = false;
            this.contentPanel.MouseDown += new MouseEventHandler(this.ContentPanel_MouseDown);
            // 
            // actionsMenu
            // 
            this.actionsMenu.DropShadowEnabled = false;
            this.actionsMenu.Items.AddRange(new ToolStripItem[] {
                this.aeroItem,
                this.newTabItem,
                this.updateTabsItem});
            this.actionsMenu.Name = "actionsMenu";
            this.actionsMenu.Size = new Size(68, 70);
            // 
            // aeroItem
            // 
            this.aeroItem.Name = "aeroItem";
            this.aeroItem.Size = new Size(67, 22);
            this.aeroItem.Click += new EventHandler(this.Aero_Click);
            // 
            // newTabItem
            // 
            this.newTabItem.Name = "newTabItem";
            this.newTabItem.Size = new Size(67, 22);
            this.newTabItem.Click += new EventHandler(this.NewTab_Click);
            // 
            // updateTabsItem
            // 
            this.updateTabsItem.Name = "updateTabsItem";
            this.updateTabsItem.Size = new Size(67, 22);
            this.updateTabsItem.Click += new EventHandler(this.UpdateTabs_Click);
            // 
            // openDialog
            // 
            this.openDialog.FileName = "openFileDialog1";
            // 
            // BrowserWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoValidate = AutoValidate.Disable;
            this.BackColor = Color.White;
            this.ClientSize = new Size(968, 595);
            this.Controls.Add(this.contentPanel);
            this.DoubleBuffered = true;
            this.Margin = new Padding(2, 3, 2, 3);
            this.MinimumSize = new Size(664, 454);
            this.Name = "BrowserWindow";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ecran picture";
            this.Load += new EventHandler(this.BrowserWindow_Load);
            this.mainMenu.ResumeLayout(false);
            this.toolbarPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.actionsMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// With PreserveSig = false, a failing HRESULT from these DWM calls is thrown as an
        /// exception rather than returned.
        /// </summary>
        public class DwmInterop
        {
            [DllImport("dwmapi.dll", PreserveSig = false)]
            public static extern void DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS margins);
            [DllImport("dwmapi.dll", PreserveSig = false)]
            public static extern bool DwmIsCompositionEnabled();

            public struct MARGINS
            {
                public int Left;
                public int Right;
                public int Top;
                public int Bottom;
            }

            /// <summary>
            /// OnLoad uses only the first two of these non-client theme flags.
            /// </summary>
            public static uint WTNCA_NODRAWCAPTION = 0x00000001;
            public static uint WTNCA_NODRAWICON = 0x00000002;
            public static uint WTNCA_NOSYSMENU = 0x00000004;
            public static uint WTNCA_NOMIRRORHELP = 0x00000008;

            [DllImport("UxTheme.dll")]
            public static extern int SetWindowThemeAttribute(IntPtr hWnd, WindowThemeAttributeType attribute, ref WTA_OPTIONS options, uint size);

            public enum WindowThemeAttributeType : int
            {
                WTA_NONCLIENT = 1,
            }

            public struct WTA_OPTIONS
            {
                public uint Flags;
                public uint Mask;
            }
        }
        /// <summary>
        /// The MARGINS struct used by the class-level DwmExtendFrameIntoClientArea in Aero_Click.
        /// </summary>
        public struct MARGINS
        {
            public int LeftMargin;
            public int RightMargin;
            public int TopMargin;
            public int BottomMargin;
        }
    }
}
