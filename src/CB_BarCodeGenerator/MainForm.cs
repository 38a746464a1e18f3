/*
 * Main window of the bar-code label generator; it edits, saves and prints named profiles. Saved
 * and predefined settings files are loaded and merged by name, and user profiles and layouts hide
 * predefined ones with the same name. Each control handler copies its value into m_Profile and
 * calls UpdateProfile, which compares it with the m_OriginalProfile clone to drive Save, Reset and
 * the predefined-profile guard. The m_Loading counter, raised through DoLoading, stops handlers
 * from writing back while code fills the controls. Printing checks the profile and printer, then
 * runs a cached LabelPrinter that is rebuilt only when the profile has changed since the last
 * print.
 */
namespace CB_BarCodeGenerator {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using GALRANIA.Common;
	using GALRANIA.Printer;
	using Dialogs;

	[SuppressMessage("Microsoft.Reliability", "CA2000", Justification = "Fields are disposed elsewhere."),
		SuppressMessage("Microsoft.Performance", "CA1812", Justification = "Class is instantiated at runtime.")]
	partial class MainForm : Form {

		#region Constants & Fields

		/// <summary>
		/// Holds the stored window rectangle; it is read in Load, written in SaveConfig and passed
		/// to the layout and preview dialogs.
		/// </summary>
		Config m_Config;

		/// <summary>
		/// User settings, read from the program data folder and the only settings ever written
		/// back.
		/// </summary>
		Settings m_Settings;
		/// <summary>
		/// Settings read from the program's bin folder; their profiles and layouts are flagged
		/// Predefined on every load and are never saved.
		/// </summary>
		Settings m_PredefinedSettings;

		/// <summary>
		/// The same list object as m_Settings.Profiles until ResetProfile, DeleteProfile or
		/// RenameProfile replaces it.
		/// </summary>
		List<Profile> m_Profiles;
		/// <summary>
		/// Copy of the user profile list, taken in LoadProfile; reset, delete and rename start
		/// again from this membership.
		/// </summary>
		List<Profile> m_OriginalProfiles;
		List<Profile> m_PredefinedProfiles;
		/// <summary>
		/// User profiles plus predefined profiles whose names no user profile uses, sorted by name;
		/// the profile combo shows names in this order.
		/// </summary>
		List<Profile> m_AllProfiles;
		/// <summary>
		/// Copy of the merged list, used for new-name and rename clashes and for picking the
		/// neighbour of a deleted profile.
		/// </summary>
		List<Profile> m_OriginalAllProfiles;
		/// <summary>
		/// The live instance being edited; it is an element of one of the profile lists, so edits
		/// land in that list directly.
		/// </summary>
		Profile m_Profile;
		/// <summary>
		/// Clone taken at the end of LoadProfile; any difference from it counts as an unsaved
		/// change, and ResetProfile swaps it back in.
		/// </summary>
		Profile m_OriginalProfile;
		/// <summary>
		/// Clone of the profile last handed to the LabelPrinter, so a second preview or print with
		/// no edits reuses that printer.
		/// </summary>
		Profile m_PreviousPrintProfile;

		SheetLayout m_Layout;
		List<SheetLayout> m_Layouts;
		List<SheetLayout> m_PredefinedLayouts;
		/// <summary>
		/// Merged layout list built by LoadSheetLayouts; its order matches the layout combo, whose
		/// selected index indexes it.
		/// </summary>
		List<SheetLayout> m_AllLayouts;

		/// <summary>
		/// One instance shared by the layout dialog and every LabelPrinter; UpdatePrinterSettings
		/// sets its printer name.
		/// </summary>
		readonly PrinterSettings m_PrinterSettings = new PrinterSettings();

		readonly string m_ProgramDataPath;
		readonly string m_ConfigId = Profile.ProgramInfo.Id + "Config";
		readonly string m_ConfigPath;
		readonly string m_SettingsId = Profile.ProgramInfo.Id + "Settings";
		readonly string m_SettingsPath;
		/// <summary>
		/// Written as a copy of the settings file just before it is read, so a copy remains if
		/// reading fails.
		/// </summary>
		readonly string m_BackupSettingsPath;
		/// <summary>
		/// Settings used only when no saved settings file could be read, before falling back to a
		/// new empty Settings.
		/// </summary>
		readonly string m_CustomizedSettingsPath;
		readonly string m_PredefinedSettingsId = Profile.ProgramInfo.Id + "PredefinedSettings";
		readonly string m_PredefinedSettingsPath;

		/// <summary>
		/// Set by LoadCaption; when false, Print first shows the license prompt.
		/// </summary>
		bool m_Production;

		/// <summary>
		/// Replaced in the constructor by the designer caption; {0} takes the program label, {1}
		/// the assembly version and {2} the license status.
		/// </summary>
		readonly string m_CaptionFormat = "DorreNia {0} - {1}{2}";

		/// <summary>
		/// Both arrays are indexed by (int)m_Profile.LabelType, so their order must follow the
		/// LabelType values.
		/// </summary>
		readonly string[] m_PrintProfileText = {"Print profile na&me as title (when Folder && file name)",
			"Print profile na&me as title (when Fixed Value)"};
		readonly string[] m_PrintTextLabel = {"Print file name &under bar code",
			"Print fixed value &under bar code"};

		/// <summary>
		/// The platform's invalid file-name characters plus a few extra ones and the NUL character;
		/// only the prefix is checked against it.
		/// </summary>
		readonly char[] m_IllegalFileChars = Path.GetInvalidFileNameChars().Concat("<>|\"\t\b" + Char.MinValue).ToArray();

		/// <summary>
		/// Disposed and rebuilt by UpdateLabelPrinter when the profile has changed.
		/// </summary>
		LabelPrinter m_LabelPrinter;

		/// <summary>
		/// Saved so panelLocation_Leave can undo the highlight that Alt+C applies.
		/// </summary>
		readonly Color m_PanelLocationColor;

		/// <summary>
		/// A counter rather than a flag, so nested DoLoading calls keep Loading true until the
		/// outermost call ends.
		/// </summary>
		int m_Loading = 0;
		bool Loading { get { return m_Loading > 0; }}

		#endregion

