/*
 * Checks and stores a per-machine activation code. Activation builds a machine fingerprint from
 * WMI hardware values, derives the expected 37-character code from that fingerprint, the program
 * id, a license level and an expiry value, and compares it with the code it is given. The
 * constructor loads a saved code from an XML file and revalidates it without throwing; Activate
 * validates, then saves the file and raises Activated, while the static Deactivate deletes the
 * file. ActivationDialog shows the fingerprint, accepts a code and turns GetStatus into a status
 * label. ProgramId is static and set by each constructor, so the file path follows the most
 * recently constructed instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Management;

namespace GALRANIA.Common
{
    internal class Activation
    {
        internal enum Status { Demo, Expired, Expiring, Production }

        /// <summary>
        /// Static but assigned by the instance constructor, so at least one Activation must be
        /// constructed before the static LicenseFile or Deactivate are used.
        /// </summary>
        internal static String ProgramId { get; private set; }

        private static String LicenseFile { get { return Utilities.GetSpecialName(Utilities.SpecialName.ActivationFileName, ProgramId); } }

        internal static event EventHandler Activated;
        internal static event EventHandler Deactivated;

        internal String ActivationCode { get; private set; }
        internal CbLicenseLevel LicenseLevel { get; private set; }
        internal DateTime ExpirationDate { get; private set; }
        internal Boolean IsValid { get; private set; }
        internal Boolean IsExpiring { get; private set; }
        internal Boolean IsExpired { get; private set; }

        /// <summary>
        /// An expired code is Expired whatever its level. Otherwise Eval returns Production before
        /// IsValid or expiry are looked at.
        /// </summary>
        internal Activation.Status GetStatus()
        {
            if (LicenseLevel == CbLicenseLevel.None)
                return Status.Demo;
            if (IsExpired)
                return Status.Expired;
            if (LicenseLevel == CbLicenseLevel.Eval)
                return Status.Production;
            // Reached only for non-Eval levels; after a failed Validate the level stays None, so
            // this mostly matters for state set directly.
            if (!IsValid)
                return Status.Demo;
            if (IsExpiring)
                return Status.Expiring;
            return Status.Production;
        }

        internal Activation(String programId)
        {
            ProgramId = programId;
            // Load never throws, so a missing, malformed or foreign license file simply leaves the
            // instance at its reset defaults, which GetStatus reports as Demo.
            Load();
        }

        private void Load()
        { // Throws not.
            // Reset first so every early exit below leaves a consistent unlicensed state.
            ActivationCode = String.Empty;
            LicenseLevel = CbLicenseLevel.None;
            ExpirationDate = DateTime.Now;
            IsValid = false;
            IsExpiring = false;
            IsExpired = false;

            try
            { // Reads XML file
                XmlDocument xmlDocument = new XmlDocument();
                // Null resolver stops the document from resolving external entities or DTDs while
                // loading.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(LicenseFile);
                // Expects the shape Save writes: SerializedRoot/Program with Version and
                // Members/ProgramId and Members/ActivationCode; a missing node gives a
                // NullReferenceException that the catch swallows.
                XmlNode programNode = xmlDocument.DocumentElement.SelectSingleNode("Program");
                Int32 version = Convert.ToInt32(programNode.SelectSingleNode("Version").InnerText);
                XmlNode membersNode = programNode.SelectSingleNode("Members");
                if (version == 1)
                {
                    // A file saved for another program id leaves ActivationCode empty, and
                    // Validate then throws on the length check, which is swallowed.
                    if (ProgramId == membersNode.SelectSingleNode("ProgramId").InnerText)
                        ActivationCode = membersNode.SelectSingleNode("ActivationCode").InnerText;
                }
                else
                    throw new Exception();
                // Validate sets the properties before it can throw, so an expired code keeps its
                // level and IsValid and is reported as Expired.
                Validate(ActivationCode);
            }
            catch (Exception) {  } // Ignore any errors
        }

        internal void Save()
        { // Throws errors on save
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null));
            // Mirrors the layout Load reads; any change here must be matched there.
            XmlNode programNode = xmlDocument.AppendChild(xmlDocument.CreateElement("SerializedRoot")).AppendChild(xmlDocument.CreateElement("Program"));
            programNode.AppendChild(xmlDocument.CreateElement("Version")).InnerText = "1";
            XmlNode membersNode = programNode.AppendChild(xmlDocument.CreateElement("Members"));
            membersNode.AppendChild(xmlDocument.CreateElement("ProgramId")).InnerText = ProgramId;
            membersNode.AppendChild(xmlDocument.CreateElement("ActivationCode")).InnerText = ActivationCode;

            xmlDocument.Save(LicenseFile);
        }

        internal void Validate(String activationCode)
        { // Throws errors on validation
            // Resets all state up front, so on any thrown error LicenseLevel stays None unless the
            // failure is the expiry check at the end.
            ActivationCode = activationCode;
            LicenseLevel = CbLicenseLevel.None;
            ExpirationDate = DateTime.Now;
            IsValid = false;
            IsExpiring = false;
            IsExpired = false;

            // Encrypt always yields 37 characters (one level character plus 36 formatted ones), so
            // other lengths are rejected early.
            if (ActivationCode.Length != 37)
                throw new Exception("The activation code must have 37 characters");
            // The first character is the license level name; a character that is not a
            // CbLicenseLevel name makes Enum.Parse throw.
            CbLicenseLevel licenseLevel = (CbLicenseLevel)Enum.Parse(typeof(CbLicenseLevel), ActivationCode.Substring(0, 1));

            // The last four hex characters (positions 33 to 36) hold the two bytes that Encrypt
            // appended from BitConverter.GetBytes, so ToUInt16 restores the same expiry value.
            UInt16 expirationDate = BitConverter.ToUInt16(new Byte[] {
                Byte.Parse(ActivationCode.Substring(33, 2), System.Globalization.NumberStyles.HexNumber),
                Byte.Parse(ActivationCode.Substring(35, 2), System.Globalization.NumberStyles.HexNumber)
            }, 0);

            String dorreNiaId = DorreNiaId(ComputerId(), licenseLevel);
            // The whole code is regenerated from the local fingerprint and compared as a string,
            // so a code only validates on the machine and program id it was made for.
            IsValid = ActivationCode == Encrypt(licenseLevel, dorreNiaId + ProgramId, expirationDate);
            if (!IsValid)
                throw new Exception(String.Format("This activation code is invalid: {0}", activationCode));
            LicenseLevel = licenseLevel;
            IsValid = true;

            // Any value other than 45678 is treated as an expiry value.
            IsExpiring = (expirationDate != 45678);
            if (IsExpiring)
            {
                // The low two decimal digits give the year after 2000 and the rest the day of that
                // year, ending at 23:59:59; e.g. 3224 gives year offset 24 and day 32.
                ExpirationDate = new DateTime(2000 + (expirationDate % 100), 1, 1, 23, 59, 59).AddDays((expirationDate / 100) - 1);
                if (DateTime.Now >= ExpirationDate)
                {
                    IsExpired = true;
                    throw new Exception(String.Format("This activation code expired on {0}: {1}", ExpirationDate.ToShortDateString(), activationCode));
                }
            }
        }

        internal void Activate(String activationCode)
        {
            // Validate throws on invalid or expired codes, so Save and the event only run for a
            // code that has just passed.
            Validate(activationCode);
            if (IsValid && !IsExpired)
            {
                Save();
                if (Activated != null)
                    Activated(this, new EventArgs());
            }
        }

        internal static void Deactivate()
        { // Throws errors on deletion
            if (File.Exists(LicenseFile))
            {
                File.Delete(LicenseFile);
                if (Deactivated != null)
                    Deactivated(null, new EventArgs());
            }
        }

        internal static String ComputerId()
        {
            // An empty WMI value adds nothing rather than failing, so a machine with fewer
            // readable values still gets a stable id.
            Byte[] computerAsBytes = Encoding.Unicode.GetBytes(Environment.MachineName + DiskDriveId() + MotherBoardId() + CpuId() + BiosId());
            for (int i = 0; i < 10; ++i)
            {
                Array.Reverse(computerAsBytes);
                // Ten rounds of reversing then MD5 hashing; the result is always 16 bytes whatever
                // the input length.
                computerAsBytes = new MD5CryptoServiceProvider().ComputeHash(computerAsBytes);
            }
            // The 16 bytes become 32 hex digits, Format groups them into 38 characters, and from
            // index 19 on 19 characters remain; with the leading 3 the id is 20 characters long.
            return "3" + Format(BitConverter.ToString(computerAsBytes)).Substring(19);
        }

        internal class HardDrive
        {
            internal Int32 Partitions { get; set; }
            internal String Name { get; set; }
            internal String Serial { get; set; }
        }

        private static String DiskDriveId()
        { // There may be more than on hard drive on the system, so enumerate them
            // Only drives whose MediaType mentions a fixed hard disk count, so removable media do
            // not change the id.
            List<HardDrive> harddrives = new List<HardDrive>();
            foreach (ManagementObject managementObject in new ManagementClass("Win32_DiskDrive").GetInstances())
            {
                String mediaType = GetProperty(managementObject, "MediaType");
                if (mediaType.IndexOf("Fixed hard disk", StringComparison.OrdinalIgnoreCase) < 0)
                    continue;
                Int32 partitionCount;
                // An unreadable partition count is taken as 0, so such a drive can still be
                // chosen.
                if (!Int32.TryParse(GetProperty(managementObject, "Partitions"), out partitionCount))
                    partitionCount = 0;
                harddrives.Add(new HardDrive { Partitions = partitionCount, Name = GetProperty(managementObject, "Name"), Serial = GetProperty(managementObject, "SerialNumber") });
            }
            String lockDiskName = String.Empty;
            Int32 lockDiskPartitionCount = -1;
            String maxDiskSerial = String.Empty;
            // Where is evaluated lazily and its predicate reads the variables updated in the loop
            // body, so each drive is compared with the best one so far; since counts are at least
            // 0, the first drive always passes the initial -1.
            foreach (HardDrive harddrive in harddrives.Where(hardDrive => ((hardDrive.Partitions > lockDiskPartitionCount) || ((hardDrive.Partitions == lockDiskPartitionCount) && (String.Compare(hardDrive.Name, lockDiskName, StringComparison.OrdinalIgnoreCase) < 0)))))
            { // Lock the hard drive on the first hard drive with the most partitions, if tied, use the one with the lowest drive name
                lockDiskName = harddrive.Name;
                lockDiskPartitionCount = harddrive.Partitions;
                maxDiskSerial = harddrive.Serial;
            }
            // With no fixed drive found this is an empty string.
            return maxDiskSerial;
        }

        private static String MotherBoardId()
        {
            ManagementObjectCollection managementObject = new ManagementClass("Win32_BaseBoard").GetInstances();
            String id = GetProperty(managementObject, "Manufacturer");
            id += GetProperty(managementObject, "SerialNumber");
            return id;
        }

        private static String CpuId()
        {
            ManagementObjectCollection managementObject = new ManagementClass("Win32_Processor").GetInstances();
            String id = GetProperty(managementObject, "ProcessorId");
            id += GetProperty(managementObject, "Name");
            return id;
        }

        private static String BiosId()
        {
            ManagementObjectCollection managementObject = new ManagementClass("Win32_BIOS").GetInstances();
            String id = GetProperty(managementObject, "Manufacturer");
            id += GetProperty(managementObject, "SerialNumber");
            return id;
        }

        /// <summary>
        /// Returns an empty string for a null value or any error reading the property, so
        /// fingerprint parts never throw here.
        /// </summary>
        private static String GetProperty(ManagementObject managementObject, String propertyName)
        {
            try
            {
                Object objecct = managementObject[propertyName];
                if (null != objecct)
                    return objecct.ToString();
            }
            catch (Exception) { } // Ignore any errors   
            return String.Empty;
        }

        /// <summary>
        /// Takes the first instance with a non-null value, so on multi-processor or multi-board
        /// systems the enumeration order decides which one counts.
        /// </summary>
        private static String GetProperty(ManagementObjectCollection managementObjects, String propertyName)
        {
            foreach (ManagementObject managementObject in managementObjects)
            {
                try
                {
                    Object objecct = managementObject[propertyName];
                    if (null != objecct)
                        return objecct.ToString();
                }
                catch (Exception) { } // Ignore any errors
            }
            return String.Empty;
        }

        internal static String DorreNiaId(String computerId, CbLicenseLevel licenseLevel)
        {
            try
            {
                // Adds the level's numeric value, the id length and each character code times its
                // 1-based position modulo 26, then maps the total modulo 26 to a letter from A to
                // Z.
                Int32 dorreNiaNumber = (int)licenseLevel + computerId.Length + computerId.Select((ch, index) => ((index + 1) * Convert.ToInt32(ch)) % 26).Sum(); ;
                // Format index 1 is the level and 0 the letter, giving 3, level, letter, then the
                // computer id.
                return String.Format("3{1}{0}{2}", Convert.ToChar(Convert.ToByte('A') + (dorreNiaNumber % 26)), licenseLevel, computerId);
            }
            catch (Exception)
            { // Throw a generic message, so as to not expose the encryption method
                throw new Exception("Unable to retrieve license information.");
            }
        }

        internal static String Encrypt(CbLicenseLevel leadingInfo, String password, UInt16 expirationDate)
        {
            // The expiry is written as five digits (e.g. 45678 stays 45678, 12 becomes 00012)
            // ahead of the password before hashing, so it is bound into the hash.
            Byte[] byteArray = Encoding.Unicode.GetBytes(String.Format("{0:D5}{1}", expirationDate, password));
            for (int i = 0; i < 7; ++i)
            {
                Array.Reverse(byteArray);
                byteArray = new MD5CryptoServiceProvider().ComputeHash(byteArray);
            }
            // The 47-character hash hex plus the 5-character expiry hex lose their first
            // character; Format removes the dashes (35 characters left) and regroups them into 41,
            // and Substring(5) drops the first group, leaving 36 characters after the level.
            return leadingInfo.ToString() + Format((BitConverter.ToString(byteArray) + BitConverter.ToString(BitConverter.GetBytes(expirationDate))).Substring(1)).Substring(5);
        }

        internal static String Format(String str)
        {
            StringBuilder stringBuilder = new StringBuilder();
            Int32 count = -1;
            // Spaces and dashes are dropped, so already formatted input can be passed back in.
            foreach (Char ch in str.Where(ch => ' ' != ch && '-' != ch))
            {
                // Count starts at -1 so the first character brings it to 0; a dash goes before
                // every sixth character, e.g. ABCDEFG becomes ABCDE-FG.
                if (5 <= ++count)
                {
                    count = 0;
                    stringBuilder.Append('-');
                }
                stringBuilder.Append(ch);
            }
            return stringBuilder.ToString(); ;
        }
    }

    public class ActivationDialog : Form
    {
        private readonly Activation m_Activation;
        private readonly String m_PurchaseUrl;

        private IContainer components = null;
        private Label labelComputerId;
        private TextBox txtComputerId;
        private Label labelActivationCode;
        private TextBox txtActivationCode;
        private Button btnCancel;
        private Button btnActivate;
        private Button btnDeactivate;
        private Label labelStatus;
        private Label txtStatus;
        private Button btnPaste;
        private Button btnPurchase;
        private Button btnCopy;

        /// <summary>
        /// Matches the condition Activate uses before saving.
        /// </summary>
        internal Boolean IsActivated { get { return m_Activation.IsValid && !m_Activation.IsExpired; } }

        internal ActivationDialog(String programId, String purchaseUrl)
        {
            // Must run before the button is touched on the next line.
            InitializeComponent();
            m_PurchaseUrl = purchaseUrl;
            btnPurchase.Visible = !String.IsNullOrEmpty(purchaseUrl);
            // Loading happens here, so the stored code and status are ready when the Load event
            // fills the fields.
            m_Activation = new Activation(programId);
        }

        private void ActivationDialog_Load(object sender, EventArgs e)
        {
            try
            {
                txtComputerId.Text = Activation.ComputerId();
            }
            catch (Exception error)
            {
                // WMI failures surface as the message in place of the id, so the dialog still
                // opens.
                txtComputerId.Text = error.Message;
            }
            txtActivationCode.Text = m_Activation.ActivationCode;
            UpdateActivationStatus();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtComputerId.Text);
        }

        private void txtActivationCode_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            txtActivationCode.Text = Clipboard.GetText();
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            Utilities.OpenWebPage(m_PurchaseUrl);
        }

        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                System.Threading.Thread.Sleep(2500);
                Activation.Deactivate();
            }
            Close();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor(this))
                {
                    System.Threading.Thread.Sleep(2500);
                    m_Activation.Activate(txtActivationCode.Text.Trim());
                    // Setting DialogResult closes the modal dialog, so the status is only
                    // refreshed on failure.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception error)
            {
                UpdateActivationStatus();
                txtActivationCode.Focus();
                MessageBox.Show(error.Message, this.Text);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UpdateActivationStatus()
        {
            btnActivate.Enabled = !IsActivated;
            // The chained assignment makes the code box read-only exactly when Deactivate is
            // enabled.
            btnDeactivate.Enabled = txtActivationCode.ReadOnly = IsActivated;
            // Enter triggers whichever action is currently available.
            AcceptButton = IsActivated ? btnDeactivate : (IButtonControl)btnActivate;
            String text;
            switch (m_Activation.GetStatus())
            {
                case Activation.Status.Production:
                    text = "Activated";
                    break;
                case Activation.Status.Expired:
                    text = "Trial mode (Expired)";
                    break;
                case Activation.Status.Expiring:
                    text = "Trial mode (" + m_Activation.ExpirationDate.ToShortDateString() + ")";
                    break;
                // Demo lands here and shows as Unlicensed.
                default:
                    text = "Unlicensed";
                    break;
            }
            txtStatus.Text = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the controls and wires their handlers; the initial AcceptButton is
        /// replaced by UpdateActivationStatus once the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelComputerId = new Label();
            this.txtComputerId = new TextBox();
            this.labelActivationCode = new Label();
            this.txtActivationCode = new TextBox();
            this.btnCancel = new Button();
            this.btnActivate = new Button();
            this.btnDeactivate = new Button();
            this.labelStatus = new Label();
            this.txtStatus = new Label();
            this.btnPaste = new Button();
            this.btnPurchase = new Button();
            this.btnCopy = new Button();
            this.SuspendLayout();
            // 
            // labelComputerId
            // 
            this.labelComputerId.AutoSize = true;
            this.labelComputerId.Location = new Point(13, 13);
            this.labelComputerId.Name = "labelComputerId";
            this.labelComputerId.Size = new Size(67, 13);
            this.labelComputerId.TabIndex = 9;
            this.labelComputerId.Text = "Computer Id:";
            // 
            // txtComputerId
            // 
            this.txtComputerId.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtComputerId.Location = new Point(104, 10);
            this.txtComputerId.Name = "txtComputerId";
            this.txtComputerId.ReadOnly = true;
            this.txtComputerId.Size = new Size(335, 20);
            this.txtComputerId.TabIndex = 10;
            this.txtComputerId.TabStop = false;
            // 
            // labelActivationCode
            // 
            this.labelActivationCode.AutoSize = true;
            this.labelActivationCode.Location = new Point(13, 39);
            this.labelActivationCode.Name = "labelActivationCode";
            this.labelActivationCode.Size = new Size(85, 13);
            this.labelActivationCode.TabIndex = 0;
            this.labelActivationCode.Text = "&Activation Code:";
            // 
            // txtActivationCode
            // 
            this.txtActivationCode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtActivationCode.Location = new Point(104, 36);
            this.txtActivationCode.Name = "txtActivationCode";
            this.txtActivationCode.Size = new Size(335, 20);
            this.txtActivationCode.TabIndex = 1;
            this.txtActivationCode.TextChanged += new EventHandler(this.txtActivationCode_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(446, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnActivate.Location = new Point(365, 84);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(75, 23);
            this.btnActivate.TabIndex = 7;
            this.btnActivate.Text = "Acti&vate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            // 
            // btnDeactivate
            // 
            this.btnDeactivate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDeactivate.Location = new Point(284, 84);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new Size(75, 23);
            this.btnDeactivate.TabIndex = 6;
            this.btnDeactivate.Text = "&Deactivate";
            this.btnDeactivate.UseVisualStyleBackColor = true;
            this.btnDeactivate.Click += new EventHandler(this.btnDeactivate_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new Point(13, 65);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(40, 13);
            this.labelStatus.TabIndex = 3;
            this.labelStatus.Text = "Status:";
            // 
            // txtStatus
            // 
            this.txtStatus.AutoSize = true;
            this.txtStatus.Location = new Point(101, 65);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new Size(95, 13);
            this.txtStatus.TabIndex = 4;
            this.txtStatus.Text = "license status here";
            // 
            // btnPaste
            // 
            this.btnPaste.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPaste.Location = new Point(446, 35);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new Size(75, 23);
            this.btnPaste.TabIndex = 2;
            this.btnPaste.Text = "&Paste";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new EventHandler(this.btnPaste_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPurchase.Location = new Point(203, 84);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new Size(75, 23);
            this.btnPurchase.TabIndex = 5;
            this.btnPurchase.Text = "P&urchase...";
            this.btnPurchase.UseVisualStyleBackColor = true;
            this.btnPurchase.Click += new EventHandler(this.btnPurchase_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new Point(446, 9);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(75, 23);
            this.btnCopy.TabIndex = 11;
            this.btnCopy.Text = "&Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            // 
            // ActivationDialog
            // 
            this.AcceptButton = this.btnActivate;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(533, 117);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.btnDeactivate);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtActivationCode);
            this.Controls.Add(this.labelActivationCode);
            this.Controls.Add(this.txtComputerId);
            this.Controls.Add(this.labelComputerId);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Bar Code Generator License";
            this.Load += new EventHandler(this.ActivationDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
