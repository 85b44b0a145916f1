/*
 * Creates one shared Computer, one forms holder and a default Form2, each on first access; the
 * login flow and the tests reach that window as MyProject.Forms.Form2.
 */
using Microsoft.VisualBasic.Devices;

namespace garvedex.My
{
    internal static class MyProject
    {
        private static Computer m_Computer;
        private static MyForms m_Forms;

        internal static Computer Computer
        {
            get
            {
                if (m_Computer == null)
                {
                    m_Computer = new Computer();
                }
                return m_Computer;
            }
        }

        internal static MyForms Forms
        {
            get
            {
                if (m_Forms == null)
                {
                    m_Forms = new MyForms();
                }
                return m_Forms;
            }
        }

        internal sealed class MyForms
        {
            private garvedex.Form2 m_Form2;

            //默认实例，关闭后再取时新建
            public garvedex.Form2 Form2
            {
                get
                {
                    // A shown form is disposed when it closes, so IsDisposed catches a closed
                    // Form2; without this check callers would get a dead window back.
                    if (m_Form2 == null || m_Form2.IsDisposed)
                    {
                        m_Form2 = new garvedex.Form2();
                    }
                    return m_Form2;
                }
            }
        }
    }
}