		#region Construction
		internal MainForm() {
			// Must run first: the lines after it read the designer's caption, size and panel
			// colour.
			InitializeComponent();

			m_CaptionFormat = this.Text;

			// The window keeps the designed height as both minimum and maximum, so it can only be
			// widened, up to the primary screen width.
			MinimumSize = Size;
			MaximumSize = new Size(Screen.PrimaryScreen.Bounds.Width, this.MinimumSize.Height);

			// A change in license state rebuilds the caption and the production flag.
			Activation.Activated += this.OnRefreshActivated;
			Activation.Deactivated += this.OnRefreshActivated;

			m_ProgramDataPath = Utilities.GetSpecialName(Utilities.SpecialName.ProgramDataDirectory, Profile.ProgramInfo.Id);
			m_ConfigPath = Path.Combine(m_ProgramDataPath, m_ConfigId + ".xml");

			m_SettingsPath = Path.Combine(m_ProgramDataPath, m_SettingsId + ".xml");
			m_BackupSettingsPath = Path.Combine(m_ProgramDataPath, m_SettingsId + ".xml.bak");
			// The customized defaults sit next to the settings file and share its base name, with
			// the extension ".default".
			m_CustomizedSettingsPath = Path.Combine(m_ProgramDataPath, m_SettingsId + ".default");
			m_PredefinedSettingsPath =
				Utilities.GetSpecialName(Utilities.SpecialName.ProgramBinDirectory, m_PredefinedSettingsId + ".xml");

			m_PanelLocationColor = panelLocation.BackColor;

			// The tags let UpdateFromTag copy the enum value of whichever radio button becomes
			// checked into the profile, with one generic method.
			radioFolderFile.Tag = LabelType.FolderFile;
			radioFixedValue.Tag = LabelType.FixedValue;

			radioRange.Tag = QuantityType.Range;
			radioSingle.Tag = QuantityType.Single;

			radioTopLeft.Tag = PageLocation.TopLeft;
			radioBottomLeft.Tag = PageLocation.BottomLeft;
			radioTopCenter.Tag = PageLocation.TopCenter;
			radioBottomCenter.Tag = PageLocation.BottomCenter;
			radioTopRight.Tag = PageLocation.TopRight;
			radioBottomRight.Tag = PageLocation.BottomRight;
		}
		#endregion

		#region Event Handlers

		#region Form Events

		void MainForm_Load(object sender, EventArgs e) {
			// Sets the default millimetre precision of DecimalDimension to 0.1 before any settings
			// are read.
			DecimalDimension.DefaultPrecisionMm = 0.1M;

			m_Config = XReader.ReadFileOrDefault<Config>(m_ConfigPath, m_ConfigId);
			// An empty rectangle means no window place was saved yet; the current place is
			// recorded so SaveConfig has something to write.
			if(m_Config.MainFormRectangle == Rectangle.Empty) {
				m_Config.MainFormRectangle = new Rectangle(this.Location, this.Size);
			}
			else {
				// Mono centres a CenterScreen form after Load, over the stored place.
				this.StartPosition = FormStartPosition.Manual;
				this.Location = m_Config.MainFormRectangle.Location;
				this.Size = m_Config.MainFormRectangle.Size;
			}

			// LoadSettings fills every control; DoLoading stops their change handlers from running
			// while m_Profile is still unset.
			DoLoading(LoadSettings);
		}

		void MainForm_SizeChanged(object sender, EventArgs e) {
			UpdateLongTextToolTips();
		}

		void MainForm_KeyDown(object sender, KeyEventArgs e) {
			// KeyPreview is on, so the form sees these keys before the focused control does.
			if(ModifierKeys == Keys.Alt) {
				if(e.KeyCode == Keys.C && labelLocation.Enabled) {
					// Alt+C highlights the location grid and focuses its checked arrow;
					// SuppressKeyPress stops the key from being handled a second time.
					panelLocation.BackColor = Color.WhiteSmoke;
					panelLocation.Controls.Cast<RadioButton>().First(radio => radio.Checked).Focus();
					e.Handled = true;
					e.SuppressKeyPress = true;
				}

				if(e.KeyCode == Keys.O) {
					// Alt+O, Alt+L and Alt+T open the profile, layout and printer drop-downs.
					lstProfileNames.DroppedDown = true;
				}
				else if(e.KeyCode == Keys.L) {
					lstSheetLayouts.DroppedDown = true;
				}
				else if(e.KeyCode == Keys.T) {
					lstPrinterNames.DroppedDown = true;
				}
			}
		}

		/// <summary>
		/// Wired only to the fixed-value combo box; clearing the selection length leaves its text
		/// unselected after a resize.
		/// </summary>
		void combo_Resize(object sender, EventArgs e) {
			(sender as ComboBox).SelectionLength = 0;
		}
		#endregion

		#region Profile

		void lstProfileNames_SelectionChangeCommitted(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			// SelectionChangeCommitted fires only for user choices; picking the name already shown
			// just beeps.
			string selectedProfileName = (string)lstProfileNames.Items[lstProfileNames.SelectedIndex];
			if(selectedProfileName == m_Profile.Name) {
				Console.Beep();
				return;
			}

			// On Cancel the combo already shows the new name, so SetProfile is posted to run after
			// this event and put the current name back.
			if(SaveProfile(true) == SaveStatus.Cancel) {
				BeginInvoke(new Action(SetProfile));

				return;
			}

			DoLoading(() => {
				// If the user answered No, SaveProfile has already reset and reloaded the current
				// profile; this then loads the chosen one.
				m_Profile = m_AllProfiles.First(profile => profile.Name == selectedProfileName);
				LoadProfile();
			});
		}

		/// <summary>
		/// Reselects the current profile's name without triggering the selection handler.
		/// </summary>
		void SetProfile() {
			DoLoading(() => {
				lstProfileNames.SelectedItem = m_Profile.Name;
				lstProfileNames.Focus();

				UpdateLongTextToolTip(lstProfileNames);
			});
		}

		/// <summary>Needed only by <see cref="checkPrintProfileName"/></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void checkPrintProfileName_CheckedChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			// The flag is stored per label type, so Folder & file and Fixed value keep separate
			// settings.
			m_Profile.PrintName[(int)m_Profile.LabelType] = checkPrintProfileName.Checked;

			UpdateProfile();
		}
		#endregion

		#region Folder & File
		void radioFolderFile_CheckedChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			// Both label-type radios share one group box, so switching fires this and
			// radioFixedValue_CheckedChanged; only the newly checked one changes LabelType.
			panelFolderFileName.Enabled = radioFolderFile.Checked;
			UpdateFromTag(ref m_Profile.LabelType, radioFolderFile);

