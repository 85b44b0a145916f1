using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Management;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace garvedex
{
    [DesignerGenerated()]
    public partial class Form1 : Form
    {

        //Form 重写 Dispose，以清理组件列表。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Windows 窗体设计器所必需的
        private System.ComponentModel.IContainer components;

        //注意: 以下过程是 Windows 窗体设计器所必需的
        //可以使用 Windows 窗体设计器修改此过程。  
        //不要使用代码编辑器修改它。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.PictureBox4 = new System.Windows.Forms.PictureBox();
            this.PictureBox3 = new System.Windows.Forms.PictureBox();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.pswd = new System.Windows.Forms.TextBox();
            this.username = new System.Windows.Forms.TextBox();
            this.WebBrowser1 = new System.Windows.Forms.WebBrowser();
            this.Label1 = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBox4
            // 
            this.PictureBox4.Image = garvedex.My.Resources.Resources.reg;
            this.PictureBox4.Location = new System.Drawing.Point(459, 263);
            this.PictureBox4.Name = "PictureBox4";
            this.PictureBox4.Size = new System.Drawing.Size(118, 35);
            this.PictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox4.TabIndex = 61;
            this.PictureBox4.TabStop = false;
            // 
            // PictureBox3
            // 
            this.PictureBox3.Image = garvedex.My.Resources.Resources.login;
            this.PictureBox3.Location = new System.Drawing.Point(338, 263);
            this.PictureBox3.Name = "PictureBox3";
            this.PictureBox3.Size = new System.Drawing.Size(112, 35);
            this.PictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox3.TabIndex = 60;
            this.PictureBox3.TabStop = false;
            // 
            // PictureBox2
            // 
            this.PictureBox2.Image = garvedex.My.Resources.Resources.gb;
            this.PictureBox2.Location = new System.Drawing.Point(570, 0);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(30, 29);
            this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox2.TabIndex = 59;
            this.PictureBox2.TabStop = false;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = garvedex.My.Resources.Resources.zx;
            this.PictureBox1.Location = new System.Drawing.Point(538, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(30, 29);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox1.TabIndex = 58;
            this.PictureBox1.TabStop = false;
            // 
            // LinkLabel1
            // 
            this.LinkLabel1.ActiveLinkColor = System.Drawing.Color.White;
            this.LinkLabel1.AutoSize = true;
            this.LinkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabel1.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.LinkLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LinkLabel1.LinkColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.LinkLabel1.Location = new System.Drawing.Point(482, 310);
            this.LinkLabel1.Name = "LinkLabel1";
            this.LinkLabel1.Size = new System.Drawing.Size(79, 20);
            this.LinkLabel1.TabIndex = 57;
            this.LinkLabel1.TabStop = true;
            this.LinkLabel1.Text = "忘记密码？";
            this.LinkLabel1.VisitedLinkColor = System.Drawing.Color.White;
            // 
            // CheckBox1
            // 
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.CheckBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CheckBox1.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.CheckBox1.Location = new System.Drawing.Point(338, 309);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(84, 24);
            this.CheckBox1.TabIndex = 56;
            this.CheckBox1.Text = "记住账户";
            this.CheckBox1.UseVisualStyleBackColor = false;
            // 
            // pswd
            // 
            this.pswd.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.pswd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pswd.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.pswd.ForeColor = System.Drawing.Color.Green;
            this.pswd.Location = new System.Drawing.Point(378, 218);
            this.pswd.Name = "pswd";
            this.pswd.PasswordChar = '*';
            this.pswd.Size = new System.Drawing.Size(192, 22);
            this.pswd.TabIndex = 55;
            // 
            // username
            // 
            this.username.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.username.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.username.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.username.ForeColor = System.Drawing.Color.Green;
            this.username.Location = new System.Drawing.Point(378, 179);
            this.username.Margin = new System.Windows.Forms.Padding(5);
            this.username.Name = "username";
            this.username.Size = new System.Drawing.Size(192, 22);
            this.username.TabIndex = 54;
            // 
            // WebBrowser1
            // 
            this.WebBrowser1.Location = new System.Drawing.Point(24, 169);
            this.WebBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowser1.Name = "WebBrowser1";
            this.WebBrowser1.ScrollBarsEnabled = false;
            this.WebBrowser1.Size = new System.Drawing.Size(275, 185);
            this.WebBrowser1.TabIndex = 53;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label1.ForeColor = System.Drawing.Color.Gray;
            this.Label1.Location = new System.Drawing.Point(180, 371);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(253, 17);
            this.Label1.TabIndex = 62;
            this.Label1.Text = "当前版本：2016-08-02 | weldato©版权所有";
            // 
            // Timer1
            // 
            this.Timer1.Interval = 500;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = garvedex.My.Resources.Resources.bg;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.PictureBox4);
            this.Controls.Add(this.PictureBox3);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.LinkLabel1);
            this.Controls.Add(this.CheckBox1);
            this.Controls.Add(this.pswd);
            this.Controls.Add(this.username);
            this.Controls.Add(this.WebBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "garvedex-登录";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal virtual PictureBox PictureBox4
        {
            get
            {
                return withEventsField_PictureBox4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler mouseEnter = new EventHandler(PictureBox4_MouseEnter);
                EventHandler click = new EventHandler(PictureBox4_Click);
                EventHandler mouseLeave = new EventHandler(PictureBox4_MouseLeave);
                if (withEventsField_PictureBox4 != null)
                {
                    withEventsField_PictureBox4.MouseEnter -= mouseEnter;
                    withEventsField_PictureBox4.Click -= click;
                    withEventsField_PictureBox4.MouseLeave -= mouseLeave;
                }
                withEventsField_PictureBox4 = value;
                if (withEventsField_PictureBox4 != null)
                {
                    withEventsField_PictureBox4.MouseEnter += mouseEnter;
                    withEventsField_PictureBox4.Click += click;
                    withEventsField_PictureBox4.MouseLeave += mouseLeave;
                }
            }
        }
        private PictureBox withEventsField_PictureBox4;

        internal virtual PictureBox PictureBox3
        {
            get
            {
                return withEventsField_PictureBox3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler click = new EventHandler(PictureBox3_Click);
                if (withEventsField_PictureBox3 != null)
                {
                    withEventsField_PictureBox3.Click -= click;
                }
                withEventsField_PictureBox3 = value;
                if (withEventsField_PictureBox3 != null)
                {
                    withEventsField_PictureBox3.Click += click;
                }
            }
        }
        private PictureBox withEventsField_PictureBox3;

        internal virtual PictureBox PictureBox2
        {
            get
            {
                return withEventsField_PictureBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler mouseLeave = new EventHandler(PictureBox2_MouseLeave);
                EventHandler mouseEnter = new EventHandler(PictureBox2_MouseEnter);
                EventHandler click = new EventHandler(PictureBox2_Click);
                if (withEventsField_PictureBox2 != null)
                {
                    withEventsField_PictureBox2.MouseLeave -= mouseLeave;
                    withEventsField_PictureBox2.MouseEnter -= mouseEnter;
                    withEventsField_PictureBox2.Click -= click;
                }
                withEventsField_PictureBox2 = value;
                if (withEventsField_PictureBox2 != null)
                {
                    withEventsField_PictureBox2.MouseLeave += mouseLeave;
                    withEventsField_PictureBox2.MouseEnter += mouseEnter;
                    withEventsField_PictureBox2.Click += click;
                }
            }
        }
        private PictureBox withEventsField_PictureBox2;

        internal virtual PictureBox PictureBox1
        {
            get
            {
                return withEventsField_PictureBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler mouseLeave = new EventHandler(PictureBox1_MouseLeave);
                EventHandler mouseEnter = new EventHandler(PictureBox1_MouseEnter);
                EventHandler click = new EventHandler(PictureBox1_Click);
                if (withEventsField_PictureBox1 != null)
                {
                    withEventsField_PictureBox1.MouseLeave -= mouseLeave;
                    withEventsField_PictureBox1.MouseEnter -= mouseEnter;
                    withEventsField_PictureBox1.Click -= click;
                }
                withEventsField_PictureBox1 = value;
                if (withEventsField_PictureBox1 != null)
                {
                    withEventsField_PictureBox1.MouseLeave += mouseLeave;
                    withEventsField_PictureBox1.MouseEnter += mouseEnter;
                    withEventsField_PictureBox1.Click += click;
                }
            }
        }
        private PictureBox withEventsField_PictureBox1;

        internal virtual LinkLabel LinkLabel1
        {
            get
            {
                return withEventsField_LinkLabel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler linkClicked = new LinkLabelLinkClickedEventHandler(LinkLabel1_LinkClicked);
                if (withEventsField_LinkLabel1 != null)
                {
                    withEventsField_LinkLabel1.LinkClicked -= linkClicked;
                }
                withEventsField_LinkLabel1 = value;
                if (withEventsField_LinkLabel1 != null)
                {
                    withEventsField_LinkLabel1.LinkClicked += linkClicked;
                }
            }
        }
        private LinkLabel withEventsField_LinkLabel1;
        internal virtual CheckBox CheckBox1
        {
            get
            {
                return withEventsField_CheckBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_CheckBox1 = value;
            }
        }
        private CheckBox withEventsField_CheckBox1;
        internal virtual TextBox pswd
        {
            get
            {
                return withEventsField_pswd;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_pswd = value;
            }
        }
        private TextBox withEventsField_pswd;
        internal virtual TextBox username
        {
            get
            {
                return withEventsField_username;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_username = value;
            }
        }
        private TextBox withEventsField_username;
        internal virtual WebBrowser WebBrowser1
        {
            get
            {
                return withEventsField_WebBrowser1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_WebBrowser1 = value;
            }
        }
        private WebBrowser withEventsField_WebBrowser1;
        internal virtual Label Label1
        {
            get
            {
                return withEventsField_Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label1 = value;
            }
        }
        private Label withEventsField_Label1;
        internal virtual System.Windows.Forms.Timer Timer1
        {
            get
            {
                return withEventsField_Timer1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Timer1 = value;
            }
        }
        private System.Windows.Forms.Timer withEventsField_Timer1;
        private System.Threading.Thread sm;
        private System.Threading.Thread smyz;
        [DllImport("user32", EntryPoint = "SetClassLongA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int SetClassLong(int hwnd, int nIndex, int dwNewLong);
        [DllImport("user32", EntryPoint = "GetClassLongA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int GetClassLong(int hwnd, int nIndex);

        private const int GCL_STYLE = (-26);
        private const int CS_DROPSHADOW = 0x20000; //声明Windows常量
        public jieshule jieshu;

        #region "用自动化方法管理的编辑器状态类型的代码"
        private static System.Collections.Generic.List<System.WeakReference> __ENCList = new System.Collections.Generic.List<System.WeakReference>();

        [System.Diagnostics.DebuggerNonUserCode()]
        private static void __ENCAddToList(object value)
        {
            var NewListLock = __ENCList;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(NewListLock, ref lockTaken);
                if ((__ENCList.Count == __ENCList.Capacity))
                {
                    int RemovedCount = 0;
                    int loopTo = __ENCList.Count - 1;
                    int i = 0;
                    while (i <= loopTo)
                    {
                        var CurrentReference = __ENCList[i];
                        if ((CurrentReference.IsAlive == true))
                        {
                            if ((i != RemovedCount))
                            {
                                __ENCList[RemovedCount] = __ENCList[i];
                            }
                            RemovedCount += 1;
                        }
                        i += 1;
                    }
                    __ENCList.RemoveRange(RemovedCount, __ENCList.Count - RemovedCount);
                    __ENCList.Capacity = __ENCList.Count;
                }
                __ENCList.Add(new System.WeakReference(RuntimeHelpers.GetObjectValue(value)));
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(NewListLock);
                }
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
        }
    }
}
