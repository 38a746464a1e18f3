using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GALRANIA.Common
{
    internal static class Extensions
    {
        internal static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }

        /// <summary>
        /// Runs the action on the control's thread.
        /// </summary>
        internal static void SafeInvoke<T>(this T control, Action<T> action) where T : Control
        {
            if (control.InvokeRequired)
                control.Invoke(action, control);
            else
                action(control);
        }
    }
}
