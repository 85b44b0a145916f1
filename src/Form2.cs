/*
 * A bare window whose only setup is its title bar text.
 */
using System.Windows.Forms;

namespace garvedex
{
    //程序主界面，登录成功后显示。
    public class Form2 : Form
    {
        public Form2()
        {
            this.Text = "garvedex";
        }
    }
}
