/*
 * xUnit tests that drive a fresh BrowserWindow and temporary folder per test, both made in the
 * constructor and removed in Dispose. They reach the window's private fields, protected Control
 * event methods and ProcessCmdKey by reflection, so renaming those members breaks the tests at run
 * time. A modal dialog blocks the test thread, so each answer is armed first as a WinForms timer;
 * the dialog's modal loop pumps messages, the timer ticks and clicks a button. Answer must
 * therefore be called before the press that opens the dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ecraninternet.Tests
{
    // Drives BrowserWindow as a user does: presses on its buttons, its menu items and keys, and answers its dialogs.
    public class BrowserWindowTests : IDisposable
    {
        /// <summary>
        /// Expected TransparencyKey and toolbar colour while the window shows its glass frame.
        /// </summary>
        static readonly Color Glass = Color.FromArgb(255, 221, 220, 220);
        readonly BrowserWindow window = new BrowserWindow();
        /// <summary>
        /// A random subfolder of the temp directory, deleted with its contents in Dispose.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public BrowserWindowTests()
        {
            Directory.CreateDirectory(folder);
            window.Show();
            // Handles the messages queued by showing the window before any test inspects it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            window.Dispose();
            Directory.Delete(folder, true);
        }

        T Get<T>(string name)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null and
            // this throw NullReferenceException; a wrong T throws InvalidCastException.
            return (T)typeof(BrowserWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
        }

        TabControl Tabs
        {
            get { return Get<TabControl>("tabs"); }
        }

        PictureBox Picture
        {
            // Assumes the picture is the first control on the selected tab page.
            get { return (PictureBox)Tabs.SelectedTab.Controls[0]; }
        }

        // A click takes the focus, then presses the mouse button.
        void Press(string control)
        {
            Control c = Get<Control>(control);
            c.Select();
            // Only MouseDown handlers run this way; Click is not raised, so the window must act on
            // mouse down.
            Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // Calls the protected On method, which raises the matching event as if the control had
            // received it.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        void Key(Keys keys)
        {
            // The empty Message is never read here; only the key data matters, and the returned
            // bool is ignored.
            typeof(BrowserWindow).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { new Message(), keys });
        }

        // Answers the next dialog: types into the box that has the focus, then presses the button. Stops once it has answered.
        static System.Windows.Forms.Timer Answer(string button, string typed = null)
        {
            // Ticks every 100 ms, but only while messages are pumped, as a modal dialog's loop
            // does.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The newest modal form is taken as the dialog; with none open yet, the tick waits
                // for the next one.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                {
                    return;
                }
                // Stopped before clicking, so a later tick cannot answer a second dialog.
                timer.Stop();
                if (typed != null)
                {
                    // Assumes the dialog is a Form whose focused control takes the typed text,
                    // such as a file name box.
                    dialog.ActiveControl.Text = typed;
                }
                // Throws inside the tick if no button has exactly this text.
                Controls(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
            };
            timer.Start();
            // Returned so a test can tell whether a dialog appeared: Enabled stays true until one
            // is answered.
            return timer;
        }

        static IEnumerable<Control> Controls(Control parent)
        {
            // Depth-first, each parent before its children, so buttons nested in panels are found
            // too.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in Controls(c))
                {
                    yield return child;
                }
            }
        }

        // A picture with a red top left corner.
        string MakePicture(string name, int width, int height)
        {
            string path = Path.Combine(folder, name);
            using (var b = new Bitmap(width, height))
            {
                // The red corner lets the rotation test see where the top-left pixel ends up.
                b.SetPixel(0, 0, Color.Red);
                b.Save(path, ImageFormat.Png);
            }
            return path;
        }

        void Open(string path)
        {
            // Armed before the press, since the open dialog blocks until answered.
            Answer("Open", path);
            Press("openButton");
        }

        [Fact]
        public void Start_ShowsOneWhiteNewTabAndTheToolbar()
        {
            Assert.Equal("ecran picture", window.Text);
            // Exactly one tab, titled "New Tab".
            Assert.Equal(new[] { "New Tab" }, Tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(Color.White, Picture.BackColor);
            foreach (string b in new[] { "openButton", "captureButton", "colorButton", "rotateButton", "newTabButton", "stretchButton", "menuButton" })
            {
                Assert.True(Get<Button>(b).Visible, b);
            }
            // With one tab there is nothing to close, and Zoom is hidden while Stretch is offered.
            Assert.False(Get<Button>("closeTabButton").Visible);
            Assert.False(Get<Button>("zoomButton").Visible);
        }

        [Fact]
        public void Open_ShowsThePictureInTheTabTitledWithItsName()
        {
            Open(MakePicture("wide.png", 40, 20));

            Assert.Equal(new Size(40, 20), Picture.Image.Size);
            Assert.Equal("wide.png", Tabs.SelectedTab.Text);
        }

        [Fact]
        public void Open_OfAFileThatIsNoPictureOrCancel_LeavesTheTabAsItWas()
        {
            Open(MakePicture("wide.png", 40, 20));
            Image shown = Picture.Image;
            string text = Path.Combine(folder, "notes.txt");
            File.WriteAllText(text, "no picture");

            // A text file is no picture, so the earlier image and title must stay.
            Open(text);
            Assert.Same(shown, Picture.Image);
            Assert.Equal("wide.png", Tabs.SelectedTab.Text);

            // Cancelling the dialog must likewise change nothing.
            Answer("Cancel");
            Press("openButton");
            Assert.Same(shown, Picture.Image);
            Assert.Equal("wide.png", Tabs.SelectedTab.Text);
        }

        [Fact]
        public void PlusAndCtrlT_AddAWhiteNewTabAndSelectIt()
        {
            Press("newTabButton");
            Key(Keys.Control | Keys.T);

            // One starting tab plus two added makes three, and the newest, at index 2, is
            // selected.
            Assert.Equal(3, Tabs.TabCount);
            Assert.Equal(2, Tabs.SelectedIndex);
            Assert.Equal("New Tab", Tabs.SelectedTab.Text);
            Assert.Equal(Color.White, Picture.BackColor);
            Assert.True(Get<Button>("closeTabButton").Visible);
        }

        [Fact]
        public void Minus_ClosesTheCurrentTabAndSelectsTheLast_ButNeverTheOnlyOne()
        {
            Press("newTabButton");
            Press("newTabButton");
            TabPage first = Tabs.TabPages[0];
            Tabs.SelectedIndex = 0;

            // Closing tab 0 of three leaves two and selects index 1, the last tab.
            Press("closeTabButton");
            Assert.Equal(2, Tabs.TabCount);
            Assert.DoesNotContain(first, Tabs.TabPages.Cast<TabPage>());
            Assert.Equal(1, Tabs.SelectedIndex);

            Press("closeTabButton");
            Assert.Equal(1, Tabs.TabCount);
            // At one tab the close button hides, and pressing it anyway keeps the tab.
            Assert.False(Get<Button>("closeTabButton").Visible);
            Press("closeTabButton");
            Assert.Equal(1, Tabs.TabCount);

            Press("newTabButton");
            Assert.Equal(2, Tabs.TabCount);
            Assert.Equal(1, Tabs.SelectedIndex);
        }

        [Fact]
        public void Add_SavesTheScreenAsNamePngAndShowsIt_CancelSavesNothing()
        {
            // Cancelling the save dialog writes no file and keeps the tab's title.
            Answer("Cancel");
            Press("captureButton");
            Assert.Empty(Directory.GetFiles(folder));
            Assert.Equal("New Tab", Tabs.SelectedTab.Text);

            string name = Path.Combine(folder, "shot");
            Answer("Save", name);
            Press("captureButton");
            // The typed name has no extension; the window adds ".png" and uses the full path as
            // the title.
            Assert.True(File.Exists(name + ".png"));
            // The capture covers the whole primary screen.
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, Picture.Image.Size);
            Assert.Equal(name + ".png", Tabs.SelectedTab.Text);
        }

        [Fact]
        public void Colour_PaintsThePictureAreaAndTheColourButton()
        {
            // OK without picking accepts the dialog's starting colour, which the test expects to
            // be black.
            Answer("OK");
            Press("colorButton");

            // Compared by ARGB, because Color equality tells a named colour such as Black from an
            // equal unnamed one.
            Assert.Equal(Color.Black.ToArgb(), Picture.BackColor.ToArgb());
            Assert.Equal(Picture.BackColor, Get<Button>("colorButton").BackColor);
        }

        [Fact]
        public void Rotate_TurnsThePictureClockwise_AndDoesNothingWithoutOne()
        {
            // With no picture loaded, rotating must leave the image null.
            Press("rotateButton");
            Assert.Null(Picture.Image);

            Open(MakePicture("wide.png", 40, 20));
            Press("rotateButton");
            var turned = (Bitmap)Picture.Image;
            Assert.Equal(new Size(20, 40), turned.Size);
            // Clockwise, 40×20 becomes 20×40 and the top-left corner moves to the top-right, x =
            // 20 − 1 = 19, y = 0.
            Assert.Equal(Color.Red.ToArgb(), turned.GetPixel(19, 0).ToArgb());
        }

        [Fact]
        public void Full_StretchesThePictureAndOffersZoom_ZoomFitsItAgain()
        {
            Press("stretchButton");
            // Stretch fills the area, then offers Zoom in its place; Zoom brings back the fitted
            // view and the Stretch button.
            Assert.Equal(PictureBoxSizeMode.StretchImage, Picture.SizeMode);
            Assert.True(Get<Button>("zoomButton").Visible);
            Assert.False(Get<Button>("stretchButton").Visible);

            Press("zoomButton");
            Assert.Equal(PictureBoxSizeMode.Zoom, Picture.SizeMode);
            Assert.False(Get<Button>("zoomButton").Visible);
            Assert.True(Get<Button>("stretchButton").Visible);
        }

        [Fact]
        public void SwitchingTabs_TheButtonsFollowThatTabsColourAndMode()
        {
            Answer("OK");
            Press("colorButton");
            Press("stretchButton");
            Press("newTabButton");
            // A new tab shows its own white colour and fit mode.
            Assert.Equal(Color.White, Get<Button>("colorButton").BackColor);
            Assert.True(Get<Button>("stretchButton").Visible);

            Tabs.SelectedIndex = 0;
            // Returning to tab 0 restores its black colour and the Zoom button.
            Assert.Equal(Color.Black.ToArgb(), Get<Button>("colorButton").BackColor.ToArgb());
            Assert.True(Get<Button>("zoomButton").Visible);
            Assert.False(Get<Button>("stretchButton").Visible);
        }

        [Fact]
        public void DraggingATabOverAnother_SwapsThem()
        {
            Press("newTabButton");
            TabPage first = Tabs.TabPages[0];
            TabPage second = Tabs.TabPages[1];
            // Centre of tab 1's header in screen coordinates, used for both the cursor and the
            // drag event.
            Rectangle over = Tabs.RectangleToScreen(Tabs.GetTabRect(1));
            Point p = new Point(over.X + over.Width / 2, over.Y + over.Height / 2);
            Cursor.Position = p;

            // The dragged data is tab 0's page; dragging it over tab 1 swaps the two and keeps it
            // selected.
            Raise(Tabs, "OnDragOver", new DragEventArgs(new DataObject(first), 1, p.X, p.Y, DragDropEffects.All, DragDropEffects.None));

            Assert.Same(second, Tabs.TabPages[0]);
            Assert.Same(first, Tabs.TabPages[1]);
            Assert.Same(first, Tabs.SelectedTab);
        }

        [Fact]
        public void MenuButton_OpensTheMenuUnderIt()
        {
            Press("menuButton");

            var menu = Get<ContextMenuStrip>("mainMenu");
            Button button = Get<Button>("menuButton");
            Assert.True(menu.Visible);
            Assert.Equal(new[] { "New Window", "Full Screen", "Info" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            // The menu's top edge is the button's bottom edge in screen coordinates.
            Assert.Equal(button.PointToScreen(new Point(0, button.Height)).Y, menu.Top);
            menu.Close();
        }

        [Fact]
        public void NewWindow_StartsLauncherExe_OrSaysItIsMissing()
        {
            string here = Environment.CurrentDirectory;
            // Launcher.exe is absent from the empty temp folder, so a message is expected; its
            // timer stops only once the message was answered.
            Environment.CurrentDirectory = folder;
            var message = Answer("OK");
            Get<ToolStripMenuItem>("newWindowItem").PerformClick();
            Assert.False(message.Enabled);

            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(BrowserWindow).Assembly.Location);
            // Launcher processes that already exist are listed first, so only the one Ctrl+N
            // starts is counted and then killed.
            int[] before = Launchers();
            Key(Keys.Control | Keys.N);
            // Restored right after the key press, before the assertions.
            Environment.CurrentDirectory = here;
            int[] started = Launchers().Except(before).ToArray();
            Assert.Single(started);
            Process.GetProcessById(started[0]).Kill();
        }

        static int[] Launchers()
        {
            var found = new List<int>();
            int self = Process.GetCurrentProcess().Id;
            // Linux-only: each numeric folder under /proc is a process id whose cmdline holds its
            // arguments.
            foreach (string p in Directory.GetDirectories("/proc"))
            {
                int id;
                if (int.TryParse(Path.GetFileName(p), out id) && id != self)
                {
                    try
                    {
                        if (File.ReadAllText(Path.Combine(p, "cmdline")).Contains("Launcher.exe"))
                        {
                            found.Add(id);
                        }
                    }
                    catch (IOException)
                    {
                    }
                }
            }
            return found.ToArray();
        }

        [Fact]
        public void F11_GoesFullScreenOnTop_EscBringsTheWindowBack()
        {
            Key(Keys.F11);
            // F11 removes the border and keeps the window on top; Escape restores the sizable
            // border and clears TopMost.
            Assert.Equal(FormBorderStyle.None, window.FormBorderStyle);
            Assert.True(window.TopMost);

            Key(Keys.Escape);
            Assert.Equal(FormBorderStyle.Sizable, window.FormBorderStyle);
            Assert.False(window.TopMost);
        }

        [Fact]
        public void Info_OpensTheInfoWindow()
        {
            Get<ToolStripMenuItem>("infoItem").PerformClick();

            // Single fails unless exactly one info window is open.
            BrowserForm info = Application.OpenForms.OfType<BrowserForm>().Single();
            Assert.Equal("Info", info.Text);
            Assert.True(info.Visible);
            info.Close();
        }

        [Fact]
        public void Closing_AsksOnlyWithSeveralTabs_NoKeepsTheWindow()
        {
            // A one-tab window closes without asking: it ends disposed and its timer is never
            // answered, so it stays enabled.
            var single = new BrowserWindow();
            single.Show();
            var unasked = Answer("No");
            single.Close();
            Assert.True(single.IsDisposed);
            Assert.True(unasked.Enabled);
            // Disposed so it cannot answer a dialog later in this test.
            unasked.Dispose();

            Press("newTabButton");
            // With two tabs closing asks: No keeps the window alive, Yes lets it close and be
            // disposed.
            Answer("No");
            window.Close();
            Assert.False(window.IsDisposed);

            Answer("Yes");
            window.Close();
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void DraggingTheToolbarPanelOrTabStrip_ReachesTheWindowsCalls()
        {
            // These presses on the toolbar, content panel and tab strip are only checked to leave
            // the window open without throwing.
            Press("toolbarPanel");
            Press("contentPanel");
            Press("tabs");

            Assert.True(window.Visible);
        }

        [Fact]
        public void GlassFrame_IsMadeAtStartAndOnLeavingFullScreenByTheMenuButton()
        {
            Assert.Equal(Glass, window.TransparencyKey);
            Assert.Equal(Glass, Get<Panel>("toolbarPanel").BackColor);

            // Going full screen from the menu item drops the glass toolbar colour to white.
            Get<ToolStripMenuItem>("fullScreenItem").PerformClick();
            Assert.Equal(Color.White, Get<Panel>("toolbarPanel").BackColor);

            // Pressing the menu button in full screen brings back the sizable frame and the glass
            // colour, and does not open the menu.
            Press("menuButton");
            Assert.Equal(FormBorderStyle.Sizable, window.FormBorderStyle);
            Assert.Equal(Glass, Get<Panel>("toolbarPanel").BackColor);
            Assert.False(Get<ContextMenuStrip>("mainMenu").Visible);
        }
    }
}
