/*
 * Runs Form1 end to end against a local site process. Each test gets a fresh class instance, whose
 * constructor clears the remembered-account file, the update log and Module1's login fields and
 * then starts the site; Dispose stops the site. Ui supplies the form thread, message pumping,
 * event raising and message box answering. The tests run one at a time because they share static
 * fields, files in the start folder and the site's port.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace garvedex.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Remembered-account file, read at start and written on login, in the form
        /// name|password|checkbox state.
        /// </summary>
        private static readonly string SystemTxt = Path.Combine(Application.StartupPath, "system.txt");
        private static readonly string UpdateLog = Path.Combine(Application.StartupPath, "autoupdate.log");

        public Form1Tests()
        {
            File.Delete(SystemTxt);
            File.Delete(UpdateLog);
            Module1.maccode = null;
            Module1.uname = null;
            Module1.logintime = null;
            // The site reports the same latest version the program carries, so by default no
            // update prompt appears.
            Ui.Site.Start("2016-08-02");
        }

        public void Dispose()
        {
            Ui.Site.Stop();
        }

        [Fact]
        public void Start_opens_the_window_with_the_remembered_account()
        {
            File.WriteAllText(SystemTxt, "demo|demo123|true");
            Ui.WithForm(form =>
            {
                Assert.True(form.Visible);
                Assert.Equal(new Size(600, 400), form.BackgroundImage.Size);
                Assert.Equal("demo", form.username.Text);
                Assert.Equal("demo123", form.pswd.Text);
                Assert.True(form.CheckBox1.Checked);
            });
        }

        [Fact]
        public void Load_adds_the_drop_shadow()
        {
            // Index -26 reads the window class style, and 0x20000 is the drop-shadow class style
            // bit.
            Ui.WithForm(form => Assert.NotEqual(0, Form1.GetClassLong(form.Handle.ToInt32(), -26) & 0x20000));
        }

        [Theory]
        [InlineData("2016-09-01", DialogResult.OK)]
        [InlineData("2016-09-01", DialogResult.Cancel)]
        [InlineData("2016-08-02", DialogResult.OK)]
        public void Version_check_offers_a_newer_version(string latest, DialogResult answer)
        {
            // Restarts the site with this test's latest version; Start stops the constructor's
            // instance first.
            Ui.Site.Start(latest);
            Ui.WithForm(form =>
            {
                bool newer = latest != "2016-08-02";
                bool update = newer && answer == DialogResult.OK;
                // The prompt comes from Load's version check, so Answer gets an empty action and
                // only waits up to 3 s for the box; it returns null when no update is offered.
                Assert.Equal(newer ? "版本有更新，是否更到最新版本" : null, Ui.Answer(answer, () => { }));
                // Waits up to 10 s for the log when an update is expected; otherwise a short wait
                // shows that none appears.
                Ui.Pump(() => File.Exists(UpdateLog), update ? 10000 : 500);
                Assert.Equal(update, File.Exists(UpdateLog));
                Assert.Equal(update, form.IsDisposed);
            });
        }

        [Fact]
        public void Login_with_a_known_account_sends_the_machine_code_and_opens_the_main_window()
        {
            Ui.WithForm(form =>
            {
                // Form1's load has already set the machine code: six upper-case hex pairs joined
                // by dashes.
                Assert.Matches("^([0-9A-F]{2}-){5}[0-9A-F]{2}$", Module1.maccode);
                form.username.Text = "demo";
                form.pswd.Text = "demo123";
                form.CheckBox1.Checked = true;
                Ui.Raise(form.PictureBox3, "OnClick", EventArgs.Empty);
                Form2 main = My.MyProject.Forms.Form2;
                try
                {
                    // The site's log shows that the login request carried the machine code as a
                    // form field.
                    Assert.True(Ui.Site.Logged("MachineCode=" + Module1.maccode + "&"));
                    Assert.Equal("demo", Module1.uname);
                    Assert.Matches(@"^\d{4}-\d\d-\d\d ", (string)Module1.logintime);
                    Assert.False(form.Visible);
                    Assert.True(main.Visible);
                    Assert.Equal("demo|demo123|true", File.ReadAllText(SystemTxt));
                }
                finally
                {
                    // Disposing means the next Forms.Form2 read builds a fresh window.
                    main.Dispose();
                }
            });
        }

        [Theory]
        [InlineData("", "demo123", "请填写完整再提交")]
        [InlineData("demo", "wrong", "用户名或密码错误!")]
        [InlineData("locked", "locked123", "当前用户已被锁定!")]
        public void Login_refused_says_why(string name, string password, string message)
        {
            Ui.WithForm(form =>
            {
                form.username.Text = name;
                form.pswd.Text = password;
                Assert.Equal(message, Ui.Answer(DialogResult.OK, () => Ui.Raise(form.PictureBox3, "OnClick", EventArgs.Empty)));
                // An empty name is refused before any request, so the login page appears in the
                // site's log only when a name was given.
                Assert.Equal(name != "", Ui.Site.Logged("softlogin2.php"));
                Assert.True(form.Visible);
                // uname stays as the constructor reset it, so a refused login sets no user.
                Assert.Null(Module1.uname);
            });
        }

        [Fact]
        public void Login_without_the_site_says_it_failed()
        {
            Ui.Site.Stop(); //the version check at start fails too, and the window stays
            Ui.WithForm(form =>
            {
                form.username.Text = "demo";
                form.pswd.Text = "demo123";
                Assert.Equal("登录出错!", Ui.Answer(DialogResult.OK, () => Ui.Raise(form.PictureBox3, "OnClick", EventArgs.Empty)));
            });
        }

        [Fact]
        public void Closing_the_main_window_ends_the_program()
        {
            // Runs the test assembly again as its own process, with Ui.Main as its entry and using
            // this test's site. Ui.Main itself returns 1, so exit code 0 means that closing Form2
            // ended the process before Main returned.
            var child = Process.Start(new ProcessStartInfo("mono", "garvedex.Tests.exe") { WorkingDirectory = Application.StartupPath, UseShellExecute = false });
            Assert.True(child.WaitForExit(30000));
            Assert.Equal(0, child.ExitCode);
        }

        [Fact]
        public void Minimise_button_swaps_its_image_on_hover_and_minimises()
        {
            Ui.WithForm(form =>
            {
                Ui.Raise(form.PictureBox1, "OnMouseEnter", EventArgs.Empty);
                // Compares the top-left pixel rather than image references to tell the hover image
                // from the normal one.
                Assert.Equal(My.Resources.Resources.zx_1.GetPixel(0, 0), ((Bitmap)form.PictureBox1.Image).GetPixel(0, 0));
                Ui.Raise(form.PictureBox1, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(My.Resources.Resources.zx.GetPixel(0, 0), ((Bitmap)form.PictureBox1.Image).GetPixel(0, 0));
                Ui.Raise(form.PictureBox1, "OnClick", EventArgs.Empty);
                // Pumps for up to 3 s so the minimise can take effect before the check.
                Ui.Pump(() => form.WindowState == FormWindowState.Minimized, 3000);
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
            });
        }

        [Fact]
        public void Dragging_with_the_left_button_moves_the_window()
        {
            Ui.WithForm(form =>
            {
                Point start = form.Location;
                Ui.Raise(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                // A move with the right button held must not drag the window.
                Ui.Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Right, 0, 50, 50, 0));
                Assert.Equal(start, form.Location);
                Ui.Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 25, 0));
                // Pressed at (10,10) and moved to (30,25), so the window shifts by (20,15).
                Assert.Equal(new Point(start.X + 20, start.Y + 15), form.Location);
            });
        }
    }
}
