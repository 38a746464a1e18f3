using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRANIA.Common
{
    /// <summary>
    /// Shown before printing while the program is neither activated nor in an unexpired trial.
    /// It closes with OK only when the program has been activated through it; otherwise Cancel.
    /// </summary>
    internal class LicensePromptDialog : Form
    {
        private readonly string m_PurchaseUrl;

        internal LicensePromptDialog(string purchaseUrl)
        {
            m_PurchaseUrl = purchaseUrl;
            Text = "License Required";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 96);

            Label labelMessage = new Label { Text = "This copy is not licensed. Printing needs an activation code.\r\nPurchase a license, or enter your code with License...", Location = new Point(12, 12), Size = new Size(376, 40) };
            Button btnPurchase = new Button { Text = "P&urchase...", Location = new Point(151, 62), Size = new Size(75, 23), Visible = !String.IsNullOrEmpty(purchaseUrl) };
            Button btnLicense = new Button { Text = "&License...", Location = new Point(232, 62), Size = new Size(75, 23) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(313, 62), Size = new Size(75, 23) };
            btnPurchase.Click += (sender, e) => Utilities.OpenWebPage(m_PurchaseUrl);
            btnLicense.Click += btnLicense_Click;
            Controls.AddRange(new Control[] { labelMessage, btnPurchase, btnLicense, btnCancel });
            AcceptButton = btnLicense;
            CancelButton = btnCancel;
        }

        private void btnLicense_Click(object sender, EventArgs e)
        {
            using (ActivationDialog activationDialog = new ActivationDialog(Activation.ProgramId, m_PurchaseUrl))
            {
                // ActivationDialog ends with OK only after a valid code was activated.
                if (activationDialog.ShowDialog(this) == DialogResult.OK)
                    DialogResult = DialogResult.OK;
            }
        }
    }
}
