using System;
using System.Windows.Forms;

namespace GALRANIA.Common
{
    /// <summary>
    /// Shows the wait cursor over the control until disposed.
    /// </summary>
    internal class WaitCursor : IDisposable
    {
        private readonly Control m_Control;

        internal WaitCursor(Control control)
        {
            m_Control = control;
            m_Control.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            m_Control.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }
    }
}
