using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRANIA.Common
{
    /// <summary>
    /// A small modeless window with a progress line, a progress bar and a Cancel button that calls
    /// the cancel action. ProgressWorker fills and closes it.
    /// </summary>
    internal class ProgressDialog : Form
    {
        internal readonly Label ProgressLabel;
        internal readonly ProgressBar ProgressBar;

        internal ProgressDialog(Action cancel)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 92);

            ProgressLabel = new Label { Location = new Point(12, 12), Size = new Size(316, 16) };
            ProgressBar = new ProgressBar { Location = new Point(12, 32), Size = new Size(316, 18) };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(253, 60), Size = new Size(75, 23) };
            btnCancel.Click += (sender, e) => { btnCancel.Enabled = false; cancel(); };
            Controls.AddRange(new Control[] { ProgressLabel, ProgressBar, btnCancel });
        }
    }
}
