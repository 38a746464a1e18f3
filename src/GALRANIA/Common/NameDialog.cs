using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRANIA.Common
{
    /// <summary>
    /// A modal box to type a name, starting with the given one. OK hands the trimmed text to the
    /// check: None keeps the box open, OK or Cancel closes it with that result.
    /// </summary>
    internal class NameDialog : Form
    {
        private readonly Func<string, DialogResult> m_Check;
        private readonly TextBox txtName;

        internal NameDialog(string title, string name, Func<string, DialogResult> check)
        {
            m_Check = check;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 78);

            Label labelName = new Label { Text = "&Name:", AutoSize = true, Location = new Point(12, 15) };
            txtName = new TextBox { Text = name, Location = new Point(60, 12), Size = new Size(288, 20) };
            Button btnOK = new Button { Text = "OK", Location = new Point(192, 44), Size = new Size(75, 23) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 44), Size = new Size(75, 23) };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { labelName, txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult result = m_Check(txtName.Text.Trim());
            if (result == DialogResult.None)
            {
                txtName.Focus();
                return;
            }
            DialogResult = result;
        }
    }
}
