/*
 * Runs the borderless login window for this program. On load it gets the MAC address of an
 * IP-enabled network adapter for Module1.maccode, restores a saved account from system.txt and
 * starts a background thread (yanzheng) that asks the server whether a newer version exists. The
 * login button posts the trimmed credentials, machine code and product name to the server through
 * a late-bound Msxml2.ServerXMLHTTP object. It then splits the reply on "|" and, on success, hides
 * this form and shows Form2. Dragging anywhere on the client area moves the window, since there is
 * no title bar.
 */
using System;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace garvedex
{
    public partial class Form1
    {
        /// <summary>
        /// Load and the drag handlers are attached here, while the picture-box and link handlers
        /// are attached by the designer's property setters when InitializeComponent assigns those
        /// controls.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            Load += Form1_Load;
            MouseDown += Form1_MouseDown;
            MouseMove += Form1_MouseMove;
        }

        /// <summary>
        /// Signature matches jieshulebox, so the worker thread can pass that method to
        /// Control.Invoke.
        /// </summary>
        public delegate void jieshule(bool YesOrNo);

        /// <summary>
        /// Called through Invoke from yanzheng, so it runs on the UI thread. With true it starts
        /// autoupdate.exe from the startup folder and exits the application; with false it does
        /// nothing.
        /// </summary>
        public void jieshulebox(bool YesOrNo)
        {
            if (YesOrNo)
            {
                System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\autoupdate.exe");
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// Client coordinates of the last left-button press, used by Form1_MouseMove as the anchor
        /// for moving the window.
        /// </summary>
        private Point m_ptDragStart = new Point();

        private void PictureBox1_Click(object sender, System.EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        private void PictureBox1_MouseEnter(object sender, System.EventArgs e)
        {
            this.PictureBox1.Image = garvedex.My.Resources.Resources.zx_1;

        }

        private void PictureBox1_MouseLeave(object sender, System.EventArgs e)
        {
            this.PictureBox1.Image = garvedex.My.Resources.Resources.zx;
        }

        /// <summary>
        /// Steps run in order inside one try, so a failure (for example in WMI or the saved-account
        /// read) shows the exception message and skips every later step in that block. The update
        /// check is in its own try, so it still starts.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            object getmac = "";


            try
            {
                //这样运行会更漂亮。
                Form1.SetClassLong(this.Handle.ToInt32(), Form1.GCL_STYLE, Form1.GetClassLong(this.Handle.ToInt32(), Form1.GCL_STYLE) | Form1.CS_DROPSHADOW);
                WebBrowser1.Navigate("http://www.keywordsoft.example/notice2.php");
                // Module1.getsuijistr(5) is stored in Module1.suiji before any request is made.
                Module1.suiji = RuntimeHelpers.GetObjectValue(Module1.getsuijistr(5));
                ManagementObjectSearcher MOS = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");  //创建用于 Win32_NetworkAdapterConfiguration 的 ManagementObjectSearcher 对象  
                
                // The loop has no break, so when several adapters are IP-enabled the last one
                // enumerated supplies the address.
                foreach (ManagementObject MO in MOS.Get())
                {
                    if (Conversions.ToBoolean(MO["IPEnabled"]))//表示是否已启用 IP（指 IP 是否可用和可访问）  
                    {
                        getmac = RuntimeHelpers.GetObjectValue(MO["MACAddress"]);
                       
                    }
                }

                // Colons become dashes, so "AA:BB:CC:DD:EE:FF" is sent as "AA-BB-CC-DD-EE-FF".
                // This value is sent later as MachineCode by PictureBox3_Click.
                Module1.maccode = Strings.Replace(Strings.Trim(Conversions.ToString(getmac)), ":", "-", 1, -1, CompareMethod.Binary);
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\system.txt"))
                {
                    object savedAccount;
                    object setArray;
                    // The file is written by PictureBox3_Click as "name|password|true". A file
                    // with fewer than three fields throws at the index read, and the catch below
                    // reports it.
                    savedAccount = My.MyProject.Computer.FileSystem.ReadAllText(System.Windows.Forms.Application.StartupPath + "\\system.txt");
                    //存储历史文件名用setArray数组来存
                    setArray = Strings.Split(Conversions.ToString(savedAccount), "|", -1, CompareMethod.Binary);
                    username.Text = Conversions.ToString(NewLateBinding.LateIndexGet(setArray, new object[] { 0 }, null));
                    pswd.Text = Conversions.ToString(NewLateBinding.LateIndexGet(setArray, new object[] { 1 }, null));
                    CheckBox1.Checked = Conversions.ToBoolean(NewLateBinding.LateIndexGet(setArray, new object[] { 2 }, null));
                }
            }
            catch (System.Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, "提示");
            }
            try
            {


               // The check runs off the UI thread so the form appears without waiting up to the
               // request timeouts. Exceptions thrown inside yanzheng are handled there, not by
               // this catch.
               System.Threading.Thread newThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(state => yanzheng()));
                newThread.Start(null);
                this.Timer1.Enabled = true;
            }
            catch (System.Exception)
            {
            }



        }

        /// <summary>
        /// Runs on a worker thread. It posts the encoded product name and a fixed version code,
        /// then treats any reply containing "yes" as "update available" and asks the user. Request
        /// failures and timeouts return silently, with no message.
        /// </summary>
        public void yanzheng()
        {
            string getsoftyzcode;
            object reply;
            object starttime;
            object endtime;

            string user = System.Web.HttpUtility.UrlEncode("garvedex", System.Text.Encoding.GetEncoding("utf-8"));
            getsoftyzcode = "2016-08-02";
            try
            {

            object post = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("Msxml2.ServerXMLHTTP", ""));
            object url = "http://www.keywordsoft.example/checkves.php?Version=" + user + "&ves=" + getsoftyzcode + "";
            // MSXML timeouts in milliseconds for resolve, connect, send and receive: 10 s, 10 s,
            // 10 s and 30 s.
            NewLateBinding.LateCall(post, null, "setTimeouts", new object[]
				{
					10000,
					10000,
					10000,
					30000
				}, null, null, null, true);
            object[] openArgs = new object[] { "POST", RuntimeHelpers.GetObjectValue(url), false };
            // The copy-back flags let the late-bound Open write back its second argument, so url
            // is refreshed only when index 1 was actually passed by reference.
            bool[] copyBack = new bool[] { false, true, false };
            NewLateBinding.LateCall(post, null, "Open", openArgs, null, null, copyBack, true);
            if (copyBack[1])
            {
                url = RuntimeHelpers.GetObjectValue(openArgs[1]);
            }
            NewLateBinding.LateCall(post, null, "send", new object[0], null, null, null, true);
            starttime = DateAndTime.Now;
            // ReadyState 4 means the request is complete. The loop polls until then and gives up
            // once DateDiff reports more than 10 whole seconds since send.
            while (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(post, null, "ReadyState", new object[0], null, null, null), 4, false)))
            {
                endtime = DateAndTime.Now;

                if (DateAndTime.DateDiff("s", RuntimeHelpers.GetObjectValue(starttime), RuntimeHelpers.GetObjectValue(endtime), FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) > 10L)
                {
                    reply = "";
                    return;
                }
                System.Windows.Forms.Application.DoEvents();
            }
            // Module1.BytesToBstr turns the raw responseBody bytes into the string that is
            // searched.
            reply = RuntimeHelpers.GetObjectValue(Module1.BytesToBstr(RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(post, null, "responseBody", new object[0], null, null, null))));
            }
            catch (System.Exception)
            {
                return;
            }
            // InStr returns 0 when "yes" is absent, so any position greater than 0 counts as a
            // match.
            if (!(Strings.InStr(Conversions.ToString(reply), "yes", CompareMethod.Binary) == 0))
            {
                System.Threading.Thread.Sleep(1000);
                    if(Microsoft.VisualBasic.Interaction.MsgBox("版本有更新，是否更到最新版本",Microsoft.VisualBasic.MsgBoxStyle.OkCancel,"提示")==Microsoft.VisualBasic.MsgBoxResult.Ok)
                    {
                               
                        Form1.jieshule d = jieshulebox;
                        // Invoke runs jieshulebox on the thread that owns the form's handle and
                        // blocks this worker until it returns.
                        this.Invoke(d, new object[] { true });
                }
            }
        }

  

        /// <summary>
        /// Opens a web page in the default browser, waits one second, then ends the process through
        /// ProjectData.EndApp.
        /// </summary>
        private void PictureBox2_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.keywordsoft.example/softcenter_yewu.php");
            System.Threading.Thread.Sleep(1000);
            Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
        }

        private void PictureBox2_MouseEnter(object sender, System.EventArgs e)
        {
            this.PictureBox2.Image = garvedex.My.Resources.Resources.gb_1;
        }

        private void PictureBox2_MouseLeave(object sender, System.EventArgs e)
        {
            this.PictureBox2.Image = garvedex.My.Resources.Resources.gb;
        }

        /// <summary>
        /// Login handler. It saves the account if requested, validates input, posts the credentials
        /// synchronously with a 10-second polling limit, then acts on the first field of the
        /// "|"-separated reply.
        /// </summary>
        private void PictureBox3_Click(object sender, System.EventArgs e)
        {
            object vvalue;
            object url;
            object setArray;
            object startTime;
            object endTime;
            object reply;
            object status;
            object loginName;
            object password;
            object user;
            //记住用户名密码
            try
            {
                //记住用户名密码
                if (CheckBox1.Checked)
                {
                    // Only a checked box writes the file, and it overwrites any previous contents.
                    // An unchecked box leaves an existing system.txt as it is.
                    vvalue = username.Text + "|" + pswd.Text + "|true";
                    My.MyProject.Computer.FileSystem.WriteAllText( System.Windows.Forms.Application.StartupPath + "\\system.txt", Conversions.ToString(vvalue), false);

                }

                //登录验证

                loginName = Strings.Trim(username.Text);
                password = Strings.Trim(pswd.Text);
                user = System.Web.HttpUtility.UrlEncode("garvedex", System.Text.Encoding.GetEncoding("utf-8"));
                // Both fields are trimmed first, so input of only spaces counts as empty and no
                // request is sent.
                if (Conversions.ToBoolean(Operators.OrObject(Operators.CompareObjectEqual(loginName, "", false), Operators.CompareObjectEqual(password, "", false))))
                {
                    Interaction.MsgBox("请填写完整再提交", MsgBoxStyle.OkOnly, "提示");
                }
                else
                {
                    object post = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("Msxml2.ServerXMLHTTP", ""));
                   // Name and password are UTF-8 URL-encoded. The machine code is appended as
                   // computed in Form1_Load.
                   url = string.Concat(new object[]
                   {
                       "http://www.keywordsoft.example/softlogin2.php?UserName=",
                       System.Web.HttpUtility.UrlEncode(Conversions.ToString(loginName), System.Text.Encoding.GetEncoding("utf-8")),
                       "&Password=",
                       System.Web.HttpUtility.UrlEncode(Conversions.ToString(password), System.Text.Encoding.GetEncoding("utf-8")),
                       "&step=1&MachineCode=",
                       Module1.maccode,
                       "&Version=",
                       user
                   });
                    
                    NewLateBinding.LateCall(post, null, "setTimeouts", new object[]
				{
					10000,
					10000,
					10000,
					30000
				}, null, null, null, true);
                    object[] openArgs = new object[] { "POST", RuntimeHelpers.GetObjectValue(url), false };
                    bool[] copyBack = new bool[] { false, true, false };
                    NewLateBinding.LateCall(post, null, "Open", openArgs, null, null, copyBack, true);
                    if (copyBack[1])
                    {
                        url = RuntimeHelpers.GetObjectValue(openArgs[1]);
                    }
                    NewLateBinding.LateCall(post, null, "send", new object[0], null, null, null, true);
                    startTime = DateAndTime.Now;
                    while (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(post, null, "ReadyState", new object[0], null, null, null), 4, false)))
                    {
                        endTime = DateAndTime.Now;
                        // DoEvents keeps this UI-thread loop from freezing the window. After more
                        // than 10 seconds the click ends with no message shown.
                        if (DateAndTime.DateDiff("s", RuntimeHelpers.GetObjectValue(startTime), RuntimeHelpers.GetObjectValue(endTime), FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) > 10L)
                        {
                            reply = "";
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                    reply = RuntimeHelpers.GetObjectValue(Module1.BytesToBstr(RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(post, null, "responseBody", new object[0], null, null, null))));
                    setArray = Strings.Split(Conversions.ToString(reply), "|", -1, CompareMethod.Binary);
                    // Field 0 is the status code and field 1 goes to Module1.logintime. A reply
                    // with no "|" throws at the second index and ends in the generic login-error
                    // message.
                    status = RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(setArray, new object[] { 0 }, null));
                    Module1.logintime = RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(setArray, new object[] { 1 }, null));
                    // Status "1" is reported as a wrong name or password and "3" as a locked user.
                    // Only "7" logs in, and any other status returns without feedback.
                    if (Operators.CompareString(Conversions.ToString(status), "1", false) == 0)
                    {
                        Interaction.MsgBox("用户名或密码错误!", MsgBoxStyle.OkOnly, "提示");
                        return;
                    }
                    if (Operators.CompareString(Conversions.ToString(status), "3", false) == 0)
                    {
                        Interaction.MsgBox("当前用户已被锁定!", MsgBoxStyle.OkOnly, "提示");
                        return;
                    }


                    if (Operators.CompareString(Conversions.ToString(status), "7", false) == 0)
                    {
                        Module1.uname = Conversions.ToString(loginName);
                        // The login form is only hidden. Hooking Form2.FormClosing to
                        // Form2_FormClosing makes closing Form2 call EndApp, so the process does
                        // not stay alive with this hidden form.
                        this.Hide();
                        
                        My.MyProject.Forms.Form2.FormClosing += Form2_FormClosing;
                        My.MyProject.Forms.Form2.Show();//关闭登录，调用程序主界面进入程序。

                    }
                }
            }


            catch (System.Exception)
            {
                //提示连接服务器出错
                Interaction.MsgBox("登录出错!", MsgBoxStyle.OkOnly, "提示");
            }
        }

        private void Form1_LocationChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Records the press point so MouseMove can compute how far the cursor has travelled.
        /// </summary>
        private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                m_ptDragStart.X = e.X;
                m_ptDragStart.Y = e.Y;
            }
        }

        /// <summary>
        /// Moves the window by the cursor's offset from the press point. A press at (10,20) and a
        /// move to (15,22) gives an offset of (5,2), and the form shifts 5 right and 2 down.
        /// Offsets of at most 1 pixel on both axes are ignored. After each move the cursor is again
        /// near the anchor in client coordinates, so offsets stay small.
        /// </summary>
        private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Point pt = Location;
                int x = e.X - m_ptDragStart.X;
                int y = e.Y - m_ptDragStart.Y;
                if (Math.Abs(x) > 1 || Math.Abs(y) > 1)
                {
                    Location = new Point(pt.X + x, pt.Y + y);
                }
            }
        }

        /// <summary>
        /// Opens the registration page in the default browser. The login form stays open.
        /// </summary>
        private void PictureBox4_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.keywordsoft.example/register.php");

        }

        /// <summary>
        /// PictureBox4 swaps between the reg and reg2 images as the pointer enters and leaves, like
        /// the other image buttons.
        /// </summary>
        private void PictureBox4_MouseEnter(object sender, System.EventArgs e)
        {
            this.PictureBox4.Image = garvedex.My.Resources.Resources.reg2;
        }

        private void PictureBox4_MouseLeave(object sender, System.EventArgs e)
        {
            this.PictureBox4.Image = garvedex.My.Resources.Resources.reg;
        }

        /// <summary>
        /// The link reads "forgot password" and opens a web page in the default browser.
        /// </summary>
        private void LinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.keywordsoft.example/login.php");

        }
    }
}
