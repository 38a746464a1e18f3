/*
 * Edits printed label-sheet layouts: margins, label size, spacing, grid counts, font sizes, units
 * and paper size. Each control handler writes its value into m_Layout and then calls UpdateLayout.
 * UpdateLayout compares the layout with m_OriginalLayout, a clone taken by LoadLayout, to enable
 * Save and Reset or, for a predefined layout, to offer a custom copy. Custom layouts and
 * predefined ones are merged by LoadLayouts into one name-sorted list for the selector, and a
 * custom layout hides a predefined one of the same name. Switching layouts, creating one and
 * closing all pass through SaveLayout first, which can ask, check the fit on the paper and cancel
 * the step, while code-driven control updates run inside DoLoading so the handlers ignore the
 * events they raise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using GALRANIA.Common;

namespace CB_BarCodeGenerator.Dialogs
{
    internal partial class SheetLayoutDialog : Form
    {
        /// <summary>
        /// Holds the saved window rectangle, read on load and written when the dialog closes.
        /// </summary>
        private Config m_Config;
        /// <summary>
        /// The layout under edit, changed in place by the handlers; it is an element of m_Layouts
        /// or of the predefined list, or a new object that NewLayout adds to m_Layouts.
        /// </summary>
        private SheetLayout m_Layout;
        /// <summary>
        /// Clone taken at the end of LoadLayout; equality with it decides whether there are unsaved
        /// edits, and ResetLayout puts it back.
        /// </summary>
        private SheetLayout m_OriginalLayout;
        /// <summary>
        /// Custom layouts. Reset, Rename and Delete replace this reference with another list, so a
        /// caller should read the Layouts property after the dialog rather than keep the list it
        /// passed in.
        /// </summary>
        private List<SheetLayout> m_Layouts;
        /// <summary>
        /// Copy of m_Layouts taken by each LoadLayout; Rename, Reset and Delete rebuild the custom
        /// list from it.
        /// </summary>
        private List<SheetLayout> m_OriginalLayouts;
        private List<SheetLayout> m_PredefinedLayouts;
        private List<Profile> m_Profiles;
        private Profile m_Profile;
        /// <summary>
        /// Custom layouts plus the predefined ones they don't shadow, sorted by name; the selector
        /// is filled from it and a chosen display name is looked up in it.
        /// </summary>
        private List<SheetLayout> m_AllLayouts;
        /// <summary>
        /// Snapshot of m_AllLayouts from the last LoadLayouts, used for the name checks in New and
        /// Rename and to pick a neighbour after Delete.
        /// </summary>
        private List<SheetLayout> m_OriginalAllLayouts;
        /// <summary>
        /// Upper limit for the six dimension fields, indexed by the same units index as Unit.Label.
        /// </summary>
        private readonly decimal[] m_MaxSizes = new decimal[] { 100M, 1000M, 40M };
        /// <summary>
        /// Smallest label height and width, a quarter inch; LoadUnitDependentValues sets its Units
        /// to the layout's before its Value becomes the minimum.
        /// </summary>
        private DecimalDimension m_MinLabelSide = new DecimalDimension(Units.In, 0.25M);
        private readonly PrinterSettings.PaperSizeCollection m_PaperSizes;
        /// <summary>
        /// Called after each completed save, once the edited layout has become the new baseline.
        /// </summary>
        private Action m_SaveAction;
        /// <summary>
        /// True while any DoLoading call runs; every change handler returns at once then.
        /// </summary>
        private bool Loading { get { return m_Loading > 0; } }
        private int m_Loading;
        /// <summary>
        /// Units text for the fit messages, taken from Unit.LabelInText at the layout's units
        /// index.
        /// </summary>
        private string InTextUnitsLabel { get { return Unit.LabelInText[(int)m_Layout.Units]; } }
        /// <summary>
        /// The layout shown when the dialog closes, which may differ from the one passed in.
        /// </summary>
        internal SheetLayout SheetLayout { get { return m_Layout; } }

        internal List<SheetLayout> Layouts { get { return m_Layouts; } }

        /// <summary>
        /// The designed size becomes the minimum and the maximum height equals it, so the dialog
        /// can only be widened, up to the primary screen's width; the constructor only stores its
        /// arguments and the controls are filled in Load.
        /// </summary>
        internal SheetLayoutDialog(SheetLayout layout, List<SheetLayout> layouts, List<SheetLayout> predefinedLayouts, Profile profile, List<Profile> profiles, PrinterSettings printerSettings, Config config, Action saveAction)
        {
            InitializeComponent();
            MinimumSize = Size;
            MaximumSize = new Size(Screen.PrimaryScreen.Bounds.Width, MinimumSize.Height);
            m_Layout = layout;
            m_Layouts = layouts;
            m_PredefinedLayouts = predefinedLayouts;
            m_Profiles = profiles;
            m_Profile = profile;
            // Mono throws for a printer that is not installed, where .NET gives an empty list;
            // LoadPaperSizes then lists the layout's own paper size.
            try
            {
                m_PaperSizes = printerSettings.PaperSizes;
            }
            catch (InvalidPrinterException)
            {
                m_PaperSizes = new PrinterSettings.PaperSizeCollection(new PaperSize[0]);
            }
            m_Config = config;
            m_SaveAction = saveAction;
        }

        private void SheetLayoutDialog_Load(object sender, EventArgs e)
        {
            // An empty rectangle keeps the designed place and size; Mono does not raise a size of
            // 0 x 0 to the minimum size.
            if (m_Config.SheetLayoutRectangle != Rectangle.Empty)
            {
                Location = m_Config.SheetLayoutRectangle.Location;
                Size = m_Config.SheetLayoutRectangle.Size;
            }

            // The first fill runs under the loading guard so the values set in the controls are
            // not written back into the layout.
            DoLoading(() =>
            {
                LoadLayout();
            });
        }

        /// <summary>
        /// A resize changes the width of the two stretching combo boxes, so their tooltips are
        /// refreshed through Utilities.SetLongTextToolTip.
        /// </summary>
        private void SheetLayoutDialog_SizeChanged(object sender, EventArgs e)
        {
            UpdateLongTextToolTip(lstDisplayLayouts);
            UpdateLongTextToolTip(lstPaperSizes);
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Alt+L, Alt+U and Alt+P before the focused control and
        /// opens the matching drop-down list, the letters the labels mark as mnemonics.
        /// </summary>
        private void SheetLayoutDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (ModifierKeys == Keys.Alt)
            {
                if (e.KeyCode == Keys.L)
                {
                    lstDisplayLayouts.DroppedDown = true;
                }
                if (e.KeyCode == Keys.U)
                {
                    lstUnits.DroppedDown = true;
                }
                if (e.KeyCode == Keys.P)
                {
                    lstPaperSizes.DroppedDown = true;
                }
            }
        }

        private void combo_Resize(object sender, EventArgs e)
        {
            ((ComboBox)sender).SelectionLength = 0;
        }

        #region Event handlers
        private void lstDisplayLayouts_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Loading) return;

            string selectedDisplayName = (string)lstDisplayLayouts.Items[lstDisplayLayouts.SelectedIndex];
            // Choosing the layout already shown only beeps.
            if (selectedDisplayName == m_Layout.DisplayName)
            {
                Console.Beep();
                return;
            }

            // On Cancel the combo already shows the new choice, so SetLayout is posted with
            // BeginInvoke to run after this event and put the current layout's name back.
            SaveStatus saveStatus = SaveLayout(true);
            if (saveStatus == SaveStatus.Cancel)
            {
                BeginInvoke(new Action(SetLayout));
            }
            else
            {
                DoLoading(() =>
                {
                    // The target is looked up after SaveLayout, which may reload the lists, by the
                    // display name read before it; First throws if nothing matches.
                    m_Layout = m_AllLayouts.First(layout => layout.DisplayName == selectedDisplayName);
                    LoadLayout();
                });
            }
        }

        /// <summary>
        /// Puts the selector back on the layout still being edited, under the guard so no change
        /// handler runs.
        /// </summary>
        private void SetLayout()
        {
            DoLoading(() =>
            {
                lstDisplayLayouts.SelectedItem = m_Layout.DisplayName;
                lstDisplayLayouts.Focus();
                UpdateLongTextToolTip(lstDisplayLayouts);
            });
        }

        private void lstUnits_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Loading) return;

            string unitText = (string)lstUnits.SelectedItem;
            // The chosen text's index in Unit.Label is taken as the Units value; UpdateUnits
            // reloads every unit-dependent control before UpdateLayout compares with the baseline.
            m_Layout.Units = (Units)Array.IndexOf(Unit.Label, unitText);
            UpdateUnits();
            UpdateLayout();
        }

        private void numericRows_ValueChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            // Each numeric handler writes its control's value into the matching layout member and
            // then runs UpdateLayout; changes made by code are dropped by the Loading guard.
            m_Layout.LabelRows = (int)numericRows.Value;
            UpdateLayout();
        }

        private void numericColumns_ValueChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            m_Layout.LabelColumns = (int)numericColumns.Value;
            UpdateLayout();
        }

        private void numericTopMargin_ValueChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            m_Layout.TopMargin.Value = numericTopMargin.Value;
            UpdateLayout();
        }

        private void numericSideMargin_ValueChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            m_Layout.SideMargin.Value = numericSideMargin.Value;
            UpdateLayout();
        }

        private void numericLabelHeight_ValueChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            m_Layout.LabelHeight.Value = numericLabelHeight.Value;
            UpdateLayout();
        }

        private void numericLabelWidth_ValueChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            m_Layout.LabelWidth.Value = numericLabelWidth.Value;
            UpdateLayout();
        }

        private void numericVerticalSpacing_ValueChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            m_Layout.VerticalSpacing.Value = numericVerticalSpacing.Value;
            UpdateLayout();
        }

        private void numericHorizontalSpacing_ValueChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            m_Layout.HorizontalSpacing.Value = numericHorizontalSpacing.Value;
            UpdateLayout();
        }

        private void lstPaperSizes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            // SelectedIndexChanged also fires when LoadPaperSizes selects an item, which the
            // Loading guard filters out.
            m_Layout.PaperSize = ((PaperSizeItem)lstPaperSizes.SelectedItem).PaperSize;
            UpdateLayout();
        }

        private void numericTitleFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            // Font sizes are stored as float, but LoadLayout shows them truncated to whole
            // numbers.
            m_Layout.TitleFontSize = (float)numericTitleFontSize.Value;
            UpdateLayout();
        }

        private void numericLabelFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            m_Layout.LabelFontSize = (float)numericLabelFontSize.Value;
            UpdateLayout();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            DoLoading(() =>
            {
                // The edited values are cloned before SaveLayout, because answering No there
                // resets m_Layout to the saved version; the new layout is built from the clone,
                // and Cancel leaves everything as it was.
                SheetLayout currentLayout = m_Layout.Clone();
                SaveStatus saveStatus = SaveLayout(true);
                if (saveStatus == SaveStatus.Cancel) return;
                NewLayout(currentLayout);
            });
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            RenameLayout();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            DoLoading(() =>
            {
                ResetLayout();
            });
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DoLoading(() =>
            {
                DeleteLayout();
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DoLoading(() =>
            {
                // From the Save button nothing is asked; only the paper-fit check can stop the
                // save.
                SaveLayout(false);
            });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closing by the Close button or by Escape, as it is the CancelButton, settles unsaved
        /// edits first; Cancel keeps the dialog open, otherwise the window rectangle is stored for
        /// the next opening.
        /// </summary>
        private void SheetLayoutDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveStatus saveStatus = SaveLayout(true);
            if (saveStatus == SaveStatus.Cancel)
            {
                e.Cancel = true;
                return;
            }
            m_Config.SheetLayoutRectangle = new Rectangle(Location, Size);
        }
        #endregion Event handlers

        #region Screen management
        private void UpdateLongTextToolTip(Control control)
        {
            Utilities.SetLongTextToolTip(control, toolTip);
        }

        private void UpdateUnits()
        {
            DoLoading(() =>
            {
                LoadUnitDependentValues();
            });
        }

        /// <summary>
        /// Called after every edit. A change to a predefined layout is not kept: the edited object
        /// is set aside, ResetLayout restores the saved version, and on Yes NewLayout starts a
        /// custom layout from the edited values; otherwise only the selector text and button states
        /// are refreshed.
        /// </summary>
        private void UpdateLayout()
        {
            DoLoading(() =>
            {
                bool layoutChanged = !m_Layout.Equals(m_OriginalLayout);
                if (layoutChanged && m_Layout.Predefined)
                {
                    SheetLayout editedLayout = m_Layout;
                    ResetLayout();
                    // m_Layout is the restored original at this point, so the message names the
                    // predefined layout.
                    if ((DialogResult.Yes == MessageBox.Show(String.Format("Layout \"{0}\" is predefined and cannot be modified.\r\n\r\nDo you want to create a new layout based on this layout?", m_Layout.Name), "Predefined Layout", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1)))
                    {
                        NewLayout(editedLayout);
                    }
                }
                else UpdateLayoutStatus(layoutChanged);
            });
        }

        /// <summary>
        /// Refreshes the selector entry from DisplayName, marks the layout predefined or custom,
        /// disables Delete and Rename for predefined layouts and enables Save and Reset only when
        /// changed is true.
        /// </summary>
        private void UpdateLayoutStatus(bool changed)
        {
            lstDisplayLayouts.Items[lstDisplayLayouts.SelectedIndex] = m_Layout.DisplayName;
            labelPredefinedCustom.Text = m_Layout.Predefined ? "(Predefined)" : "(Custom)";
            btnDelete.Enabled = !m_Layout.Predefined;
            btnRename.Enabled = !m_Layout.Predefined;
            btnSave.Enabled = changed;
            btnReset.Enabled = changed;
            UpdateLongTextToolTip(lstDisplayLayouts);
            UpdateLongTextToolTip(lstPaperSizes);
        }

        /// <summary>
        /// Checks that the grid fits the selected paper, whose size PaperSizeItem gives in the
        /// layout's units. Width is the side margin plus each column's label width and gap, less
        /// the gap after the last column: side margin 1 and 3 columns of 6 with spacing 0.5 give 1
        /// + 3 × 6.5 − 0.5 = 20. Height works the same way with the top margin, rows, label height
        /// and vertical spacing.
        /// </summary>
        private SaveStatus CheckLayout(bool allowCancel)
        {
            PaperSizeItem paperSize = (PaperSizeItem)lstPaperSizes.SelectedItem;
            decimal width = m_Layout.SideMargin.Value + m_Layout.LabelColumns * (m_Layout.LabelWidth.Value + m_Layout.HorizontalSpacing.Value) - m_Layout.HorizontalSpacing.Value;
            if (width > paperSize.Width.Value)
            {
                // With allowCancel the box offers Yes, No and Cancel with Cancel as default,
                // otherwise Yes and No with No as default; Yes moves on to the next check.
                DialogResult dr = MessageBox.Show(String.Format("The layout width {0:g4} exceeds the {1} paper width {2:g4}{3}.\r\n\r\nSave this layout anyway?", width, paperSize.PaperSize.PaperName, paperSize.Width.Value, InTextUnitsLabel), "Layout Wide", allowCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, allowCancel ? MessageBoxDefaultButton.Button3 : MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.No) return SaveStatus.NoSave;
                if (dr == DialogResult.Cancel) return SaveStatus.Cancel;
            }

            decimal height = m_Layout.TopMargin.Value + m_Layout.LabelRows * (m_Layout.LabelHeight.Value + m_Layout.VerticalSpacing.Value) - m_Layout.VerticalSpacing.Value;
            if (height > paperSize.Height.Value)
            {
                DialogResult dr = MessageBox.Show(String.Format("The layout height {0:g4} exceeds the {1} paper height {2:g4}{3}.\r\n\r\nSave this layout anyway?", height, paperSize.PaperSize.PaperName, paperSize.Height.Value, InTextUnitsLabel), "Layout Tall", allowCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, allowCancel ? MessageBoxDefaultButton.Button3 : MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.No) return SaveStatus.NoSave;
                if (dr == DialogResult.Cancel) return SaveStatus.Cancel;
            }
            return SaveStatus.Save;
        }

        /// <summary>
        /// The validator rejects, by returning None, an empty name or one used by any listed
        /// layout, custom or predefined. Only an accepted name replaces m_Layout with the given
        /// layout, which is then marked custom, added to m_Layouts and loaded, so it becomes the
        /// baseline with no pending changes.
        /// </summary>
        private void NewLayout(SheetLayout currentLayout)
        {
            DoLoading(() =>
            {
                NameDialog nameDialog = new NameDialog("Create New Layout", currentLayout.Name, delegate(string name)
                {
                    if (name == String.Empty)
                    {
                        MessageBox.Show("Please enter a layout name.", "Layout Name Required", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return DialogResult.None;
                    }
                    if (m_OriginalAllLayouts.Exists(layout => layout.Name == name))
                    {
                        MessageBox.Show(String.Format("A layout with the name \"{0}\" already exists.\r\nPlease choose a different name.", name), "Existing Layout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return DialogResult.None;
                    }
                    m_Layout = currentLayout;
                    m_Layout.Name = name;
                    return DialogResult.OK;
                });
                if (nameDialog.ShowDialog(this) == DialogResult.Cancel) return;
                m_Layout.Predefined = false;
                m_Layouts.Add(m_Layout);
                LoadLayout();
                lstDisplayLayouts.Focus();
            });
        }

        /// <summary>
        /// The validator returns Cancel for the unchanged name, and a Cancel result ends the method
        /// with nothing changed. A name used by another layout needs confirmation: a predefined one
        /// is then hidden by this custom layout in LoadLayouts, while a custom one is removed from
        /// the rebuilt list below.
        /// </summary>
        private void RenameLayout()
        {
            DoLoading(() =>
            {
                SheetLayout existingLayout = null;
                NameDialog nameDialog = new NameDialog("Rename Layout", m_Layout.Name, delegate(string name)
                {
                    if (name == m_Layout.Name) return DialogResult.Cancel;
                    if (name == String.Empty)
                    {
                        MessageBox.Show("Please enter a layout name.", "Layout Name Required", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return DialogResult.None;
                    }
                    existingLayout = m_OriginalAllLayouts.FirstOrDefault(layout => layout.Name == name && layout != m_Layout);
                    if (existingLayout != null)
                    {
                        string text = existingLayout.Predefined ? "A predefined layout with the name \"{0}\" already exists.\r\nThis layout will supercede the predefined layout.\r\n(Remove or rename this layout later to use the predefined layout.)\r\n\r\nRename this layout?" : "A layout with the name \"{0}\" already exists.\r\nThis layout will replace the existing layout.\r\n\r\nRename this layout?";
                        string caption = existingLayout.Predefined ? "Predefined Layout Exists" : "Layout Exists";
                        if (DialogResult.No == MessageBox.Show(String.Format(text, name), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                        {
                            return DialogResult.None;
                        }
                    }
                    m_Layout.Name = name;
                    return DialogResult.OK;
                });
                if (nameDialog.ShowDialog(this) == DialogResult.Cancel) return;
                // The custom list is rebuilt from the snapshot before the clash is removed, then
                // the merged list and selector are reloaded. UpdateLayout compares against the
                // old-name baseline, so Reset restores the old name and a save moves profiles to
                // the new one.
                m_Layouts = new List<SheetLayout>(m_OriginalLayouts);
                if (existingLayout != null)
                {
                    m_Layouts.Remove(existingLayout);
                }
                LoadLayouts();
                LoadDisplayLayouts();
                UpdateLayout();
                lstDisplayLayouts.Focus();
            });
        }

        /// <summary>
        /// Swaps the edited object for the saved clone in whichever list holds it. LoadLayout then
        /// clones m_OriginalLayout again, so later edits to the restored object leave the baseline
        /// untouched.
        /// </summary>
        private void ResetLayout()
        {
            DoLoading(() =>
            {
                // After this assignment m_Layouts and m_OriginalLayouts are one list, so the
                // remove and add below change both, or the predefined list for a predefined
                // layout. LoadLayout then takes a fresh copy for m_OriginalLayouts.
                m_Layouts = m_OriginalLayouts;
                List<SheetLayout> layouts = m_OriginalLayout.Predefined ? m_PredefinedLayouts : m_Layouts;
                layouts.Remove(m_Layout);
                m_Layout = m_OriginalLayout;
                layouts.Add(m_Layout);
                LoadLayout();
            });
        }

        private void DeleteLayout()
        {
            DoLoading(() =>
            {
                // Builds one tab-indented line per profile whose LayoutName matches; the note
                // about those profiles is added to the question only when the text is not empty.
                string associatedProfiles = m_Profiles.Where(profile => profile.LayoutName == m_Layout.Name).Select(profile => profile.Name).Aggregate("", (list, name) => list + "\t" + name + "\r\n");
                if ((DialogResult.Yes == MessageBox.Show(String.Format("Permanently delete layout \"{0}\"?\r\n\r\n" + (associatedProfiles.Length > 0 ? "Note: Layout \"{0}\" is in use by the following profiles:\r\n{1}You will be notified when you use these profiles.\r\n\r\n" : ""), m_Layout.Name, associatedProfiles), "Delete Layout", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)))
                {
                    // The next layout is picked by position in the sorted snapshot: the following
                    // entry, or the previous one when the last entry is deleted. With A, B, C,
                    // deleting C or A selects B; deleting the only entry gives −1, and a default
                    // layout is created and added.
                    int layoutIndex = m_OriginalAllLayouts.FindIndex(layout => layout == m_Layout);
                    // Delete is enabled only for custom layouts, so the removal targets the custom
                    // list.
                    m_Layouts = m_OriginalLayouts;
                    m_Layouts.Remove(m_Layout);

                    if (layoutIndex == m_OriginalAllLayouts.Count - 1) layoutIndex--;
                    else layoutIndex++;
                    if (layoutIndex >= 0)
                    {
                        m_Layout = m_OriginalAllLayouts[layoutIndex];
                    }
                    else
                    {
                        m_Layout = new SheetLayout();
                        m_Layouts.Add(m_Layout);
                        MessageBox.Show("The only existing layout was deleted. A default layout has been created.", "Default Layout Created", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    LoadLayout();

                }
            });
        }

        /// <summary>
        /// Returns Save when nothing is pending or the save went through, NoSave when the edits
        /// were not saved, and Cancel when the caller must abort its step. With ask it first offers
        /// Yes, No and Cancel; a Yes, or any call without ask, then goes through CheckLayout, which
        /// may still refuse.
        /// </summary>
        private SaveStatus SaveLayout(bool ask)
        {
            if (m_Layout.Equals(m_OriginalLayout)) return SaveStatus.Save;
            SaveStatus saveStatus = SaveStatus.Save;
            if (ask)
            {
                DialogResult dr = MessageBox.Show(String.Format("Save changes to layout \"{0}\"?", m_Layout.Name), "Unsaved Layout Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Cancel) return SaveStatus.Cancel;
                if (dr == DialogResult.No) saveStatus = SaveStatus.NoSave;
            }
            if (saveStatus == SaveStatus.Save)
            {
                saveStatus = CheckLayout(ask);
            }
            if (saveStatus == SaveStatus.Cancel)
            {
                return SaveStatus.Cancel;
            }
            else if (saveStatus == SaveStatus.NoSave)
            {
                // Answering No discards the edits by restoring the saved version. From Save, No
                // only leaves the edits unsaved.
                if (ask) ResetLayout();
                return SaveStatus.NoSave;
            }
            // On a rename, profiles still naming the old layout, other than m_Profile, are moved
            // to the new name; the layout is then reloaded as the baseline before m_SaveAction is
            // called.
            DoLoading(() =>
            {
                if (m_Layout.Name != m_OriginalLayout.Name)
                {
                    m_Profiles.Where(profile => profile.LayoutName == m_OriginalLayout.Name && profile != m_Profile).ForEach(profile => profile.LayoutName = m_Layout.Name);
                }
                LoadLayout();
                m_SaveAction();
            });
            return saveStatus;
        }
        #endregion Screen management

        #region Data management
        /// <summary>
        /// Shows m_Layout and makes it the baseline; callers run it under DoLoading because every
        /// Value or selection it sets raises a change event. The list snapshots are taken here, and
        /// m_OriginalLayout is cloned last, after LoadUnitDependentValues has set the dimension
        /// units, so the clone carries those settings and Save and Reset start disabled.
        /// </summary>
        private void LoadLayout()
        {
            numericRows.Value = m_Layout.LabelRows;
            numericColumns.Value = m_Layout.LabelColumns;
            numericTitleFontSize.Value = (int)m_Layout.TitleFontSize;
            numericLabelFontSize.Value = (int)m_Layout.LabelFontSize;
            m_OriginalLayouts = new List<SheetLayout>(m_Layouts);
            LoadLayouts();
            LoadUnitDependentValues();
            UpdateLayoutStatus(false);
            m_OriginalLayout = m_Layout.Clone();
            lstDisplayLayouts.Focus();
        }

        /// <summary>
        /// Adds each predefined layout whose name no custom layout uses, so a custom layout shadows
        /// a predefined one of the same name, then sorts by name and snapshots the result.
        /// </summary>
        private void LoadLayouts()
        {
            m_AllLayouts = new List<SheetLayout>(m_Layouts);
            m_AllLayouts.AddRange(m_PredefinedLayouts.Where(predefinedLayout => !m_Layouts.Exists(layout => layout.Name == predefinedLayout.Name)));
            m_AllLayouts = m_AllLayouts.OrderBy(layout => layout.Name).ToList();
            m_OriginalAllLayouts = new List<SheetLayout>(m_AllLayouts);
        }

        /// <summary>
        /// Puts every dimension and the minimum label side into the layout's units, then sets
        /// captions, decimal places and limits before the values, since a NumericUpDown refuses a
        /// Value outside Minimum to Maximum. The paper list is rebuilt last because its sizes are
        /// shown in these units.
        /// </summary>
        private void LoadUnitDependentValues()
        {
            Units units = m_Layout.Units;
            m_MinLabelSide.Units = units;
            m_Layout.TopMargin.Units = units;
            m_Layout.SideMargin.Units = units;
            m_Layout.LabelHeight.Units = units;
            m_Layout.LabelWidth.Units = units;
            m_Layout.VerticalSpacing.Units = units;
            m_Layout.HorizontalSpacing.Units = units;
            string label = Unit.Label[(int)units];
            lstUnits.Text = label;
            labelTopMarginUnits.Text = label;
            labelSideMarginUnits.Text = label;
            labelHeightUnits.Text = label;
            labelWidthUnits.Text = label;
            labelVerticalSpacingUnits.Text = label;
            labelHorizontalSpacingUnits.Text = label;
            numericTopMargin.DecimalPlaces = m_Layout.TopMargin.DecimalPlaces;
            numericSideMargin.DecimalPlaces = m_Layout.SideMargin.DecimalPlaces;
            numericLabelHeight.DecimalPlaces = m_Layout.LabelHeight.DecimalPlaces;
            numericLabelWidth.DecimalPlaces = m_Layout.LabelWidth.DecimalPlaces;
            numericVerticalSpacing.DecimalPlaces = m_Layout.VerticalSpacing.DecimalPlaces;
            numericHorizontalSpacing.DecimalPlaces = m_Layout.HorizontalSpacing.DecimalPlaces;
            numericLabelHeight.Minimum = m_MinLabelSide.Value;
            numericLabelWidth.Minimum = m_MinLabelSide.Value;
            numericTopMargin.Maximum = m_MaxSizes[(int)units];
            numericSideMargin.Maximum = m_MaxSizes[(int)units];
            numericLabelHeight.Maximum = m_MaxSizes[(int)units];
            numericLabelWidth.Maximum = m_MaxSizes[(int)units];
            numericVerticalSpacing.Maximum = m_MaxSizes[(int)units];
            numericHorizontalSpacing.Maximum = m_MaxSizes[(int)units];
            numericTopMargin.Value = m_Layout.TopMargin.Value;
            numericSideMargin.Value = m_Layout.SideMargin.Value;
            numericLabelHeight.Value = m_Layout.LabelHeight.Value;
            numericLabelWidth.Value = m_Layout.LabelWidth.Value;
            numericVerticalSpacing.Value = m_Layout.VerticalSpacing.Value;
            numericHorizontalSpacing.Value = m_Layout.HorizontalSpacing.Value;
            LoadDisplayLayouts();
            LoadPaperSizes();
        }

        /// <summary>
        /// Rebuilds the selector from m_AllLayouts and selects by display name; if two entries
        /// share a display name, the first is selected.
        /// </summary>
        private void LoadDisplayLayouts()
        {
            lstDisplayLayouts.Items.Clear();
            lstDisplayLayouts.Items.AddRange(m_AllLayouts.Select(layout => layout.DisplayName).ToArray());
            lstDisplayLayouts.SelectedItem = m_Layout.DisplayName;
        }

        /// <summary>
        /// Lists the printer's paper sizes in the layout's units and matches the layout's paper by
        /// RawKind only. If the printer has no size of that kind, or none at all, the layout's own
        /// size is inserted at the top, so the First call at the end always finds an entry.
        /// </summary>
        private void LoadPaperSizes()
        {
            bool rawKindFound = false;
            lstPaperSizes.Items.Clear();
            foreach (PaperSize paperSize in m_PaperSizes)
            {
                if (paperSize.RawKind == m_Layout.PaperSize.RawKind) rawKindFound = true;
                lstPaperSizes.Items.Add(new PaperSizeItem(new EPaperSize(paperSize), m_Layout.Units));
            }
            if (!rawKindFound)
            {
                lstPaperSizes.Items.Insert(0, new PaperSizeItem(m_Layout.PaperSize, m_Layout.Units));
            }
            lstPaperSizes.SelectedItem = lstPaperSizes.Items.Cast<PaperSizeItem>().First(paperSizeItem => paperSizeItem.PaperSize.RawKind == m_Layout.PaperSize.RawKind);
        }
        #endregion Data management

        #region Utility functions
        /// <summary>
        /// A counter rather than a flag, so nested calls such as UpdateLayout into ResetLayout into
        /// LoadLayout keep the guard until the outermost one ends; the finally block lowers it even
        /// when the action throws.
        /// </summary>
        private void DoLoading(Action action)
        {
            try
            {
                m_Loading++;
                action();
            }
            finally
            {
                m_Loading--;
            }
        }

        /// <summary>
        /// Combo-box entry that wraps a paper size with its width and height converted to a given
        /// unit. The source sizes are read as hundredths of an inch, so a Width of 850 becomes 8.5
        /// in before conversion.
        /// </summary>
        private class PaperSizeItem
        {
            private Units m_Units;
            /// <summary>
            /// Third argument for the DecimalDimension values, chosen by unit index: 1 for the
            /// first two indices and, for the third, the millimetre equivalent of 0.01 inch.
            /// </summary>
            private decimal[] m_PrecisionMm = new decimal[] { 1M, 1M, (DecimalDimension.Convert(Units.In, Units.Mm, 0.01M)) };
            internal EPaperSize PaperSize;
            internal DecimalDimension Width;
            internal DecimalDimension Height;

            internal PaperSizeItem(EPaperSize paperSize, Units units)
            {
                PaperSize = paperSize;
                m_Units = units;
                decimal precisionMm = m_PrecisionMm[(int)m_Units];
                Width = new DecimalDimension(m_Units, DecimalDimension.Convert(Units.In, m_Units, PaperSize.Width / 100M), precisionMm);
                Height = new DecimalDimension(m_Units, DecimalDimension.Convert(Units.In, m_Units, PaperSize.Height / 100M), precisionMm);
            }

            internal string PaperSizeText
            {
                get
                {
                    return String.Format("{0} ({1} x {2}{3})", PaperSize.PaperName, Width.Value, Height.Value, Unit.LabelInText[(int)m_Units]);
                }
            }

            /// <summary>
            /// The combo box shows this text: the paper name, then width x height and the units
            /// text.
            /// </summary>
            public override string ToString()
            {
                return PaperSizeText;
            }
        }

        /// <summary>
        /// Cancel means the calling step must stop, Save means go on with the edits saved or none
        /// pending, and NoSave means go on without saving.
        /// </summary>
        private enum SaveStatus
        {
            Cancel,
            Save,
            NoSave
        }

        #endregion
    }
}
