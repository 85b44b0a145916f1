/*
 * Holds static login state the tests read after Form1 runs, plus a random alphanumeric string
 * maker and a UTF-8 decoder for response bytes.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace garvedex
{
    [StandardModule]
    internal sealed class Module1
    {
        public static object suiji;
        public static string maccode;
        public static object logintime;
        public static string uname;

        //取指定长度的随机字母数字串
        public static object getsuijistr(int length)
        {
            const string chars = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string str = "";
            VBMath.Randomize();
            for (int i = 1; i <= length; i++)
            {
                // Rnd is below 1, so Int(Rnd*62) gives 0 to 61, and the +1 lands on Mid's 1-based
                // positions 1 to 62; a length below 1 skips the loop and returns an empty string.
                str += Strings.Mid(chars, (int)Conversion.Int(VBMath.Rnd() * chars.Length) + 1, 1);
            }
            return str;
        }

        //服务器返回的字节转成文本
        public static object BytesToBstr(object body)
        {
            return System.Text.Encoding.UTF8.GetString((byte[])body);
        }
    }
}
