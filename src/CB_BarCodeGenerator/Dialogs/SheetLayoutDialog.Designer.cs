namespace CB_BarCodeGenerator.Dialogs
{
    internal partial class SheetLayoutDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTopMargin = new System.Windows.Forms.Label();
            this.labelTopMarginUnits = new System.Windows.Forms.Label();
            this.labelSideMarginUnits = new System.Windows.Forms.Label();
            this.labelSideMargin = new System.Windows.Forms.Label();
            this.labelHeightUnits = new System.Windows.Forms.Label();
            this.labelHeight = new System.Windows.Forms.Label();
            this.labelWidthUnits = new System.Windows.Forms.Label();
            this.labelWidth = new System.Windows.Forms.Label();
            this.labelVerticalSpacingUnits = new System.Windows.Forms.Label();
            this.labelVerticalSpacing = new System.Windows.Forms.Label();
            this.labelHorizontalSpacingUnits = new System.Windows.Forms.Label();
            this.labelHorizontalSpacing = new System.Windows.Forms.Label();
            this.labelNumberDown = new System.Windows.Forms.Label();
            this.labelPaperSize = new System.Windows.Forms.Label();
            this.lstPaperSizes = new System.Windows.Forms.ComboBox();
            this.labelLayoutName = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.labelNumberAcross = new System.Windows.Forms.Label();
            this.pictureLayoutDiagram = new System.Windows.Forms.PictureBox();
            this.numericRows = new GALRANIA.Common.ImmediateNumericUpDown();
            this.numericColumns = new GALRANIA.Common.ImmediateNumericUpDown();
            this.numericHorizontalSpacing = new GALRANIA.Common.ImmediateNumericUpDown();
            this.numericVerticalSpacing = new GALRANIA.Common.ImmediateNumericUpDown();
            this.numericLabelWidth = new GALRANIA.Common.ImmediateNumericUpDown();
            this.numericLabelHeight = new GALRANIA.Common.ImmediateNumericUpDown();
            this.numericSideMargin = new GALRANIA.Common.ImmediateNumericUpDown();
            this.numericTopMargin = new GALRANIA.Common.ImmediateNumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.labelPredefinedCustom = new System.Windows.Forms.Label();
            this.labelTitleFontSize = new System.Windows.Forms.Label();
            this.numericTitleFontSize = new GALRANIA.Common.ImmediateNumericUpDown();
            this.labelLabelFontSize = new System.Windows.Forms.Label();
            this.numericLabelFontSize = new GALRANIA.Common.ImmediateNumericUpDown();
            this.labelFontSizes = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.labelUnits = new System.Windows.Forms.Label();
            this.lstUnits = new System.Windows.Forms.ComboBox();
            this.lstDisplayLayouts = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnRename = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLayoutDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHorizontalSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVerticalSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLabelWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLabelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSideMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTopMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTitleFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLabelFontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTopMargin
            // 
            this.labelTopMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTopMargin.AutoSize = true;
            this.labelTopMargin.Location = new System.Drawing.Point(305, 70);
            this.labelTopMargin.Name = "labelTopMargin";
            this.labelTopMargin.Size = new System.Drawing.Size(63, 13);
            this.labelTopMargin.TabIndex = 7;
            this.labelTopMargin.Text = "&Top margin:";
            // 
            // labelTopMarginUnits
            // 
            this.labelTopMarginUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTopMarginUnits.AutoSize = true;
            this.labelTopMarginUnits.Location = new System.Drawing.Point(479, 70);
            this.labelTopMarginUnits.Name = "labelTopMarginUnits";
            this.labelTopMarginUnits.Size = new System.Drawing.Size(21, 13);
            this.labelTopMarginUnits.TabIndex = 9;
            this.labelTopMarginUnits.Text = "cm";
            // 
            // labelSideMarginUnits
            // 
            this.labelSideMarginUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSideMarginUnits.AutoSize = true;
            this.labelSideMarginUnits.Location = new System.Drawing.Point(479, 96);
            this.labelSideMarginUnits.Name = "labelSideMarginUnits";
            this.labelSideMarginUnits.Size = new System.Drawing.Size(21, 13);
            this.labelSideMarginUnits.TabIndex = 12;
            this.labelSideMarginUnits.Text = "cm";
            // 
            // labelSideMargin
            // 
            this.labelSideMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSideMargin.AutoSize = true;
            this.labelSideMargin.Location = new System.Drawing.Point(305, 96);
            this.labelSideMargin.Name = "labelSideMargin";
            this.labelSideMargin.Size = new System.Drawing.Size(65, 13);
            this.labelSideMargin.TabIndex = 10;
            this.labelSideMargin.Text = "&Side margin:";
            // 
            // labelHeightUnits
            // 
            this.labelHeightUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeightUnits.AutoSize = true;
            this.labelHeightUnits.Location = new System.Drawing.Point(479, 122);
            this.labelHeightUnits.Name = "labelHeightUnits";
            this.labelHeightUnits.Size = new System.Drawing.Size(21, 13);
            this.labelHeightUnits.TabIndex = 15;
            this.labelHeightUnits.Text = "cm";
            // 
            // labelHeight
            // 
            this.labelHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(305, 122);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(68, 13);
            this.labelHeight.TabIndex = 13;
            this.labelHeight.Text = "Label &height:";
            // 
            // labelWidthUnits
            // 
            this.labelWidthUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWidthUnits.AutoSize = true;
            this.labelWidthUnits.Location = new System.Drawing.Point(479, 148);
            this.labelWidthUnits.Name = "labelWidthUnits";
            this.labelWidthUnits.Size = new System.Drawing.Size(21, 13);
            this.labelWidthUnits.TabIndex = 18;
            this.labelWidthUnits.Text = "cm";
            // 
            // labelWidth
            // 
            this.labelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(305, 148);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(64, 13);
            this.labelWidth.TabIndex = 16;
            this.labelWidth.Text = "Label &width:";
            // 
            // labelVerticalSpacingUnits
            // 
            this.labelVerticalSpacingUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVerticalSpacingUnits.AutoSize = true;
            this.labelVerticalSpacingUnits.Location = new System.Drawing.Point(479, 174);
            this.labelVerticalSpacingUnits.Name = "labelVerticalSpacingUnits";
            this.labelVerticalSpacingUnits.Size = new System.Drawing.Size(21, 13);
            this.labelVerticalSpacingUnits.TabIndex = 21;
            this.labelVerticalSpacingUnits.Text = "cm";
            // 
            // labelVerticalSpacing
            // 
            this.labelVerticalSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVerticalSpacing.AutoSize = true;
            this.labelVerticalSpacing.Location = new System.Drawing.Point(305, 174);
            this.labelVerticalSpacing.Name = "labelVerticalSpacing";
            this.labelVerticalSpacing.Size = new System.Drawing.Size(85, 13);
            this.labelVerticalSpacing.TabIndex = 19;
            this.labelVerticalSpacing.Text = "&Vertical spacing:";
            // 
            // labelHorizontalSpacingUnits
            // 
            this.labelHorizontalSpacingUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHorizontalSpacingUnits.AutoSize = true;
            this.labelHorizontalSpacingUnits.Location = new System.Drawing.Point(479, 200);
            this.labelHorizontalSpacingUnits.Name = "labelHorizontalSpacingUnits";
            this.labelHorizontalSpacingUnits.Size = new System.Drawing.Size(21, 13);
            this.labelHorizontalSpacingUnits.TabIndex = 24;
            this.labelHorizontalSpacingUnits.Text = "cm";
            // 
            // labelHorizontalSpacing
            // 
            this.labelHorizontalSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHorizontalSpacing.AutoSize = true;
            this.labelHorizontalSpacing.Location = new System.Drawing.Point(305, 200);
            this.labelHorizontalSpacing.Name = "labelHorizontalSpacing";
            this.labelHorizontalSpacing.Size = new System.Drawing.Size(97, 13);
            this.labelHorizontalSpacing.TabIndex = 22;
            this.labelHorizontalSpacing.Text = "Hori&zontal spacing:";
            // 
            // labelNumberDown
            // 
            this.labelNumberDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNumberDown.AutoSize = true;
            this.labelNumberDown.Location = new System.Drawing.Point(305, 252);
            this.labelNumberDown.Name = "labelNumberDown";
            this.labelNumberDown.Size = new System.Drawing.Size(76, 13);
            this.labelNumberDown.TabIndex = 27;
            this.labelNumberDown.Text = "Number d&own:";
            // 
            // labelPaperSize
            // 
            this.labelPaperSize.AutoSize = true;
            this.labelPaperSize.Location = new System.Drawing.Point(9, 253);
            this.labelPaperSize.Name = "labelPaperSize";
            this.labelPaperSize.Size = new System.Drawing.Size(59, 13);
            this.labelPaperSize.TabIndex = 29;
            this.labelPaperSize.Text = "&Paper size:";
            // 
            // lstPaperSizes
            // 
            this.lstPaperSizes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPaperSizes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstPaperSizes.FormatString = "G10";
            this.lstPaperSizes.FormattingEnabled = true;
            this.lstPaperSizes.Location = new System.Drawing.Point(74, 249);
            this.lstPaperSizes.Name = "lstPaperSizes";
            this.lstPaperSizes.Size = new System.Drawing.Size(222, 21);
            this.lstPaperSizes.TabIndex = 30;
            this.lstPaperSizes.SelectedIndexChanged += new System.EventHandler(this.lstPaperSizes_SelectedIndexChanged);
            // 
            // labelLayoutName
            // 
            this.labelLayoutName.AutoSize = true;
            this.labelLayoutName.Location = new System.Drawing.Point(10, 15);
            this.labelLayoutName.Name = "labelLayoutName";
            this.labelLayoutName.Size = new System.Drawing.Size(42, 13);
            this.labelLayoutName.TabIndex = 0;
            this.labelLayoutName.Text = "&Layout:";
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.Location = new System.Drawing.Point(420, 278);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 37;
            this.btnReset.Text = "&Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(420, 313);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 39;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelNumberAcross
            // 
            this.labelNumberAcross.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNumberAcross.AutoSize = true;
            this.labelNumberAcross.Location = new System.Drawing.Point(305, 226);
            this.labelNumberAcross.Name = "labelNumberAcross";
            this.labelNumberAcross.Size = new System.Drawing.Size(81, 13);
            this.labelNumberAcross.TabIndex = 25;
            this.labelNumberAcross.Text = "Number &across:";
            // 
            // pictureLayoutDiagram
            // 
            this.pictureLayoutDiagram.Image = global::CB_BarCodeGenerator.Properties.Resources.LabelSetupPreview;
            this.pictureLayoutDiagram.Location = new System.Drawing.Point(12, 71);
            this.pictureLayoutDiagram.Name = "pictureLayoutDiagram";
            this.pictureLayoutDiagram.Size = new System.Drawing.Size(284, 165);
            this.pictureLayoutDiagram.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureLayoutDiagram.TabIndex = 0;
            this.pictureLayoutDiagram.TabStop = false;
            // 
            // numericRows
            // 
            this.numericRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericRows.Location = new System.Drawing.Point(413, 250);
            this.numericRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericRows.Name = "numericRows";
            this.numericRows.Size = new System.Drawing.Size(60, 20);
            this.numericRows.TabIndex = 28;
            this.numericRows.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericRows.Value = new decimal(new int[] { 13, 0, 0, 0 });
            this.numericRows.ValueChanged += new System.EventHandler(this.numericRows_ValueChanged);
            // 
            // numericColumns
            // 
            this.numericColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericColumns.Location = new System.Drawing.Point(413, 224);
            this.numericColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericColumns.Name = "numericColumns";
            this.numericColumns.Size = new System.Drawing.Size(60, 20);
            this.numericColumns.TabIndex = 26;
            this.numericColumns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericColumns.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericColumns.ValueChanged += new System.EventHandler(this.numericColumns_ValueChanged);
            // 
            // numericHorizontalSpacing
            // 
            this.numericHorizontalSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericHorizontalSpacing.DecimalPlaces = 2;
            this.numericHorizontalSpacing.Location = new System.Drawing.Point(413, 198);
            this.numericHorizontalSpacing.Name = "numericHorizontalSpacing";
            this.numericHorizontalSpacing.Size = new System.Drawing.Size(60, 20);
            this.numericHorizontalSpacing.TabIndex = 23;
            this.numericHorizontalSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericHorizontalSpacing.ValueChanged += new System.EventHandler(this.numericHorizontalSpacing_ValueChanged);
            // 
            // numericVerticalSpacing
            // 
            this.numericVerticalSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericVerticalSpacing.DecimalPlaces = 2;
            this.numericVerticalSpacing.Location = new System.Drawing.Point(413, 172);
            this.numericVerticalSpacing.Name = "numericVerticalSpacing";
            this.numericVerticalSpacing.Size = new System.Drawing.Size(60, 20);
            this.numericVerticalSpacing.TabIndex = 20;
            this.numericVerticalSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericVerticalSpacing.ValueChanged += new System.EventHandler(this.numericVerticalSpacing_ValueChanged);
            // 
            // numericLabelWidth
            // 
            this.numericLabelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericLabelWidth.DecimalPlaces = 2;
            this.numericLabelWidth.Location = new System.Drawing.Point(413, 146);
            this.numericLabelWidth.Name = "numericLabelWidth";
            this.numericLabelWidth.Size = new System.Drawing.Size(60, 20);
            this.numericLabelWidth.TabIndex = 17;
            this.numericLabelWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericLabelWidth.ValueChanged += new System.EventHandler(this.numericLabelWidth_ValueChanged);
            // 
            // numericLabelHeight
            // 
            this.numericLabelHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericLabelHeight.DecimalPlaces = 2;
            this.numericLabelHeight.Location = new System.Drawing.Point(413, 120);
            this.numericLabelHeight.Name = "numericLabelHeight";
            this.numericLabelHeight.Size = new System.Drawing.Size(60, 20);
            this.numericLabelHeight.TabIndex = 14;
            this.numericLabelHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericLabelHeight.ValueChanged += new System.EventHandler(this.numericLabelHeight_ValueChanged);
            // 
            // numericSideMargin
            // 
            this.numericSideMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericSideMargin.DecimalPlaces = 2;
            this.numericSideMargin.Location = new System.Drawing.Point(413, 94);
            this.numericSideMargin.Name = "numericSideMargin";
            this.numericSideMargin.Size = new System.Drawing.Size(60, 20);
            this.numericSideMargin.TabIndex = 11;
            this.numericSideMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericSideMargin.ValueChanged += new System.EventHandler(this.numericSideMargin_ValueChanged);
            // 
            // numericTopMargin
            // 
            this.numericTopMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericTopMargin.DecimalPlaces = 2;
            this.numericTopMargin.Location = new System.Drawing.Point(413, 68);
            this.numericTopMargin.Name = "numericTopMargin";
            this.numericTopMargin.Size = new System.Drawing.Size(60, 20);
            this.numericTopMargin.TabIndex = 8;
            this.numericTopMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericTopMargin.ValueChanged += new System.EventHandler(this.numericTopMargin_ValueChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(339, 313);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 38;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(339, 278);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 36;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // labelPredefinedCustom
            // 
            this.labelPredefinedCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPredefinedCustom.Location = new System.Drawing.Point(339, 45);
            this.labelPredefinedCustom.Name = "labelPredefinedCustom";
            this.labelPredefinedCustom.Size = new System.Drawing.Size(75, 13);
            this.labelPredefinedCustom.TabIndex = 5;
            this.labelPredefinedCustom.Text = "(Predefined)";
            this.labelPredefinedCustom.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTitleFontSize
            // 
            this.labelTitleFontSize.AutoSize = true;
            this.labelTitleFontSize.Location = new System.Drawing.Point(71, 281);
            this.labelTitleFontSize.Name = "labelTitleFontSize";
            this.labelTitleFontSize.Size = new System.Drawing.Size(30, 13);
            this.labelTitleFontSize.TabIndex = 32;
            this.labelTitleFontSize.Text = "Titl&e:";
            // 
            // numericTitleFontSize
            // 
            this.numericTitleFontSize.Location = new System.Drawing.Point(108, 278);
            this.numericTitleFontSize.Maximum = new decimal(new int[] { 14, 0, 0, 0 });
            this.numericTitleFontSize.Name = "numericTitleFontSize";
            this.numericTitleFontSize.Size = new System.Drawing.Size(36, 20);
            this.numericTitleFontSize.TabIndex = 33;
            this.numericTitleFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericTitleFontSize.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericTitleFontSize.ValueChanged += new System.EventHandler(this.numericTitleFontSize_ValueChanged);
            // 
            // labelLabelFontSize
            // 
            this.labelLabelFontSize.AutoSize = true;
            this.labelLabelFontSize.Location = new System.Drawing.Point(151, 281);
            this.labelLabelFontSize.Name = "labelLabelFontSize";
            this.labelLabelFontSize.Size = new System.Drawing.Size(36, 13);
            this.labelLabelFontSize.TabIndex = 34;
            this.labelLabelFontSize.Text = "La&bel:";
            // 
            // numericLabelFontSize
            // 
            this.numericLabelFontSize.Location = new System.Drawing.Point(192, 278);
            this.numericLabelFontSize.Maximum = new decimal(new int[] { 14, 0, 0, 0 });
            this.numericLabelFontSize.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericLabelFontSize.Name = "numericLabelFontSize";
            this.numericLabelFontSize.Size = new System.Drawing.Size(35, 20);
            this.numericLabelFontSize.TabIndex = 35;
            this.numericLabelFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericLabelFontSize.Value = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericLabelFontSize.ValueChanged += new System.EventHandler(this.numericLabelFontSize_ValueChanged);
            // 
            // labelFontSizes
            // 
            this.labelFontSizes.AutoSize = true;
            this.labelFontSizes.Location = new System.Drawing.Point(10, 281);
            this.labelFontSizes.Name = "labelFontSizes";
            this.labelFontSizes.Size = new System.Drawing.Size(57, 13);
            this.labelFontSizes.TabIndex = 31;
            this.labelFontSizes.Text = "Font sizes:";
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Location = new System.Drawing.Point(420, 10);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "&New...";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // labelUnits
            // 
            this.labelUnits.AutoSize = true;
            this.labelUnits.Location = new System.Drawing.Point(10, 45);
            this.labelUnits.Name = "labelUnits";
            this.labelUnits.Size = new System.Drawing.Size(34, 13);
            this.labelUnits.TabIndex = 3;
            this.labelUnits.Text = "&Units:";
            // 
            // lstUnits
            // 
            this.lstUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstUnits.FormattingEnabled = true;
            this.lstUnits.Items.AddRange(new object[] {
            "cm",
            "mm",
            "in"});
            this.lstUnits.Location = new System.Drawing.Point(58, 40);
            this.lstUnits.Name = "lstUnits";
            this.lstUnits.Size = new System.Drawing.Size(42, 21);
            this.lstUnits.TabIndex = 4;
            this.lstUnits.SelectionChangeCommitted += new System.EventHandler(this.lstUnits_SelectionChangeCommitted);
            // 
            // lstDisplayLayouts
            // 
            this.lstDisplayLayouts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDisplayLayouts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstDisplayLayouts.FormattingEnabled = true;
            this.lstDisplayLayouts.Location = new System.Drawing.Point(58, 12);
            this.lstDisplayLayouts.Name = "lstDisplayLayouts";
            this.lstDisplayLayouts.Size = new System.Drawing.Size(356, 21);
            this.lstDisplayLayouts.TabIndex = 1;
            this.lstDisplayLayouts.SelectionChangeCommitted += new System.EventHandler(this.lstDisplayLayouts_SelectionChangeCommitted);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            // 
            // btnRename
            // 
            this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRename.Location = new System.Drawing.Point(420, 38);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(75, 23);
            this.btnRename.TabIndex = 6;
            this.btnRename.Text = "Rena&me...";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // SheetLayoutDialog
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(507, 348);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.lstUnits);
            this.Controls.Add(this.labelUnits);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.labelFontSizes);
            this.Controls.Add(this.labelLabelFontSize);
            this.Controls.Add(this.numericLabelFontSize);
            this.Controls.Add(this.labelTitleFontSize);
            this.Controls.Add(this.numericTitleFontSize);
            this.Controls.Add(this.labelPredefinedCustom);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelNumberAcross);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.labelLayoutName);
            this.Controls.Add(this.lstPaperSizes);
            this.Controls.Add(this.labelPaperSize);
            this.Controls.Add(this.numericRows);
            this.Controls.Add(this.numericColumns);
            this.Controls.Add(this.labelNumberDown);
            this.Controls.Add(this.labelHorizontalSpacingUnits);
            this.Controls.Add(this.numericHorizontalSpacing);
            this.Controls.Add(this.labelHorizontalSpacing);
            this.Controls.Add(this.labelVerticalSpacingUnits);
            this.Controls.Add(this.numericVerticalSpacing);
            this.Controls.Add(this.labelVerticalSpacing);
            this.Controls.Add(this.labelWidthUnits);
            this.Controls.Add(this.numericLabelWidth);
            this.Controls.Add(this.labelWidth);
            this.Controls.Add(this.labelHeightUnits);
            this.Controls.Add(this.numericLabelHeight);
            this.Controls.Add(this.labelHeight);
            this.Controls.Add(this.labelSideMarginUnits);
            this.Controls.Add(this.numericSideMargin);
            this.Controls.Add(this.labelSideMargin);
            this.Controls.Add(this.labelTopMarginUnits);
            this.Controls.Add(this.numericTopMargin);
            this.Controls.Add(this.labelTopMargin);
            this.Controls.Add(this.pictureLayoutDiagram);
            this.Controls.Add(this.lstDisplayLayouts);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SheetLayoutDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Sheet Layout";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SheetLayoutDialog_FormClosing);
            this.Load += new System.EventHandler(this.SheetLayoutDialog_Load);
            this.SizeChanged += new System.EventHandler(this.SheetLayoutDialog_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SheetLayoutDialog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLayoutDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHorizontalSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVerticalSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLabelWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLabelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSideMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTopMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTitleFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLabelFontSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTopMargin;
        private GALRANIA.Common.ImmediateNumericUpDown numericTopMargin;
        private System.Windows.Forms.Label labelTopMarginUnits;
        private System.Windows.Forms.Label labelSideMarginUnits;
        private GALRANIA.Common.ImmediateNumericUpDown numericSideMargin;
        private System.Windows.Forms.Label labelSideMargin;
        private System.Windows.Forms.Label labelHeightUnits;
        private GALRANIA.Common.ImmediateNumericUpDown numericLabelHeight;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.Label labelWidthUnits;
        private GALRANIA.Common.ImmediateNumericUpDown numericLabelWidth;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.Label labelVerticalSpacingUnits;
        private GALRANIA.Common.ImmediateNumericUpDown numericVerticalSpacing;
        private System.Windows.Forms.Label labelVerticalSpacing;
        private System.Windows.Forms.Label labelHorizontalSpacingUnits;
        private GALRANIA.Common.ImmediateNumericUpDown numericHorizontalSpacing;
        private System.Windows.Forms.Label labelHorizontalSpacing;
        private System.Windows.Forms.Label labelNumberDown;
        private GALRANIA.Common.ImmediateNumericUpDown numericColumns;
        private GALRANIA.Common.ImmediateNumericUpDown numericRows;
        private System.Windows.Forms.Label labelPaperSize;
        private System.Windows.Forms.ComboBox lstPaperSizes;
        private System.Windows.Forms.Label labelLayoutName;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labelNumberAcross;
        private System.Windows.Forms.PictureBox pictureLayoutDiagram;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label labelPredefinedCustom;
        private System.Windows.Forms.Label labelTitleFontSize;
        private GALRANIA.Common.ImmediateNumericUpDown numericTitleFontSize;
        private System.Windows.Forms.Label labelLabelFontSize;
        private GALRANIA.Common.ImmediateNumericUpDown numericLabelFontSize;
        private System.Windows.Forms.Label labelFontSizes;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label labelUnits;
        private System.Windows.Forms.ComboBox lstUnits;
        private System.Windows.Forms.ComboBox lstDisplayLayouts;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnRename;
    }
}
