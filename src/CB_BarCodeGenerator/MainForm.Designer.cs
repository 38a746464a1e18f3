namespace CB_BarCodeGenerator {
	using System.Diagnostics.CodeAnalysis;
	using System.Windows.Forms;
	using GALRANIA.Common;

	partial class MainForm {
		///<summary>
		///Required designer variable.
		///</summary>
		[SuppressMessage("Microsoft.Reliability", "CA2000", Justification = "Fields are disposed elsewhere.")]
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer Generated Code

		[SuppressMessage("Microsoft.Performance", "CA1805",
			Justification = "Defaults are assigned when Designer code is generated.")]
		private GroupBox gpBarCodeContent;
		private Button btnPrint;
		private Button btnClose;
		private Label labelFolder;
		private TextBox txtFolder;
		private Button btnBrowse;
		private Label labelDuplicates;
		private Label labelSheets;
		private ImmediateNumericUpDown numericDuplicates;
		private ImmediateNumericUpDown numericFolderFileSheets;
		private Label labelPrefix;
		private TextBox txtPrefix;
		private Label labelFixedValue;
		private Label labelRangeTo;
		private TextBox txtRangeTo;
		private Label labelRangeFrom;
		private TextBox txtRangeFrom;
		private FolderBrowserDialog folderBrowser;
		private ComboBox lstPrinterNames;
		private Label labelPrinter;
		private RadioButton radioFixedValue;
		private RadioButton radioFolderFile;
		private Button btnEditFixedValues;
		private Label labelFixedValuesSheets;
		private ImmediateNumericUpDown numericFixedValueSheets;
		private Button btnLicense;
		private Button btnEditLayout;
		private ComboBox lstSheetLayouts;
		private Label labelSheetLayout;
		private ComboBox lstFixedValues;
		private Panel panelFolderFileName;
		private Panel panelFixedValues;
		private ToolTip toolTip;
		private Panel panelQuantity;
		private RadioButton radioRange;
		private Panel panelRange;
		private Label labelValue;
		private Panel panelSingle;
		private TextBox txtSingleValue;
		private RadioButton radioBottomRight;
		private RadioButton radioTopRight;
		private RadioButton radioBottomCenter;
		private RadioButton radioTopCenter;
		private RadioButton radioBottomLeft;
		private RadioButton radioTopLeft;
		private RadioButton radioSingle;
		private Label labelLocation;
		private Panel panelLocation;
		private Button btnSave;
		private CheckBox checkPrintText;
		private GroupBox grpText;
		private Button btnPreview;
		private CheckBox checkPrintProfileName;
		private Button btnNew;
		private ComboBox lstProfileNames;
		private Label labelProfile;
		private Label labelPredefinedCustom;
		private Button btnReset;
		private Button btnDelete;
		private Button btnRename;
		private Button btnHelp;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "Auto-generated code.")]
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.gpBarCodeContent = new System.Windows.Forms.GroupBox();
			this.radioFixedValue = new System.Windows.Forms.RadioButton();
			this.radioFolderFile = new System.Windows.Forms.RadioButton();
			this.panelFixedValues = new System.Windows.Forms.Panel();
			this.lstFixedValues = new System.Windows.Forms.ComboBox();
			this.labelFixedValue = new System.Windows.Forms.Label();
			this.numericFixedValueSheets = new GALRANIA.Common.ImmediateNumericUpDown();
			this.btnEditFixedValues = new System.Windows.Forms.Button();
			this.labelFixedValuesSheets = new System.Windows.Forms.Label();
			this.panelFolderFileName = new System.Windows.Forms.Panel();
			this.labelFolder = new System.Windows.Forms.Label();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.txtPrefix = new System.Windows.Forms.TextBox();
			this.labelPrefix = new System.Windows.Forms.Label();
			this.panelQuantity = new System.Windows.Forms.Panel();
			this.panelRange = new System.Windows.Forms.Panel();
			this.txtRangeFrom = new System.Windows.Forms.TextBox();
			this.labelRangeTo = new System.Windows.Forms.Label();
			this.labelRangeFrom = new System.Windows.Forms.Label();
			this.txtRangeTo = new System.Windows.Forms.TextBox();
			this.labelSheets = new System.Windows.Forms.Label();
			this.numericFolderFileSheets = new GALRANIA.Common.ImmediateNumericUpDown();
			this.labelDuplicates = new System.Windows.Forms.Label();
			this.numericDuplicates = new GALRANIA.Common.ImmediateNumericUpDown();
			this.radioRange = new System.Windows.Forms.RadioButton();
			this.radioSingle = new System.Windows.Forms.RadioButton();
			this.panelSingle = new System.Windows.Forms.Panel();
			this.panelLocation = new System.Windows.Forms.Panel();
			this.radioTopLeft = new System.Windows.Forms.RadioButton();
			this.radioBottomRight = new System.Windows.Forms.RadioButton();
			this.radioTopRight = new System.Windows.Forms.RadioButton();
			this.radioBottomCenter = new System.Windows.Forms.RadioButton();
			this.radioTopCenter = new System.Windows.Forms.RadioButton();
			this.radioBottomLeft = new System.Windows.Forms.RadioButton();
			this.labelLocation = new System.Windows.Forms.Label();
			this.txtSingleValue = new System.Windows.Forms.TextBox();
			this.labelValue = new System.Windows.Forms.Label();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lstSheetLayouts = new System.Windows.Forms.ComboBox();
			this.labelSheetLayout = new System.Windows.Forms.Label();
			this.btnEditLayout = new System.Windows.Forms.Button();
			this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
			this.lstPrinterNames = new System.Windows.Forms.ComboBox();
			this.labelPrinter = new System.Windows.Forms.Label();
			this.btnLicense = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip();
			this.btnSave = new System.Windows.Forms.Button();
			this.checkPrintText = new System.Windows.Forms.CheckBox();
			this.grpText = new System.Windows.Forms.GroupBox();
			this.btnPreview = new System.Windows.Forms.Button();
			this.checkPrintProfileName = new System.Windows.Forms.CheckBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.lstProfileNames = new System.Windows.Forms.ComboBox();
			this.labelProfile = new System.Windows.Forms.Label();
			this.labelPredefinedCustom = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnRename = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.gpBarCodeContent.SuspendLayout();
			this.panelFixedValues.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericFixedValueSheets)).BeginInit();
			this.panelFolderFileName.SuspendLayout();
			this.panelQuantity.SuspendLayout();
			this.panelRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericFolderFileSheets)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDuplicates)).BeginInit();
			this.panelSingle.SuspendLayout();
			this.panelLocation.SuspendLayout();
			this.grpText.SuspendLayout();
			this.SuspendLayout();
			//
			// gpBarCodeContent
			//
			this.gpBarCodeContent.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.gpBarCodeContent.Controls.Add(this.radioFixedValue);
			this.gpBarCodeContent.Controls.Add(this.radioFolderFile);
			this.gpBarCodeContent.Controls.Add(this.panelFixedValues);
			this.gpBarCodeContent.Controls.Add(this.panelFolderFileName);
			this.gpBarCodeContent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gpBarCodeContent.Location = new System.Drawing.Point(12, 70);
			this.gpBarCodeContent.Name = "gpBarCodeContent";
			this.gpBarCodeContent.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.gpBarCodeContent.Size = new System.Drawing.Size(510, 291);
			this.gpBarCodeContent.TabIndex = 6;
			this.gpBarCodeContent.TabStop = false;
			this.gpBarCodeContent.Text = "Bar code content";
			//
			// radioFixedValue
			//
			this.radioFixedValue.AutoSize = true;
			this.radioFixedValue.Location = new System.Drawing.Point(9, 209);
			this.radioFixedValue.Name = "radioFixedValue";
			this.radioFixedValue.Size = new System.Drawing.Size(79, 17);
			this.radioFixedValue.TabIndex = 1;
			this.radioFixedValue.Text = "Fixed &value";
			this.radioFixedValue.UseVisualStyleBackColor = true;
			this.radioFixedValue.CheckedChanged += new System.EventHandler(this.radioFixedValue_CheckedChanged);
			//
			// radioFolderFile
			//
			this.radioFolderFile.AutoSize = true;
			this.radioFolderFile.Location = new System.Drawing.Point(9, 22);
			this.radioFolderFile.Name = "radioFolderFile";
			this.radioFolderFile.Size = new System.Drawing.Size(108, 17);
			this.radioFolderFile.TabIndex = 0;
			this.radioFolderFile.Tag = "";
			this.radioFolderFile.Text = "&Folder && file name";
			this.radioFolderFile.UseVisualStyleBackColor = true;
			this.radioFolderFile.CheckedChanged += new System.EventHandler(this.radioFolderFile_CheckedChanged);
			//
			// panelFixedValues
			//
			this.panelFixedValues.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.panelFixedValues.Controls.Add(this.lstFixedValues);
			this.panelFixedValues.Controls.Add(this.labelFixedValue);
			this.panelFixedValues.Controls.Add(this.numericFixedValueSheets);
			this.panelFixedValues.Controls.Add(this.btnEditFixedValues);
			this.panelFixedValues.Controls.Add(this.labelFixedValuesSheets);
			this.panelFixedValues.Location = new System.Drawing.Point(6, 225);
			this.panelFixedValues.Name = "panelFixedValues";
			this.panelFixedValues.Size = new System.Drawing.Size(499, 63);
			this.panelFixedValues.TabIndex = 1;
			//
			// lstFixedValues
			//
			this.lstFixedValues.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.lstFixedValues.Items.AddRange(new object[] {
			" OTH",
			" STA",
			" BNK"});
			this.lstFixedValues.Location = new System.Drawing.Point(70, 7);
			this.lstFixedValues.Name = "lstFixedValues";
			this.lstFixedValues.Size = new System.Drawing.Size(343, 21);
			this.lstFixedValues.TabIndex = 1;
			this.lstFixedValues.Text = "Sample";
			this.lstFixedValues.SelectedIndexChanged += new System.EventHandler(this.lstFixedValues_SelectedIndexChanged);
			this.lstFixedValues.TextChanged += new System.EventHandler(this.lstFixedValues_TextChanged);
			this.lstFixedValues.Resize += new System.EventHandler(combo_Resize);
			//
			// labelFixedValue
			//
			this.labelFixedValue.AutoSize = true;
			this.labelFixedValue.Location = new System.Drawing.Point(31, 10);
			this.labelFixedValue.Name = "labelFixedValue";
			this.labelFixedValue.Size = new System.Drawing.Size(37, 13);
			this.labelFixedValue.TabIndex = 0;
			this.labelFixedValue.Text = "&Value:";
			//
			// numericFixedValueSheets
			//
			this.numericFixedValueSheets.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.numericFixedValueSheets.Location = new System.Drawing.Point(422, 35);
			this.numericFixedValueSheets.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numericFixedValueSheets.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericFixedValueSheets.Name = "numericFixedValueSheets";
			this.numericFixedValueSheets.Size = new System.Drawing.Size(72, 20);
			this.numericFixedValueSheets.TabIndex = 4;
			this.numericFixedValueSheets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericFixedValueSheets.Value = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.numericFixedValueSheets.ValueChanged += new System.EventHandler(this.numericFixedValueSheets_ValueChanged);
			//
			// btnEditFixedValues
			//
			this.btnEditFixedValues.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.btnEditFixedValues.Location = new System.Drawing.Point(421, 6);
			this.btnEditFixedValues.Name = "btnEditFixedValues";
			this.btnEditFixedValues.Size = new System.Drawing.Size(74, 23);
			this.btnEditFixedValues.TabIndex = 2;
			this.btnEditFixedValues.Text = "&Edit...";
			this.btnEditFixedValues.UseVisualStyleBackColor = true;
			this.btnEditFixedValues.Click += new System.EventHandler(this.btnEditFixedValues_Click);
			//
			// labelFixedValuesSheets
			//
			this.labelFixedValuesSheets.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.labelFixedValuesSheets.AutoSize = true;
			this.labelFixedValuesSheets.Location = new System.Drawing.Point(352, 38);
			this.labelFixedValuesSheets.Name = "labelFixedValuesSheets";
			this.labelFixedValuesSheets.Size = new System.Drawing.Size(43, 13);
			this.labelFixedValuesSheets.TabIndex = 3;
			this.labelFixedValuesSheets.Text = "&Sheets:";
			//
			// panelFolderFileName
			//
			this.panelFolderFileName.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.panelFolderFileName.Controls.Add(this.labelFolder);
			this.panelFolderFileName.Controls.Add(this.txtFolder);
			this.panelFolderFileName.Controls.Add(this.btnBrowse);
			this.panelFolderFileName.Controls.Add(this.txtPrefix);
			this.panelFolderFileName.Controls.Add(this.labelPrefix);
			this.panelFolderFileName.Controls.Add(this.panelQuantity);
			this.panelFolderFileName.Location = new System.Drawing.Point(6, 40);
			this.panelFolderFileName.Name = "panelFolderFileName";
			this.panelFolderFileName.Size = new System.Drawing.Size(499, 173);
			this.panelFolderFileName.TabIndex = 0;
			//
			// labelFolder
			//
			this.labelFolder.AutoSize = true;
			this.labelFolder.Location = new System.Drawing.Point(31, 8);
			this.labelFolder.Name = "labelFolder";
			this.labelFolder.Size = new System.Drawing.Size(39, 13);
			this.labelFolder.TabIndex = 0;
			this.labelFolder.Text = "&Folder:";
			//
			// txtFolder
			//
			this.txtFolder.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.txtFolder.Location = new System.Drawing.Point(76, 5);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.Size = new System.Drawing.Size(337, 20);
			this.txtFolder.TabIndex = 1;
			this.txtFolder.Text = "\\\\files.example\\Sample Company\\Labels";
			this.txtFolder.TextChanged += new System.EventHandler(this.txtFolder_TextChanged);
			//
			// btnBrowse
			//
			this.btnBrowse.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.btnBrowse.Location = new System.Drawing.Point(421, 4);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(74, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "&Browse...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			//
			// txtPrefix
			//
			this.txtPrefix.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.txtPrefix.Location = new System.Drawing.Point(76, 33);
			this.txtPrefix.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.txtPrefix.Name = "txtPrefix";
			this.txtPrefix.Size = new System.Drawing.Size(141, 20);
			this.txtPrefix.TabIndex = 4;
			this.txtPrefix.Text = "J13-";
			this.txtPrefix.TextChanged += new System.EventHandler(this.txtPrefix_TextChanged);
			//
			// labelPrefix
			//
			this.labelPrefix.AutoSize = true;
			this.labelPrefix.Location = new System.Drawing.Point(31, 36);
			this.labelPrefix.Name = "labelPrefix";
			this.labelPrefix.Size = new System.Drawing.Size(36, 13);
			this.labelPrefix.TabIndex = 3;
			this.labelPrefix.Text = "Prefi&x:";
			//
			// panelQuantity
			//
			this.panelQuantity.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.panelQuantity.Controls.Add(this.panelRange);
			this.panelQuantity.Controls.Add(this.radioRange);
			this.panelQuantity.Controls.Add(this.radioSingle);
			this.panelQuantity.Controls.Add(this.panelSingle);
			this.panelQuantity.Location = new System.Drawing.Point(23, 59);
			this.panelQuantity.Name = "panelQuantity";
			this.panelQuantity.Size = new System.Drawing.Size(472, 125);
			this.panelQuantity.TabIndex = 5;
			//
			// panelRange
			//
			this.panelRange.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.panelRange.BackColor = System.Drawing.Color.Transparent;
			this.panelRange.Controls.Add(this.txtRangeFrom);
			this.panelRange.Controls.Add(this.labelRangeTo);
			this.panelRange.Controls.Add(this.labelRangeFrom);
			this.panelRange.Controls.Add(this.txtRangeTo);
			this.panelRange.Controls.Add(this.labelSheets);
			this.panelRange.Controls.Add(this.numericFolderFileSheets);
			this.panelRange.Controls.Add(this.labelDuplicates);
			this.panelRange.Controls.Add(this.numericDuplicates);
			this.panelRange.Location = new System.Drawing.Point(70, 5);
			this.panelRange.Name = "panelRange";
			this.panelRange.Size = new System.Drawing.Size(402, 52);
			this.panelRange.TabIndex = 2;
			//
			// txtRangeFrom
			//
			this.txtRangeFrom.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.txtRangeFrom.Location = new System.Drawing.Point(52, 2);
			this.txtRangeFrom.MaxLength = 10;
			this.txtRangeFrom.Name = "txtRangeFrom";
			this.txtRangeFrom.Size = new System.Drawing.Size(72, 20);
			this.txtRangeFrom.TabIndex = 1;
			this.txtRangeFrom.Text = "0001";
			this.txtRangeFrom.TextAlign = HorizontalAlignment.Right;
			this.txtRangeFrom.TextChanged += new System.EventHandler(this.txtRangeFrom_TextChanged);
			this.txtRangeFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeric_KeyPress);
			//
			// labelRangeTo
			//
			this.labelRangeTo.AutoSize = true;
			this.labelRangeTo.Location = new System.Drawing.Point(6, 32);
			this.labelRangeTo.Name = "labelRangeTo";
			this.labelRangeTo.Size = new System.Drawing.Size(23, 13);
			this.labelRangeTo.TabIndex = 4;
			this.labelRangeTo.Text = "To:";
			//
			// labelRangeFrom
			//
			this.labelRangeFrom.AutoSize = true;
			this.labelRangeFrom.Location = new System.Drawing.Point(6, 5);
			this.labelRangeFrom.Name = "labelRangeFrom";
			this.labelRangeFrom.Size = new System.Drawing.Size(30, 13);
			this.labelRangeFrom.TabIndex = 0;
			this.labelRangeFrom.Text = "Fro&m";
			//
			// txtRangeTo
			//
			this.txtRangeTo.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.txtRangeTo.Location = new System.Drawing.Point(52, 29);
			this.txtRangeTo.MaxLength = 11;
			this.txtRangeTo.Name = "txtRangeTo";
			this.txtRangeTo.ReadOnly = true;
			this.txtRangeTo.Size = new System.Drawing.Size(72, 20);
			this.txtRangeTo.TabIndex = 5;
			this.txtRangeTo.TabStop = false;
			this.txtRangeTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// labelSheets
			//
			this.labelSheets.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.labelSheets.AutoSize = true;
			this.labelSheets.Location = new System.Drawing.Point(259, 6);
			this.labelSheets.Name = "labelSheets";
			this.labelSheets.Size = new System.Drawing.Size(43, 13);
			this.labelSheets.TabIndex = 2;
			this.labelSheets.Text = "&Sheets:";
			//
			// numericFolderFileSheets
			//
			this.numericFolderFileSheets.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.numericFolderFileSheets.Location = new System.Drawing.Point(329, 3);
			this.numericFolderFileSheets.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numericFolderFileSheets.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericFolderFileSheets.Name = "numericFolderFileSheets";
			this.numericFolderFileSheets.Size = new System.Drawing.Size(72, 20);
			this.numericFolderFileSheets.TabIndex = 3;
			this.numericFolderFileSheets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericFolderFileSheets.Value = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.numericFolderFileSheets.ValueChanged += new System.EventHandler(this.numericFolderFileSheets_ValueChanged);
			//
			// labelDuplicates
			//
			this.labelDuplicates.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.labelDuplicates.AutoSize = true;
			this.labelDuplicates.Location = new System.Drawing.Point(259, 33);
			this.labelDuplicates.Name = "labelDuplicates";
			this.labelDuplicates.Size = new System.Drawing.Size(60, 13);
			this.labelDuplicates.TabIndex = 6;
			this.labelDuplicates.Text = "Duplicat&es:";
			//
			// numericDuplicates
			//
			this.numericDuplicates.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.numericDuplicates.Location = new System.Drawing.Point(329, 30);
			this.numericDuplicates.Maximum = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.numericDuplicates.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericDuplicates.Name = "numericDuplicates";
			this.numericDuplicates.Size = new System.Drawing.Size(72, 20);
			this.numericDuplicates.TabIndex = 7;
			this.numericDuplicates.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericDuplicates.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.numericDuplicates.ValueChanged += new System.EventHandler(this.numericDuplicates_ValueChanged);
			//
			// radioRange
			//
			this.radioRange.AutoSize = true;
			this.radioRange.Location = new System.Drawing.Point(11, 19);
			this.radioRange.Name = "radioRange";
			this.radioRange.Size = new System.Drawing.Size(60, 17);
			this.radioRange.TabIndex = 0;
			this.radioRange.TabStop = true;
			this.radioRange.Text = "R&ange:";
			this.radioRange.UseVisualStyleBackColor = true;
			this.radioRange.CheckedChanged += new System.EventHandler(this.radioRange_CheckedChanged);
			//
			// radioSingle
			//
			this.radioSingle.AutoSize = true;
			this.radioSingle.Location = new System.Drawing.Point(11, 76);
			this.radioSingle.Name = "radioSingle";
			this.radioSingle.Size = new System.Drawing.Size(57, 17);
			this.radioSingle.TabIndex = 1;
			this.radioSingle.TabStop = true;
			this.radioSingle.Text = "S&ingle:";
			this.radioSingle.UseVisualStyleBackColor = true;
			this.radioSingle.CheckedChanged += new System.EventHandler(this.radioSingle_CheckedChanged);
			this.radioSingle.EnabledChanged += new System.EventHandler(this.radioSingle_EnabledChanged);
			//
			// panelSingle
			//
			this.panelSingle.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.panelSingle.Controls.Add(this.panelLocation);
			this.panelSingle.Controls.Add(this.labelLocation);
			this.panelSingle.Controls.Add(this.txtSingleValue);
			this.panelSingle.Controls.Add(this.labelValue);
			this.panelSingle.Location = new System.Drawing.Point(70, 64);
			this.panelSingle.Name = "panelSingle";
			this.panelSingle.Size = new System.Drawing.Size(402, 47);
			this.panelSingle.TabIndex = 3;
			//
			// panelLocation
			//
			this.panelLocation.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.panelLocation.Controls.Add(this.radioTopLeft);
			this.panelLocation.Controls.Add(this.radioBottomRight);
			this.panelLocation.Controls.Add(this.radioTopRight);
			this.panelLocation.Controls.Add(this.radioBottomCenter);
			this.panelLocation.Controls.Add(this.radioTopCenter);
			this.panelLocation.Controls.Add(this.radioBottomLeft);
			this.panelLocation.Location = new System.Drawing.Point(264, 1);
			this.panelLocation.Name = "panelLocation";
			this.panelLocation.Size = new System.Drawing.Size(137, 45);
			this.panelLocation.TabIndex = 3;
			this.panelLocation.TabStop = true;
			this.panelLocation.Leave += new System.EventHandler(this.panelLocation_Leave);
			//
			// radioTopLeft
			//
			this.radioTopLeft.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.radioTopLeft.AutoSize = true;
			this.radioTopLeft.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioTopLeft.Location = new System.Drawing.Point(8, 3);
			this.radioTopLeft.Name = "radioTopLeft";
			this.radioTopLeft.Size = new System.Drawing.Size(35, 17);
			this.radioTopLeft.TabIndex = 0;
			this.radioTopLeft.TabStop = true;
			this.radioTopLeft.Text = "↖";
			this.radioTopLeft.UseVisualStyleBackColor = true;
			this.radioTopLeft.CheckedChanged += new System.EventHandler(this.radioLocation_CheckedChanged);
			//
			// radioBottomRight
			//
			this.radioBottomRight.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.radioBottomRight.AutoSize = true;
			this.radioBottomRight.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioBottomRight.Location = new System.Drawing.Point(98, 23);
			this.radioBottomRight.Name = "radioBottomRight";
			this.radioBottomRight.Size = new System.Drawing.Size(35, 17);
			this.radioBottomRight.TabIndex = 5;
			this.radioBottomRight.TabStop = true;
			this.radioBottomRight.Text = "↘";
			this.radioBottomRight.UseVisualStyleBackColor = true;
			this.radioBottomRight.CheckedChanged += new System.EventHandler(this.radioLocation_CheckedChanged);
			//
			// radioTopRight
			//
			this.radioTopRight.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.radioTopRight.AutoSize = true;
			this.radioTopRight.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioTopRight.Location = new System.Drawing.Point(98, 3);
			this.radioTopRight.Name = "radioTopRight";
			this.radioTopRight.Size = new System.Drawing.Size(35, 17);
			this.radioTopRight.TabIndex = 2;
			this.radioTopRight.TabStop = true;
			this.radioTopRight.Text = "↗";
			this.radioTopRight.UseVisualStyleBackColor = true;
			this.radioTopRight.CheckedChanged += new System.EventHandler(this.radioLocation_CheckedChanged);
			//
			// radioBottomCenter
			//
			this.radioBottomCenter.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.radioBottomCenter.AutoSize = true;
			this.radioBottomCenter.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioBottomCenter.Location = new System.Drawing.Point(53, 23);
			this.radioBottomCenter.Name = "radioBottomCenter";
			this.radioBottomCenter.Size = new System.Drawing.Size(35, 17);
			this.radioBottomCenter.TabIndex = 4;
			this.radioBottomCenter.TabStop = true;
			this.radioBottomCenter.Text = "↓";
			this.radioBottomCenter.UseVisualStyleBackColor = true;
			this.radioBottomCenter.CheckedChanged += new System.EventHandler(this.radioLocation_CheckedChanged);
			//
			// radioTopCenter
			//
			this.radioTopCenter.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.radioTopCenter.AutoSize = true;
			this.radioTopCenter.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioTopCenter.Location = new System.Drawing.Point(53, 3);
			this.radioTopCenter.Name = "radioTopCenter";
			this.radioTopCenter.Size = new System.Drawing.Size(35, 17);
			this.radioTopCenter.TabIndex = 1;
			this.radioTopCenter.TabStop = true;
			this.radioTopCenter.Tag = "&";
			this.radioTopCenter.Text = "↑";
			this.radioTopCenter.UseVisualStyleBackColor = true;
			this.radioTopCenter.CheckedChanged += new System.EventHandler(this.radioLocation_CheckedChanged);
			//
			// radioBottomLeft
			//
			this.radioBottomLeft.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.radioBottomLeft.AutoSize = true;
			this.radioBottomLeft.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioBottomLeft.Location = new System.Drawing.Point(8, 23);
			this.radioBottomLeft.Name = "radioBottomLeft";
			this.radioBottomLeft.Size = new System.Drawing.Size(35, 17);
			this.radioBottomLeft.TabIndex = 3;
			this.radioBottomLeft.TabStop = true;
			this.radioBottomLeft.Text = "↙";
			this.radioBottomLeft.UseVisualStyleBackColor = true;
			this.radioBottomLeft.CheckedChanged += new System.EventHandler(this.radioLocation_CheckedChanged);
			//
			// labelLocation
			//
			this.labelLocation.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.labelLocation.AutoSize = true;
			this.labelLocation.Location = new System.Drawing.Point(207, 14);
			this.labelLocation.Name = "labelLocation";
			this.labelLocation.Size = new System.Drawing.Size(51, 13);
			this.labelLocation.TabIndex = 2;
			this.labelLocation.Text = "Lo&cation:";
			//
			// txtSingleValue
			//
			this.txtSingleValue.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.txtSingleValue.Location = new System.Drawing.Point(52, 11);
			this.txtSingleValue.MaxLength = 11;
			this.txtSingleValue.Name = "txtSingleValue";
			this.txtSingleValue.Size = new System.Drawing.Size(72, 20);
			this.txtSingleValue.TabIndex = 1;
			this.txtSingleValue.Text = "0001";
			this.txtSingleValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSingleValue.TextChanged += new System.EventHandler(this.txtSingleValue_TextChanged);
			this.txtSingleValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeric_KeyPress);
			//
			// labelValue
			//
			this.labelValue.AutoSize = true;
			this.labelValue.Location = new System.Drawing.Point(6, 14);
			this.labelValue.Name = "labelValue";
			this.labelValue.Size = new System.Drawing.Size(37, 13);
			this.labelValue.TabIndex = 0;
			this.labelValue.Text = "&Value:";
			//
			// btnPrint
			//
			this.btnPrint.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnPrint.Location = new System.Drawing.Point(277, 518);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(74, 23);
			this.btnPrint.TabIndex = 18;
			this.btnPrint.Text = "&Print";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			//
			// btnClose
			//
			this.btnClose.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(439, 518);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(74, 23);
			this.btnClose.TabIndex = 20;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			//
			// lstSheetLayouts
			//
			this.lstSheetLayouts.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.lstSheetLayouts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lstSheetLayouts.FormattingEnabled = true;
			this.lstSheetLayouts.Items.AddRange(new object[] {
			"Avery L7651 labels or equivalent"});
			this.lstSheetLayouts.Location = new System.Drawing.Point(88, 428);
			this.lstSheetLayouts.Name = "lstSheetLayouts";
			this.lstSheetLayouts.Size = new System.Drawing.Size(343, 21);
			this.lstSheetLayouts.TabIndex = 9;
			this.lstSheetLayouts.SelectionChangeCommitted += new System.EventHandler(this.lstSheetLayouts_SelectionChangeCommitted);
			//
			// labelSheetLayout
			//
			this.labelSheetLayout.AutoSize = true;
			this.labelSheetLayout.Location = new System.Drawing.Point(38, 432);
			this.labelSheetLayout.Name = "labelSheetLayout";
			this.labelSheetLayout.Size = new System.Drawing.Size(42, 13);
			this.labelSheetLayout.TabIndex = 8;
			this.labelSheetLayout.Text = "&Layout:";
			//
			// btnEditLayout
			//
			this.btnEditLayout.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.btnEditLayout.Location = new System.Drawing.Point(439, 427);
			this.btnEditLayout.Name = "btnEditLayout";
			this.btnEditLayout.Size = new System.Drawing.Size(74, 23);
			this.btnEditLayout.TabIndex = 10;
			this.btnEditLayout.Text = "&Edit...";
			this.btnEditLayout.UseVisualStyleBackColor = true;
			this.btnEditLayout.Click += new System.EventHandler(this.btnEditLayout_Click);
			//
			// lstPrinterNames
			//
			this.lstPrinterNames.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.lstPrinterNames.BackColor = System.Drawing.SystemColors.Menu;
			this.lstPrinterNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lstPrinterNames.FormattingEnabled = true;
			this.lstPrinterNames.Location = new System.Drawing.Point(88, 456);
			this.lstPrinterNames.Name = "lstPrinterNames";
			this.lstPrinterNames.Size = new System.Drawing.Size(343, 21);
			this.lstPrinterNames.TabIndex = 12;
			this.lstPrinterNames.SelectedIndexChanged += new System.EventHandler(this.lstPrinterNames_SelectedIndexChanged);
			//
			// labelPrinter
			//
			this.labelPrinter.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.labelPrinter.AutoSize = true;
			this.labelPrinter.Location = new System.Drawing.Point(38, 460);
			this.labelPrinter.Name = "labelPrinter";
			this.labelPrinter.Size = new System.Drawing.Size(40, 13);
			this.labelPrinter.TabIndex = 11;
			this.labelPrinter.Text = "Prin&ter:";
			//
			// btnLicense
			//
			this.btnLicense.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnLicense.Location = new System.Drawing.Point(115, 518);
			this.btnLicense.Name = "btnLicense";
			this.btnLicense.Size = new System.Drawing.Size(74, 23);
			this.btnLicense.TabIndex = 16;
			this.btnLicense.Text = "Licen&se...";
			this.btnLicense.UseVisualStyleBackColor = true;
			this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
			//
			// toolTip
			//
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 100;
			this.toolTip.ReshowDelay = 100;
			//
			// btnSave
			//
			this.btnSave.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnSave.Location = new System.Drawing.Point(358, 518);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 23);
			this.btnSave.TabIndex = 19;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			//
			// checkPrintText
			//
			this.checkPrintText.AutoSize = true;
			this.checkPrintText.Checked = true;
			this.checkPrintText.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkPrintText.Location = new System.Drawing.Point(9, 22);
			this.checkPrintText.Name = "checkPrintText";
			this.checkPrintText.Size = new System.Drawing.Size(119, 17);
			this.checkPrintText.TabIndex = 0;
			this.checkPrintText.Text = "Print &under barcode";
			this.checkPrintText.UseVisualStyleBackColor = true;
			this.checkPrintText.CheckedChanged += new System.EventHandler(this.checkPrintText_CheckedChanged);
			//
			// grpText
			//
			this.grpText.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.grpText.Controls.Add(this.checkPrintText);
			this.grpText.Location = new System.Drawing.Point(12, 367);
			this.grpText.Name = "grpText";
			this.grpText.Size = new System.Drawing.Size(510, 49);
			this.grpText.TabIndex = 7;
			this.grpText.TabStop = false;
			this.grpText.Text = "Label Text";
			//
			// btnPreview
			//
			this.btnPreview.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnPreview.Location = new System.Drawing.Point(196, 518);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(74, 23);
			this.btnPreview.TabIndex = 17;
			this.btnPreview.Text = "Previe&w...";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			//
			// checkPrintProfileName
			//
			this.checkPrintProfileName.AutoSize = true;
			this.checkPrintProfileName.Checked = true;
			this.checkPrintProfileName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkPrintProfileName.Location = new System.Drawing.Point(61, 43);
			this.checkPrintProfileName.Name = "checkPrintProfileName";
			this.checkPrintProfileName.Size = new System.Drawing.Size(137, 17);
			this.checkPrintProfileName.TabIndex = 3;
			this.checkPrintProfileName.Text = "Print profile na&me at top";
			this.checkPrintProfileName.UseVisualStyleBackColor = true;
			this.checkPrintProfileName.CheckedChanged += new System.EventHandler(this.checkPrintProfileName_CheckedChanged);
			//
			// btnNew
			//
			this.btnNew.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.btnNew.Location = new System.Drawing.Point(439, 11);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(74, 23);
			this.btnNew.TabIndex = 2;
			this.btnNew.Text = "&New...";
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			//
			// lstProfileNames
			//
			this.lstProfileNames.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.lstProfileNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lstProfileNames.Location = new System.Drawing.Point(63, 12);
			this.lstProfileNames.Name = "lstProfileNames";
			this.lstProfileNames.Size = new System.Drawing.Size(368, 21);
			this.lstProfileNames.TabIndex = 1;
			this.lstProfileNames.SelectionChangeCommitted += new System.EventHandler(this.lstProfileNames_SelectionChangeCommitted);
			//
			// labelProfile
			//
			this.labelProfile.AutoSize = true;
			this.labelProfile.Location = new System.Drawing.Point(18, 15);
			this.labelProfile.Name = "labelProfile";
			this.labelProfile.Size = new System.Drawing.Size(39, 13);
			this.labelProfile.TabIndex = 0;
			this.labelProfile.Text = "Pr&ofile:";
			//
			// labelPredefinedCustom
			//
			this.labelPredefinedCustom.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.labelPredefinedCustom.Location = new System.Drawing.Point(355, 44);
			this.labelPredefinedCustom.Name = "labelPredefinedCustom";
			this.labelPredefinedCustom.Size = new System.Drawing.Size(75, 13);
			this.labelPredefinedCustom.TabIndex = 4;
			this.labelPredefinedCustom.Text = "(Predefined)";
			this.labelPredefinedCustom.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// btnReset
			//
			this.btnReset.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.btnReset.Location = new System.Drawing.Point(439, 485);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(74, 23);
			this.btnReset.TabIndex = 14;
			this.btnReset.Text = "&Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			//
			// btnDelete
			//
			this.btnDelete.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.btnDelete.Location = new System.Drawing.Point(357, 485);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 13;
			this.btnDelete.Text = "&Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			//
			// btnRename
			//
			this.btnRename.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.btnRename.Location = new System.Drawing.Point(439, 39);
			this.btnRename.Name = "btnRename";
			this.btnRename.Size = new System.Drawing.Size(74, 23);
			this.btnRename.TabIndex = 5;
			this.btnRename.Text = "&Rename...";
			this.btnRename.UseVisualStyleBackColor = true;
			this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
			//
			// btnHelp
			//
			this.btnHelp.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnHelp.Location = new System.Drawing.Point(34, 518);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(74, 23);
			this.btnHelp.TabIndex = 15;
			this.btnHelp.Text = "Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			//
			// MainForm
			//
			this.AcceptButton = this.btnSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(533, 553);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnRename);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.labelPredefinedCustom);
			this.Controls.Add(this.checkPrintProfileName);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.lstProfileNames);
			this.Controls.Add(this.labelProfile);
			this.Controls.Add(this.gpBarCodeContent);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.grpText);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.lstSheetLayouts);
			this.Controls.Add(this.btnLicense);
			this.Controls.Add(this.labelSheetLayout);
			this.Controls.Add(this.btnEditLayout);
			this.Controls.Add(this.labelPrinter);
			this.Controls.Add(this.lstPrinterNames);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnPrint);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(543, 446);
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DorreNia {0} - {1}{2}";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.gpBarCodeContent.ResumeLayout(false);
			this.gpBarCodeContent.PerformLayout();
			this.panelFixedValues.ResumeLayout(false);
			this.panelFixedValues.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericFixedValueSheets)).EndInit();
			this.panelFolderFileName.ResumeLayout(false);
			this.panelFolderFileName.PerformLayout();
			this.panelQuantity.ResumeLayout(false);
			this.panelQuantity.PerformLayout();
			this.panelRange.ResumeLayout(false);
			this.panelRange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericFolderFileSheets)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDuplicates)).EndInit();
			this.panelSingle.ResumeLayout(false);
			this.panelSingle.PerformLayout();
			this.panelLocation.ResumeLayout(false);
			this.panelLocation.PerformLayout();
			this.grpText.ResumeLayout(false);
			this.grpText.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