			// The two check boxes are reloaded for the new label type under DoLoading, so showing
			// the stored flags does not write them back.
			DoLoading(() => {
				LoadCheckPrintProfileName();
				LoadCheckPrintText();
				UpdateProfile();
			});
		}

		void txtFolder_TextChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			// The folder is trimmed at both ends; the prefix below keeps trailing spaces.
			m_Profile.Folder = txtFolder.Text.Trim();
			UpdateProfile();
		}

		void btnBrowse_Click(object sender, EventArgs e) {
			folderBrowser.ShowNewFolderButton = true;
			// The browser opens at the current folder; setting txtFolder.Text afterwards raises
			// txtFolder_TextChanged, which stores the new path.
			folderBrowser.SelectedPath = m_Profile.Folder;

			if(folderBrowser.ShowDialog(this) == DialogResult.OK) {
				txtFolder.Text = folderBrowser.SelectedPath;

				UpdateProfile();
			}
		}

		void txtPrefix_TextChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			m_Profile.Prefix = txtPrefix.Text.TrimStart();
			UpdateProfile();
		}
		#endregion

		#region Quantity
		void numericFolderFileSheets_ValueChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			m_Profile.FolderFileSheets = (int)numericFolderFileSheets.Value;

			// Sheets and duplicates both change how many numbers fit, so the To value is
			// recomputed.
			UpdateRangeTo();

			UpdateProfile();
		}

		void numericDuplicates_ValueChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			m_Profile.Duplicates = (int)numericDuplicates.Value;

			UpdateRangeTo();

			UpdateProfile();
		}

		/// <summary>Handles <see cref="txtRangeFrom"/> and <see cref="txtSingleValue"/></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void txtNumeric_KeyPress(Object sender, KeyPressEventArgs e) {
			// If it's an invalid character
			base.OnKeyPress(e);
			// Digits and backspace pass, and so does any key while Ctrl is held, which lets paste
			// through; every other key is rejected with a beep.
			if((ModifierKeys & Keys.Control) == 0 && !Char.IsDigit(e.KeyChar) && e.KeyChar != '\b') {
				Console.Beep();
				e.Handled = true;
			}

			// Runs before the text box applies the key; the new text reaches the profile through
			// the TextChanged handlers.
			UpdateProfile();
		}

		void radioRange_CheckedChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			// Range and Single share panelQuantity, so unchecking one fires its own handler too;
			// UpdateFromTag ignores the radio that became unchecked.
			panelRange.Enabled = radioRange.Checked;
			UpdateFromTag(ref m_Profile.QuantityType, radioRange);

			UpdateProfile();
		}

		void txtRangeFrom_TextChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			m_Profile.RangeFrom = txtRangeFrom.Text.Trim();

			UpdateRangeTo();

			UpdateProfile();
		}

		void radioSingle_CheckedChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			panelSingle.Enabled = radioSingle.Checked;
			UpdateFromTag(ref m_Profile.QuantityType, radioSingle);
			// The profile-name check box depends on this radio, as explained at
			// UpdatePrintProfileNameEnabled.
			UpdatePrintProfileNameEnabled();

			UpdateProfile();
		}

		/// <summary>
		/// Also fires when panelFolderFileName is enabled or disabled, because a child's effective
		/// Enabled follows its parent; this keeps the check box in step when the label type
		/// changes.
		/// </summary>
		void radioSingle_EnabledChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			UpdatePrintProfileNameEnabled();
			UpdateProfile();
		}

		void txtSingleValue_TextChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			m_Profile.SingleValue = txtSingleValue.Text.Trim();
			UpdateProfile();
		}

		void radioLocation_CheckedChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			// All six arrow radios share this handler; only the one that becomes checked sets
			// PageLocation.
			UpdateFromTag(ref m_Profile.PageLocation, (sender as RadioButton));
			UpdateProfile();
		}

		void panelLocation_Leave(object sender, EventArgs e) {
			panelLocation.BackColor = m_PanelLocationColor;
		}
		#endregion

		#region Fixed Value
		void radioFixedValue_CheckedChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			panelFixedValues.Enabled = radioFixedValue.Checked;
			UpdateFromTag(ref m_Profile.LabelType, radioFixedValue);

			DoLoading(() => {
				LoadCheckPrintProfileName();
				LoadCheckPrintText();
				UpdateProfile();
			});
		}

		void lstFixedValues_TextChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			// The fixed-value combo is editable, so both typed text and a list pick are stored
			// through Text.
			m_Profile.FixedValue = lstFixedValues.Text;
			UpdateProfile();
		}

		void lstFixedValues_SelectedIndexChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			m_Profile.FixedValue = lstFixedValues.Text;

			UpdateProfile();
		}

		void btnEditFixedValues_Click(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			// DoLoading keeps the item refill and text change below from firing the combo's
			// handlers; the profile is updated once at the end.
			DoLoading(() => {
				using(new WaitCursor(this)) {
					var dialog = new ListDialog("Fixed Values", m_Profile.FixedValues, m_Profile.FixedValue, lstFixedValues.Font);
					if(dialog.ShowDialog(this) == DialogResult.OK) {
						m_Profile.FixedValues = dialog.Items;

						lstFixedValues.Items.Clear();
						lstFixedValues.Items.AddRange(m_Profile.FixedValues.ToArray());

						// A null SelectedString leaves the current fixed value as it is.
						if(dialog.SelectedString != null) {
							lstFixedValues.Text = dialog.SelectedString;
							m_Profile.FixedValue = dialog.SelectedString;
						}

						UpdateProfile();
					}
				}
			});
		}

		void numericFixedValueSheets_ValueChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			m_Profile.FixedValueSheets = (int)numericFixedValueSheets.Value;
			UpdateProfile();
		}
		#endregion

		#region Print Text
		/// <summary>Handles:<br />
		/// <see cref="checkPrintText"/></summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void checkPrintText_CheckedChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			m_Profile.PrintText[(int)m_Profile.LabelType] = checkPrintText.Checked;

			UpdateProfile();
		}
		#endregion

		#region Layout

		void lstSheetLayouts_SelectionChangeCommitted(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			// Valid because LoadSheetLayouts fills the combo from m_AllLayouts in the same order.
			m_Layout = m_AllLayouts[lstSheetLayouts.SelectedIndex];
			m_Profile.Layout = m_Layout;
			m_Profile.LayoutName = m_Layout.Name;

			// A new layout changes the labels per sheet, so the To value is recomputed.
			UpdateRangeTo();
			UpdateProfile();
		}

		void btnEditLayout_Click(object sender, EventArgs e) {
			DoLoading(() => {
				using(new WaitCursor(this)) {
					// SaveSettings is passed in so the dialog can write layout changes to disk
					// itself.
					var dialog = new SheetLayoutDialog(
						m_Layout, m_Layouts, m_PredefinedLayouts,
						m_Profile, m_Profiles, m_PrinterSettings,
						m_Config, SaveSettings);
					dialog.ShowDialog(this);
					// The dialog's layout and layout list are taken whatever button closed it.
					m_Layout = dialog.SheetLayout;
					m_Layouts = dialog.Layouts;
					// Disposed here: left to the finalizer, Mono detaches it from this window, which
					// fails at exit once the window's fonts are freed.
					dialog.Dispose();

					m_Profile.Layout = m_Layout;
					m_Profile.LayoutName = m_Layout.Name;

					// The layout list may have changed, so the combo is rebuilt before reselecting
					// by display name.
					LoadSheetLayouts();
					lstSheetLayouts.SelectedItem = m_Layout.DisplayName;

					// The printer's page settings take their paper size from the layout.
					UpdatePrinterSettings();

					UpdateRangeTo();

					UpdateProfile();
				}
			});
		}
		#endregion

		#region Printing

		void lstPrinterNames_SelectedIndexChanged(object sender, EventArgs e) {
			if(Loading) {
				return;
			}

			var printerName = (string)lstPrinterNames.SelectedItem;
			// The Default entry is stored as the Utilities.DefaultPrinter marker rather than a
			// printer name, so the profile follows whatever printer is the default when it is
			// used.
			m_Profile.PrinterName = printerName == DefaultPrinterText ? Utilities.DefaultPrinter : printerName;

			UpdatePrinterSettings();
			UpdateProfile();
		}
		#endregion

		#region License

		void btnLicense_Click(object sender, EventArgs e) {
			using(new WaitCursor(this)) {
				ActivationDialog activationDialog = new ActivationDialog(Profile.ProgramInfo.Id, Profile.PurchaseURL);
				activationDialog.ShowDialog(this);
			}
		}

		void OnRefreshActivated(object sender, EventArgs e) {
			LoadCaption();
		}
		#endregion

		#region Print / Preview / New / Rename / Reset / Delete / Save / Close

		void btnPreview_Click(object sender, EventArgs e) {
			if(!CheckProfile()) {
				return;
			}

			// Reuses the last LabelPrinter unless the profile has changed since then.
			UpdateLabelPrinter();

			using(var dialog = new LabelPreviewDialog(m_LabelPrinter, m_Config)) {
				dialog.ShowDialog(this);
			}
		}

		void btnPrint_Click(object sender, EventArgs e) {
			// Without a production license the prompt comes first; Cancel stops printing before
			// any checks.
			if(!m_Production) {
				using(new WaitCursor(this)) {
					if(new LicensePromptDialog(Profile.PurchaseURL).ShowDialog(this) == DialogResult.Cancel) {
						return;
					}
				}
			}

			if(!CheckProfile()) {
				return;
			}

			if(!CheckPrinter()) {
				return;
			}

			using(new WaitCursor(this)) {
				UpdateLabelPrinter();

				try {
					// Any exception from printing is shown in a message box instead of ending the
					// program.
					m_LabelPrinter.PrintShowingProgress(this);
				}
				catch(Exception ex) {
					MessageBox.Show("Printing failed:\r\n" + ex.Message,
						"Printing Failure", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}

		void btnNew_Click(object sender, EventArgs e) {
			DoLoading(() => {
				// Cloned before SaveProfile: answering No resets m_Profile to the saved state, and
				// the clone keeps the edits as the basis for the new profile.
				var profile = m_Profile.Clone();

				if(SaveProfile(true) == SaveStatus.Cancel) {
					return;
				}

				NewProfile(profile);
			});
		}

		void btnRename_Click(object sender, EventArgs e) {
			DoLoading(RenameProfile);
		}

		void btnReset_Click(object sender, EventArgs e) {
			DoLoading(ResetProfile);
		}

		void btnDelete_Click(object sender, EventArgs e) {
			DoLoading(DeleteProfile);
		}

		void btnSave_Click(object sender, EventArgs e) {
			DoLoading(() => {
				// With ask false the changes are saved without a question.
				SaveProfile(false);
			});
		}

		void btnClose_Click(object sender, EventArgs e) {
			Close();
		}

		void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Cancel keeps the window open; otherwise the window place and all settings are
			// written, even after the user declined to save the profile.
			if(SaveProfile(true) == SaveStatus.Cancel) {
				e.Cancel = true;
				return;
			}

			SaveConfig();
			SaveSettings();
		}
		#endregion

		#endregion

		#region Update

		void UpdateFromTag<T>(ref T target, RadioButton radioButton) {
			if(radioButton.Checked) {
				// Only the checked radio assigns; its Tag must hold a value of type T, or the cast
				// throws.
				target = (T)radioButton.Tag;
			}
		}

		void UpdatePrintProfileNameEnabled() {
			// Disabled only when Single is both enabled and checked, which means Folder & file
			// with a single value; in Fixed value mode radioSingle is disabled with its panel, so
			// the check box is enabled.
			checkPrintProfileName.Enabled = !radioSingle.Enabled || !radioSingle.Checked;
		}

		void UpdateLongTextToolTip(Control control) {
			Utilities.SetLongTextToolTip(control, toolTip);
		}

		void UpdateRangeTo() {
			// From may hold pasted text that is no number; To then stays as it was, and
			// CheckProfile stops at From.
			long from;
			if(!String.IsNullOrEmpty(m_Profile.RangeFrom) && Int64.TryParse(m_Profile.RangeFrom, out from)) {
				// Labels on all sheets divided by duplicates, with integer division: 5 rows, 4
				// columns, 20 sheets and 5 duplicates give 400 / 5 = 80 numbers.
				var count = (m_Layout.LabelRows * m_Layout.LabelColumns * m_Profile.FolderFileSheets) / m_Profile.Duplicates;
				var newTo = from + count - 1;

				// To is zero-padded to From's width: From "0001" and 80 numbers give 80, written
				// as "0080". A wider result, such as 100 from "99" and 2 numbers, stays "100", and
				// CheckProfile then offers to pad From.
				m_Profile.RangeTo = newTo.ToString().PadLeft(m_Profile.RangeFrom.Length, '0');
				txtRangeTo.Text = m_Profile.RangeTo;
			}
		}

		void UpdateProfile() {
			DoLoading(() => {
				// Equals is compared with the clone taken at load, so editing a value and then
				// setting it back counts as no change.
				var changed = !m_Profile.Equals(m_OriginalProfile);
				// A predefined profile cannot keep edits: the edited instance is set aside, the
				// profile is reset, and the user may turn the edits into a new custom profile.
				if(changed && m_OriginalProfile.Predefined) {
					// Save the profile...
					var profile = m_Profile;

					ResetProfile();

					if(DialogResult.Yes == MessageBox.Show(
						String.Format("Profile \"{0}\" is predefined and cannot be modified.\r\n\r\n" +
							"Do you want to create a new profile based on this profile?", m_Profile.Name),
						"Predefined Profile",
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1)) {
						NewProfile(profile);
					}
				}
				else {
					UpdateProfileStatus(changed);
				}
			});
		}

		void UpdateProfileStatus(bool changed) {
			// Predefined profiles can be neither deleted nor renamed; Save and Reset are available
			// only while there are unsaved changes.
			labelPredefinedCustom.Text = m_Profile.Predefined ? "(Predefined)" : "(Custom)";

			btnDelete.Enabled = !m_Profile.Predefined;
			btnRename.Enabled = !m_Profile.Predefined;

			btnSave.Enabled = changed;
			btnReset.Enabled = changed;

			UpdateLongTextToolTips();
		}

		/// <summary>
		/// Each control whose text can be long gets its tooltip refreshed; this runs on every
		/// resize and every status change.
		/// </summary>
		void UpdateLongTextToolTips() {
			UpdateLongTextToolTip(lstProfileNames);

			UpdateLongTextToolTip(txtFolder);
			UpdateLongTextToolTip(txtPrefix);

			UpdateLongTextToolTip(txtRangeFrom);
			UpdateLongTextToolTip(txtRangeTo);

			UpdateLongTextToolTip(lstFixedValues);

			UpdateLongTextToolTip(lstSheetLayouts);
			UpdateLongTextToolTip(lstPrinterNames);
		}

		void UpdatePrinterSettings() {
			// Mono throws on a printer that is not installed, after it has taken the name; IsValid
			// is then false, as on .NET, and CheckPrinter reports it.
			try {
				// The Default marker is turned into the current default printer's name before it
				// is handed to the printer settings.
				m_PrinterSettings.PrinterName =
					m_Profile.PrinterName == Utilities.DefaultPrinter ? DefaultPrinter : m_Profile.PrinterName;
			}
			catch(NullReferenceException) {
			}

			var pageSettings = m_PrinterSettings.DefaultPageSettings;
			// Paper comes from the layout and is set to portrait and monochrome.
			pageSettings.PaperSize = m_Layout.PaperSize;
			pageSettings.Landscape = false;
			pageSettings.Color = false;
		}

		void UpdateLabelPrinter() {
			// m_PreviousPrintProfile is a clone, so later edits to m_Profile make it differ and
			// force a new LabelPrinter.
			if(!m_Profile.Equals(m_PreviousPrintProfile)) {
				if(m_LabelPrinter != null) {
					m_LabelPrinter.Dispose();
				}

				m_LabelPrinter = new LabelPrinter(m_Profile, m_PrinterSettings);
				m_PreviousPrintProfile = m_Profile.Clone();
			}
		}
		#endregion

		#region Check

		/// <summary>
		/// Checks run in order (name, the fields for the label type, then printer); the first
		/// failure shows a message, focuses its control and returns false.
		/// </summary>
		bool CheckProfile() {
			if(m_Profile.Name == String.Empty) {
				MessageBox.Show("Please enter a profile name.", "Omitted information", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				lstProfileNames.Focus();
				return false;
			}

			switch(m_Profile.LabelType) {
				case LabelType.FolderFile:
					var folder = m_Profile.Folder;
					if(folder != String.Empty) {
						try {
							// GetFullPath only validates the folder; the resolved path is not
							// stored. Exceptions of other types are caught and ignored, and
							// checking goes on.
							folder = Path.GetFullPath(folder);
						}
						catch(Exception ex) {
							if(ex is ArgumentException || ex is NotSupportedException || ex is System.Security.SecurityException || ex is PathTooLongException) {
								MessageBox.Show(ex.Message + "\r\n\r\nPlease enter a valid Folder", "Invalid path", MessageBoxButtons.OK, MessageBoxIcon.Stop);
								txtFolder.Focus();
								return false;
							}
						}
					}

					// An empty prefix needs confirmation; a non-empty one must contain no invalid
					// file-name character.
					if(m_Profile.Prefix == String.Empty) {
						if(MessageBox.Show("Prefix is empty. Print without a prefix?",
							"Omitted information",
							MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No) {
							txtPrefix.Focus();
							return false;
						}
					}
					else if(ReportIllegalFileChar(m_Profile.Prefix, "Prefix", txtPrefix)) {
						return false;
					}

					switch(m_Profile.QuantityType) {
						case QuantityType.Range:
							var rangeFrom = m_Profile.RangeFrom;
							long from;
							if(rangeFrom == String.Empty || !Int64.TryParse(rangeFrom, out from)) {
								MessageBox.Show("Please specify a From number for Range.", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Stop);
								txtRangeFrom.Focus();
								return false;
							}

							var rangeTo = m_Profile.RangeTo;
							// RangeTo is zero-padded to RangeFrom's width, so it is longer only
							// when it has more digits: From "99" with To "100" offers "099".
							if(rangeFrom.Length < rangeTo.Length) {
								var paddedFrom = rangeFrom.PadLeft(rangeTo.Length, '0');
								if(MessageBox.Show(String.Format(
									"The From value \"{0}\" for Range has insufficient leading zeros to accomodate the To value \"{1}\".\r\n\r\n" +
										"Use \"{2}\" for From value and continue?", rangeFrom, rangeTo, paddedFrom),
									"Leading zeros needed", MessageBoxButtons.YesNo,
									MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
									rangeFrom = paddedFrom;
									// The text box is set under DoLoading so its handler does not
									// recompute To or update the profile; the profile gets the
									// padded value directly.
									DoLoading(() => { txtRangeFrom.Text = rangeFrom; });
									m_Profile.RangeFrom = rangeFrom;
								}
								else {
									this.txtRangeFrom.Focus();
									return false;
								}
							}
							break;

						case QuantityType.Single:
							// Only emptiness is checked here; the key filter allows only digits
							// when typing.
							if(m_Profile.SingleValue == String.Empty) {
								MessageBox.Show("Please specify a number for Value.", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Stop);
								txtSingleValue.Focus();
								return false;
							}
							break;
					}
					break;
				case LabelType.FixedValue:
					if(m_Profile.FixedValue == String.Empty) {
						MessageBox.Show("Please enter a Fixed Value", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						lstFixedValues.Focus();
						return false;
					}
					break;
			}

			if(m_Profile.PrinterName == String.Empty) {
				MessageBox.Show("Please select a printer.", "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				lstPrinterNames.Focus();
				return false;
			}

			return true;
		}

		bool CheckPrinter() {
			// An unknown or uninstalled printer name makes IsValid false; the list is reloaded in
			// case printers changed.
			if(!m_PrinterSettings.IsValid) {
				MessageBox.Show(
					String.Format("\"{0}\" is not a valid printer.", m_PrinterSettings.PrinterName),
					"Invalid printer", MessageBoxButtons.OK, MessageBoxIcon.Stop);

				DoLoading(() => {
					var current = (string)lstPrinterNames.SelectedItem;

					LoadPrinters();
					// If the previously chosen printer is gone after the reload, or was not listed
					// when the profile was loaded, selection falls back to the Default entry.
					if(current == null || !lstPrinterNames.Items.Contains(current)) {
						current = DefaultPrinterText;
					}
					// Set under DoLoading so the printer handler does not write this choice into
					// the profile.
					lstPrinterNames.SelectedItem = current;

					lstPrinterNames.Focus();
				});
				return false;
			}

			// The layout's paper is matched by RawKind against the printer's sizes; if there is no
			// match the user may still continue.
			if(m_PrinterSettings.PaperSizes.Cast<PaperSize>().
				FirstOrDefault(size => size.RawKind == m_Layout.PaperSize.RawKind) == null &&
				DialogResult.No == MessageBox.Show(
					String.Format("Printer \"{0}\" does not support the paper size \"{1}\"" +
						" specified by layout \"{2}\"\r\n\r\nContinue printing?",
						m_PrinterSettings.PrinterName, m_Layout.PaperSize.PaperName, m_Layout.Name),
						"Paper size not supported by printer", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1)) {
				lstPrinterNames.Focus();
				return false;
			}

			return true;
		}

		bool ReportIllegalFileChar(string prefix, string name, Control control) {
			// Reports only the first offending character: a prefix "A/B" reports '/'.
			var charIndex = prefix.IndexOfAny(m_IllegalFileChars);
			if(charIndex != -1) {
				MessageBox.Show(String.Format("{0} contains the illegal character '{1}'",
					name, prefix[charIndex]), "Invalid file name character",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				if(control != null && control.CanFocus) {
					control.Focus();
				}
				return true;
			}
			return false;
		}
		#endregion

		#region Load

		[SuppressMessage("Microsoft.Design", "CA1031", Justification = "Read Only files also get an unauthorized access exception")]
		void LoadSettings() {
			// Load predefined settings
			try {
				// If the predefined file cannot be read, an empty Settings is used, so the program
				// can still run with only user data.
				m_PredefinedSettings = XReader.ReadFileOrDefault<Settings>(m_PredefinedSettingsPath, m_SettingsId);
			}
			catch(Exception ex) {
				MessageBox.Show("Could not load the predefined profiles/layouts from file:\r\n" +
					m_PredefinedSettingsPath + "\r\n\r\nLoading error: " + ex.Message, "Loading Failed",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				m_PredefinedSettings = new Settings();
			}

			// Load saved settings
			if(File.Exists(m_SettingsPath)) {
				try {
					// The backup is written before the read, so a file that fails to load still
					// has a copy at the backup path.
					File.Copy(m_SettingsPath, m_BackupSettingsPath, true);
					m_Settings = XReader.ReadFile<Settings>(m_SettingsPath, m_SettingsId);
				}
				catch(Exception ex) {
					MessageBox.Show("Could not load the saved profiles/layouts from file:\r\n" + m_SettingsPath +
						"\r\n\r\nDefaults will be loaded. The existing file has been copied to:\r\n" + m_BackupSettingsPath +
						"\r\n\r\nLoading error: " + ex.Message,
						"Loading Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}

			// Load custom defaults
			if(m_Settings == null && File.Exists(m_CustomizedSettingsPath)) {
				try {
					m_Settings = XReader.ReadFile<Settings>(m_CustomizedSettingsPath, m_SettingsId);
				}
				catch(Exception ex) {
					MessageBox.Show("Could not load the custom default profiles/layouts from file:\r\n" +
						m_CustomizedSettingsPath + "\r\n\r\nStandard defaults will be loaded.\r\n\r\nLoading error: " + ex.Message,
						"Loading Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}

			// If nothing loaded, use defaults
			if(m_Settings == null) {
				m_Settings = new Settings();
			}

			// If no profiles and we have predefined ones, use that for initialization
			if(m_Settings.Profiles.Count == 0) {
				if(m_PredefinedSettings.Profiles.Count > 0) {
					m_Settings.ProfileName = m_PredefinedSettings.ProfileName;
				}
				else {
					// Neither saved profiles or predefined profiles exist, use a default
					var profile = new Profile();
					m_Settings.Profiles.Add(profile);
					m_Settings.ProfileName = profile.Name;

					if(m_PredefinedSettings.SheetLayouts.Count > 0) {
						profile.LayoutName = m_PredefinedSettings.SheetLayouts[0].Name;
					}
					else {
						var layout = new SheetLayout();
						m_Settings.SheetLayouts.Add(layout);
						profile.LayoutName = layout.Name;
					}
				}
			}

			m_Profiles = m_Settings.Profiles;
			m_PredefinedProfiles = m_PredefinedSettings.Profiles;
			// The Predefined flag is set from where each item was loaded, not from what the file
			// stored.
			m_Profiles.ForEach(profile => { profile.Predefined = false; });
			m_PredefinedProfiles.ForEach(profile => { profile.Predefined = true; });

			m_Layouts = m_Settings.SheetLayouts;
			m_PredefinedLayouts = m_PredefinedSettings.SheetLayouts;
			m_Layouts.ForEach(layout => { layout.Predefined = false; });
			m_PredefinedLayouts.ForEach(layout => { layout.Predefined = true; });

			// Layouts are merged before LoadProfile, which looks the profile's layout up in
			// m_AllLayouts.
			LoadCaption();
			LoadProfiles();

			m_Profile = m_AllProfiles.FirstOrDefault(profile => profile.Name == m_Settings.ProfileName);
			if(m_Profile == null) {
				// The merged list cannot be empty here: it has the user profiles, or the
				// predefined ones, or the default created above.
				m_Profile = m_AllProfiles[0];
				MessageBox.Show(String.Format("The last used profile \"{0}\" was not found.", m_Settings.ProfileName),
					"Previous Profile Missing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				m_Settings.ProfileName = m_Profile.Name;
			}
			LoadSheetLayouts();
			LoadPrinters();

			LoadProfile();
		}

		void LoadCaption() {
			var activation = new Activation(Profile.ProgramInfo.Id);
			// Expiring trials count as production and skip the print prompt; Expired and
			// unlicensed do not.
			m_Production = false;
			string status;
			switch(activation.GetStatus()) {
				case Activation.Status.Production:
					status = "";
					m_Production = true;
					break;
				case Activation.Status.Expired:
					status = " - Trial mode (Expired)";
					break;
				case Activation.Status.Expiring:
					status = " - Trial mode (" + activation.ExpirationDate.ToShortDateString() + ")";
					m_Production = true;
					break;
				default:
					status = " - Unlicensed";
					break;
			}

			Text = String.Format(m_CaptionFormat, Profile.ProgramInfo.Label, Utilities.GetAssemblyVersion(this.GetType()), status);
		}

		void LoadSheetLayouts() {
			// A user layout hides a predefined one with the same name; the result is sorted by
			// Name while the combo shows DisplayName.
			m_AllLayouts = new List<SheetLayout>(m_Layouts);
			m_AllLayouts.AddRange(m_PredefinedLayouts.
				Where(predefinedLayout => !m_Layouts.Exists(layout => layout.Name == predefinedLayout.Name)));
			m_AllLayouts = m_AllLayouts.OrderBy(layout => layout.Name).ToList();

			lstSheetLayouts.Items.Clear();
			lstSheetLayouts.Items.AddRange(m_AllLayouts.Select(layout => layout.DisplayName).ToArray());
		}

		void LoadPrinters() {
			string[] printerNames = PrinterSettings.InstalledPrinters.Cast<string>().OrderBy(name => name).ToArray();

			var items = lstPrinterNames.Items;
			items.Clear();
			// The Default entry always comes first, followed by the installed printers sorted by
			// name.
			items.Add(DefaultPrinterText);
			items.AddRange(printerNames);
		}

		/// <summary>
		/// Every caller runs this inside DoLoading, so setting the controls does not fire their
		/// handlers back into the profile.
		/// </summary>
		void LoadProfile() {
			// Every radio is set explicitly, true or false, so the controls show exactly the
			// profile's choices.
			radioFolderFile.Checked = m_Profile.LabelType == LabelType.FolderFile;
			panelFolderFileName.Enabled = radioFolderFile.Checked;
			txtFolder.Text = m_Profile.Folder;
			txtPrefix.Text = m_Profile.Prefix;

			radioRange.Checked = m_Profile.QuantityType == QuantityType.Range;
			panelRange.Enabled = radioRange.Checked;
			txtRangeFrom.Text = m_Profile.RangeFrom;
			numericFolderFileSheets.Value = m_Profile.FolderFileSheets;
			numericDuplicates.Value = m_Profile.Duplicates;
			radioSingle.Checked = m_Profile.QuantityType == QuantityType.Single;
			panelSingle.Enabled = radioSingle.Checked;
			txtSingleValue.Text = m_Profile.SingleValue;
			radioTopLeft.Checked = m_Profile.PageLocation == PageLocation.TopLeft;
			radioBottomLeft.Checked = m_Profile.PageLocation == PageLocation.BottomLeft;
			radioTopCenter.Checked = m_Profile.PageLocation == PageLocation.TopCenter;
			radioBottomCenter.Checked = m_Profile.PageLocation == PageLocation.BottomCenter;
			radioTopRight.Checked = m_Profile.PageLocation == PageLocation.TopRight;
			radioBottomRight.Checked = m_Profile.PageLocation == PageLocation.BottomRight;

			radioFixedValue.Checked = m_Profile.LabelType == LabelType.FixedValue;
			panelFixedValues.Enabled = radioFixedValue.Checked;
			numericFixedValueSheets.Value = m_Profile.FixedValueSheets;

			m_Layout = m_AllLayouts.FirstOrDefault(layout => layout.Name == m_Profile.LayoutName);
			// A missing layout is replaced with the first merged layout; since the clone is taken
			// afterwards, the replacement does not count as an edit.
			if(m_Layout == null) {
				MessageBox.Show(String.Format("The layout \"{0}\" for profile \"{1}\" no longer exists.\r\n" +
					"The layout will be changed to \"{2}\"", m_Profile.LayoutName, m_Profile.Name, m_AllLayouts[0].Name),
					"Layout Not Found", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				m_Layout = m_AllLayouts[0];
				m_Profile.LayoutName = m_Layout.Name;
			}
			m_Profile.Layout = m_Layout;
			lstSheetLayouts.SelectedItem = m_Layout.DisplayName;

			string printerName = m_Profile.PrinterName == Utilities.DefaultPrinter ? DefaultPrinterText : m_Profile.PrinterName;
			lstPrinterNames.SelectedItem = printerName;

			// Snapshot of the user list, taken after any addition by NewProfile, so reset and
			// delete start from the list that includes it.
			m_OriginalProfiles = new List<Profile>(m_Profiles);
			LoadProfiles();
			LoadProfileNames();

			LoadFixedValues();

			LoadCheckPrintProfileName();
			LoadCheckPrintText();
			UpdatePrintProfileNameEnabled();

			UpdateRangeTo();

			UpdatePrinterSettings();

			// A freshly loaded profile counts as unchanged, so Save and Reset start disabled.
			UpdateProfileStatus(false);

			// Taken last, after RangeTo and the layout are settled, so derived values are part of
			// the baseline and not flagged as edits.
			m_OriginalProfile = m_Profile.Clone();

			lstProfileNames.Focus();
		}

		void LoadProfiles() {
			// Same merge as the layouts: user profiles first, then predefined ones with names not
			// used by the user, sorted by name.
			m_AllProfiles = new List<Profile>(m_Profiles);
			m_AllProfiles.AddRange(m_PredefinedProfiles.
				Where(predefinedProfile => !m_Profiles.Exists(profile => profile.Name == predefinedProfile.Name)));
			m_AllProfiles = m_AllProfiles.OrderBy(profile => profile.Name).ToList();

			m_OriginalAllProfiles = new List<Profile>(m_AllProfiles);
		}

		void LoadProfileNames() {
			lstProfileNames.Items.Clear();
			lstProfileNames.Items.AddRange(m_AllProfiles.Select(profile => profile.Name).ToArray());
			lstProfileNames.SelectedItem = m_Profile.Name;
		}

		void LoadFixedValues() {
			lstFixedValues.Items.Clear();
			lstFixedValues.Items.AddRange(m_Profile.FixedValues.ToArray());
			lstFixedValues.Text = m_Profile.FixedValue;
		}

		void LoadCheckPrintProfileName() {
			// Index 0 or 1 comes from the label type; the check box's text changes with it.
			checkPrintProfileName.Checked = m_Profile.PrintName[(int)m_Profile.LabelType];
			checkPrintProfileName.Text = m_PrintProfileText[(int)m_Profile.LabelType];
		}

		void LoadCheckPrintText() {
			checkPrintText.Checked = m_Profile.PrintText[(int)m_Profile.LabelType];
			checkPrintText.Text = m_PrintTextLabel[(int)m_Profile.LabelType];
		}
		#endregion

		void DoLoading(Action action) {
			try {
				// The decrement is in finally, so an exception in the action cannot leave the form
				// stuck in loading.
				m_Loading++;

				action();
			}
			finally {
				m_Loading--;
			}
		}

		#region Profile Operations
		void NewProfile(Profile currentProfile) {
			DoLoading(() => {
				// The check runs on the dialog's input; None rejects a name. Names of predefined
				// profiles count as taken, so a new profile cannot hide one.
				var dialog = new NameDialog("Create New Profile", currentProfile.Name, name => {
					if(name == String.Empty) {
						MessageBox.Show("Please enter a profile name.", "Profile Name Required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return DialogResult.None;
					}

					if(m_OriginalAllProfiles.Exists(profile => profile.Name == name)) {
						MessageBox.Show(String.Format(
							"A profile with the name \"{0}\" already exists.\r\nPlease choose a different name.", name),
							"Existing Profile", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return DialogResult.None;
					}

					// The clone is named and made current only once a name is accepted.
					m_Profile = currentProfile;
					m_Profile.Name = name;

					return DialogResult.OK;
				});
				if(dialog.ShowDialog(this) == DialogResult.Cancel) {
					return;
				}

				m_Profile.Predefined = false;
				// The new profile joins the user list; it reaches disk on the next SaveSettings,
				// at the latest when the window closes.
				m_Profiles.Add(m_Profile);

				LoadProfile();
				lstProfileNames.Focus();
			});
		}

		void RenameProfile() {
			DoLoading(() => {
				Profile existingProfile = null;
				var dialog = new NameDialog("Rename Profile", m_Profile.Name, name => {
					// Entering the unchanged name is treated as Cancel.
					if(name == m_Profile.Name) {
						return DialogResult.Cancel;
					}

					if(name == String.Empty) {
						MessageBox.Show("Please enter a profile name.", "Profile Name Required", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return DialogResult.None;
					}

					existingProfile = m_OriginalAllProfiles.
						FirstOrDefault(profile => profile.Name == name && profile != m_Profile);
					// Unlike a new profile, a rename may take an existing name after a question: a
					// predefined profile then becomes hidden, and a user profile is removed below.
					if(existingProfile != null) {
						var message = (existingProfile.Predefined ?
							"A predefined profile with the name \"{0}\" already exists.\r\nThis profile will supercede the predefined profile." +
								"\r\n(Remove or rename this profile later to use the predefined profile.)\r\n\r\nRename this profile?"
							: "A profile with the name \"{0}\" already exists.\r\nThis profile will replace the existing profile"
								+ "\r\n\r\nRename this profile?");
						var title = existingProfile.Predefined ? "Predefined Profile Exists" : "Profile Exists";

						if(DialogResult.No == MessageBox.Show(String.Format(message, name),
							title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)) {
							return DialogResult.None;
						}
					}

					m_Profile.Name = name;
					return DialogResult.OK;
				});
				if(dialog.ShowDialog(this) == DialogResult.Cancel) {
					return;
				}

				// Rebuilt from the snapshot taken at load, then the replaced profile is removed;
				// UpdateProfile then sees the new name as an unsaved change.
				m_Profiles = new List<Profile>(m_OriginalProfiles);
				if(existingProfile != null) {
					m_Profiles.Remove(existingProfile);
				}

				LoadProfiles();
				LoadProfileNames();

				UpdateProfile();
				lstProfileNames.Focus();
			});
		}

		void ResetProfile() {
			DoLoading(() => {
				// m_Profiles becomes the very list captured in LoadProfile, not a copy. The edited
				// instance is swapped for the untouched clone in the list it came from.
				m_Profiles = m_OriginalProfiles;
				var profiles = m_OriginalProfile.Predefined ? m_PredefinedProfiles : m_Profiles;
				profiles.Remove(m_Profile);

				m_Profile = m_OriginalProfile;
				profiles.Add(m_Profile);

				LoadProfile();
			});
		}

		void DeleteProfile() {
			DoLoading(() => {
				if(DialogResult.Yes == MessageBox.Show(
					String.Format("Permanently delete profile \"{0}\"?", m_Profile.Name),
					"Delete profile", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)) {
					// The neighbour to select comes from the merged snapshot: the previous profile
					// if the deleted one was last, otherwise the next one. Deleting C from A, B, C
					// picks B, and so does deleting A.
					var profileIndex = m_OriginalAllProfiles.FindIndex(profile => profile == m_Profile);

					m_Profiles = m_OriginalProfiles;
					m_Profiles.Remove(m_Profile);

					if(profileIndex == m_OriginalAllProfiles.Count - 1) {
						profileIndex--;
					}
					else {
						profileIndex++;
					}

					// Index -1 means the only profile was deleted; a default profile is created
					// with the deleted profile's layout.
					if(profileIndex >= 0) {
						m_Profile = m_OriginalAllProfiles[profileIndex];
					}
					else {
						m_Profile = new Profile();
						m_Profile.Layout = m_OriginalProfile.Layout;
						m_Profile.LayoutName = m_Profile.Layout.Name;
						m_Profiles.Add(m_Profile);
						MessageBox.Show("The only existing profile was deleted. A default profile has been created.",
							"Default profile created", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					LoadProfile();
				}
			});
		}

		/// <summary>
		/// Cancel tells the caller to stop; Save means nothing changed or the changes were written;
		/// NoSave means the edits were discarded by a reset.
		/// </summary>
		enum SaveStatus { Cancel, Save, NoSave }
		SaveStatus SaveProfile(bool ask) {
			// An unchanged profile writes nothing and lets the caller go on.
			if(m_Profile.Equals(m_OriginalProfile)) {
				return SaveStatus.Save;
			}

			var result = SaveStatus.Save;
			if(ask) {
				var dialogResult = MessageBox.Show(String.Format("Save changes to profile \"{0}\"?", m_Profile.Name),
					"Unsaved Profile Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if(dialogResult == DialogResult.Cancel) {
					return SaveStatus.Cancel;
				}
				if(dialogResult == DialogResult.No) {
					result = SaveStatus.NoSave;
				}
			}
			if(result == SaveStatus.NoSave) {
				// Reset to original don't edit anything
				ResetProfile();
				return SaveStatus.NoSave;
			}

			DoLoading(() => {
				// LoadProfile makes the current edits the new baseline before SaveSettings reads
				// m_OriginalProfile.Name as the last profile, so a renamed profile is stored under
				// its new name.
				LoadProfile();
				SaveSettings();
			});

			return result;
		}
		#endregion

		#region Save
		private void SaveConfig() {
			// Stored so the next Load can put the window back at this place and size.
			m_Config.MainFormRectangle = new Rectangle(this.Location, this.Size);
			XWriter.WriteFile(m_ConfigPath, m_ConfigId, m_Config);
		}

		private void SaveSettings() {
			// Only user profiles and layouts are written, sorted by name; predefined ones are
			// always read again from their own file.
			m_Settings.ProfileName = m_OriginalProfile.Name;
			m_Settings.Profiles = m_Profiles.OrderBy(profile => profile.Name).ToList();
			m_Settings.SheetLayouts = m_Layouts.OrderBy(layout => layout.Name).ToList();
			XWriter.WriteFile(m_SettingsPath, m_SettingsId, m_Settings);
		}
		#endregion

		string DefaultPrinterText {
			get {
				// A new PrinterSettings reads the current system default on each call, so the
				// label shows the default printer's name at that moment.
				return String.Format("Default   [ {0} ]", new PrinterSettings().PrinterName);
			}
		}

		string DefaultPrinter {
			get {
				return new PrinterSettings().PrinterName;
			}
		}

		private void btnHelp_Click(object sender, EventArgs e) {
			// Opens the online help page.
			Utilities.OpenWebPage("http://dorrenia.example/barcodegenerator/barcodegenerator-help");
		}
	}
}
