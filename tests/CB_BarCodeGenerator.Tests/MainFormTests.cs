/*
 * Drives MainForm through its controls and private fields: the state it starts in, what closing
 * saves and the next start restores, the edit and reset cycle of each field, the Range To value
 * derived from layout, sheets and duplicates, creating, renaming, switching and deleting profiles,
 * the fixed-value editor, keys typed through the X server, and the fallback when a saved printer
 * no longer exists. NewCustomProfile and CurrentProfile are used by LabelPrinterTests as well. Two
 * tests close their first form and start a second, which must find what the first saved.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GALRANIA.Common;
using Xunit;

namespace CB_BarCodeGenerator.Tests
{
    public class MainFormTests
    {
        internal static void NewCustomProfile(MainForm form, string name)
        {
            // The name is set up before btnNew is clicked because PerformClick runs the whole
            // click handler, name prompt included, before it returns.
            Ui.Answer(Ui.TypeName(name));
            Ui.Field<Button>(form, "btnNew").PerformClick();
        }

        internal static Profile CurrentProfile(MainForm form)
        {
            // Reads m_Profile, the profile the form is editing; the printer test sets PrinterName
            // on what this returns and finds it saved at close.
            return Ui.Field<Profile>(form, "m_Profile");
        }

        [Fact]
        public void StartShowsCaptionPredefinedProfileLayoutAndPrinters()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.StartClean())
                {
                    // Name, version as digits.digits(digits), then the license status.
                    Assert.Matches(@"^DorreNia Bar Code Generator - \d+\.\d+\(\d+\) - Unlicensed$", form.Text);
                    Assert.Equal("Sample profile", Ui.Field<ComboBox>(form, "lstProfileNames").Text);
                    Assert.Equal("(Predefined)", Ui.Field<Label>(form, "labelPredefinedCustom").Text);
                    Assert.Equal("Avery L7651 - 38.1 x 21.2 mm A4 (5 x 13)", Ui.Field<ComboBox>(form, "lstSheetLayouts").Text);
                    ComboBox printers = Ui.Field<ComboBox>(form, "lstPrinterNames");
                    // A fresh PrinterSettings names the default queue, which the list shows as
                    // Default followed by three spaces and the name in brackets.
                    string queue = new PrinterSettings().PrinterName;
                    Assert.Equal("Default   [ " + queue + " ]", printers.Text);
                    Assert.Contains(queue, printers.Items.Cast<string>());
                    Assert.Empty(Ui.Messages);
                }
            });
        }

        [Fact]
        public void CloseSavesAndNextStartRestoresProfileLayoutAndPlace()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.StartClean();
                NewCustomProfile(form, "Mine");
                Ui.Field<TextBox>(form, "txtPrefix").Text = "J13-";
                form.Location = new Point(40, 50);
                // Yes answers the prompt to save on close; the two XML files checked below are
                // written to the program's data directory.
                Ui.Answer(Ui.Click("Yes"));
                form.Close();
                string dataPath = Utilities.GetSpecialName(Utilities.SpecialName.ProgramDataDirectory, Profile.ProgramInfo.Id);
                Assert.True(File.Exists(Path.Combine(dataPath, "BarCodeGeneratorSettings.xml")));
                Assert.True(File.Exists(Path.Combine(dataPath, "BarCodeGeneratorConfig.xml")));

                // Start is used here, not StartClean, and the asserts show the second form
                // restoring the profile, prefix, layout and window place saved at close.
                using (form = Ui.Start())
                {
                    Assert.Equal("Mine", CurrentProfile(form).Name);
                    Assert.Equal("J13-", Ui.Field<TextBox>(form, "txtPrefix").Text);
                    Assert.Equal("(Custom)", Ui.Field<Label>(form, "labelPredefinedCustom").Text);
                    Assert.Equal("Avery L7651", CurrentProfile(form).Layout.Name);
                    Assert.Equal(new Point(40, 50), form.Location);
                }
            });
        }

        [Fact]
        public void EachFieldChangesTheProfileAndResetBringsItBack()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.StartClean())
                {
                    NewCustomProfile(form, "Mine");
                    Button save = Ui.Field<Button>(form, "btnSave");
                    Button reset = Ui.Field<Button>(form, "btnReset");
                    System.Action[] edits =
                    {
                        () => Ui.Field<TextBox>(form, "txtFolder").Text = "/tmp/labels",
                        () => Ui.Field<TextBox>(form, "txtPrefix").Text = "J13-",
                        () => Ui.Field<TextBox>(form, "txtRangeFrom").Text = "0100",
                        () => Ui.Field<NumericUpDown>(form, "numericFolderFileSheets").Value = 3,
                        () => Ui.Field<NumericUpDown>(form, "numericDuplicates").Value = 2,
                        () => Ui.Field<RadioButton>(form, "radioSingle").Checked = true,
                        () => Ui.Field<TextBox>(form, "txtSingleValue").Text = "0042",
                        () => Ui.Field<RadioButton>(form, "radioBottomRight").Checked = true,
                        () => Ui.Field<RadioButton>(form, "radioFixedValue").Checked = true,
                        () => Ui.Field<ComboBox>(form, "lstFixedValues").Text = "Shelf 7",
                        () => Ui.Field<NumericUpDown>(form, "numericFixedValueSheets").Value = 3,
                        () => Ui.Field<CheckBox>(form, "checkPrintProfileName").Checked = false,
                        () => Ui.Field<CheckBox>(form, "checkPrintText").Checked = false,
                    };
                    // Cloned before any edit; Equals must compare contents, since after Reset the
                    // form's profile has to equal this separate copy.
                    Profile original = CurrentProfile(form).Clone();
                    foreach (System.Action edit in edits)
                    {
                        // Each edit starts from the reset state of the one before it, so every
                        // field is tried alone: it must make the profile differ and enable Save
                        // and Reset, and Reset must undo it and disable both.
                        edit();
                        Assert.False(CurrentProfile(form).Equals(original));
                        Assert.True(save.Enabled && reset.Enabled);
                        reset.PerformClick();
                        Assert.True(CurrentProfile(form).Equals(original));
                        Assert.False(save.Enabled || reset.Enabled);
                    }
                }
            });
        }

        [Fact]
        public void RangeToFollowsFromLayoutSheetsAndDuplicates()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.StartClean())
                {
                    NewCustomProfile(form, "Mine");
                    Ui.Field<NumericUpDown>(form, "numericFolderFileSheets").Value = 2;
                    Ui.Field<NumericUpDown>(form, "numericDuplicates").Value = 2;
                    Ui.Field<TextBox>(form, "txtRangeFrom").Text = "0001";
                    // Two sheets of 65 cells give 130 labels, 65 numbers at two each, so To is 1 +
                    // 65 - 1 = 65, padded to the four digits of 0001.
                    Assert.Equal("0065", Ui.Field<TextBox>(form, "txtRangeTo").Text);
                    Ui.Field<TextBox>(form, "txtRangeFrom").Text = "90";
                    // From 90 gives 90 + 64 = 154; with no leading zeros in From, To keeps its own
                    // three digits.
                    Assert.Equal("154", Ui.Field<TextBox>(form, "txtRangeTo").Text);
                }
            });
        }

        [Fact]
        public void EditingThePredefinedProfileOffersANewProfileBuiltFromTheEdit()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.StartClean())
                {
                    // Yes accepts making a new profile from the edit, then the name prompt gets
                    // From edit; the edit lands in the new profile and the predefined one keeps
                    // GALRANIA-.
                    Ui.Answer(Ui.Click("Yes"), Ui.TypeName("From edit"));
                    Ui.Field<TextBox>(form, "txtPrefix").Text = "X-";
                    Assert.StartsWith("Predefined Profile: ", Ui.Messages[0]);
                    Assert.Equal("From edit", CurrentProfile(form).Name);
                    Assert.Equal("X-", CurrentProfile(form).Prefix);
                    Assert.Equal("(Custom)", Ui.Field<Label>(form, "labelPredefinedCustom").Text);
                    Assert.Equal("GALRANIA-", Ui.Field<System.Collections.Generic.List<Profile>>(form, "m_PredefinedProfiles")[0].Prefix);
                }
            });
        }

        [Fact]
        public void NewRenameSwitchAndDeleteProfiles()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.StartClean())
                {
                    NewCustomProfile(form, "A");
                    // A name already taken keeps the name box open.
                    Ui.Answer(Ui.TypeName("A"), Ui.Click("OK"), Ui.TypeName("B"));
                    Ui.Field<Button>(form, "btnNew").PerformClick();
                    Assert.Contains("Existing Profile: A profile with the name \"A\" already exists.\r\nPlease choose a different name.", Ui.Messages);
                    Assert.Equal("B", CurrentProfile(form).Name);

                    // Renaming B onto A replaces A.
                    Ui.Answer(Ui.TypeName("A"), Ui.Click("Yes"));
                    Ui.Field<Button>(form, "btnRename").PerformClick();
                    // B renamed to A replaced the first A, so only A and the predefined profile
                    // are left.
                    Assert.Equal(new[] { "A", "Sample profile" }, Ui.Field<ComboBox>(form, "lstProfileNames").Items.Cast<string>());

                    // Switching with unsaved edits asks to save them.
                    Ui.Field<TextBox>(form, "txtPrefix").Text = "K-";
                    // Yes saves K- when switching away, which the return to A then shows.
                    Ui.Answer(Ui.Click("Yes"));
                    Ui.Pick(form, "lstProfileNames", "Sample profile");
                    Assert.Equal("Sample profile", CurrentProfile(form).Name);
                    Ui.Pick(form, "lstProfileNames", "A");
                    Assert.Equal("K-", CurrentProfile(form).Prefix);

                    // Yes confirms the delete; the form then falls back to the profile left.
                    Ui.Answer(Ui.Click("Yes"));
                    Ui.Field<Button>(form, "btnDelete").PerformClick();
                    Assert.Equal(new[] { "Sample profile" }, Ui.Field<ComboBox>(form, "lstProfileNames").Items.Cast<string>());
                    Assert.Equal("Sample profile", CurrentProfile(form).Name);
                }
            });
        }

        [Fact]
        public void EditFixedValuesTakesTheChosenValue()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.StartClean())
                {
                    NewCustomProfile(form, "Mine");
                    Ui.Field<RadioButton>(form, "radioFixedValue").Checked = true;
                    Ui.Answer(dialog =>
                    {
                        Ui.Control<TextBox>(dialog, box => true).Text = "Room 12";
                        Ui.Click("Add")(dialog);
                        Ui.Click("OK")(dialog);
                    });
                    Ui.Field<Button>(form, "btnEditFixedValues").PerformClick();
                    // The new value is appended after the three defaults and also becomes the
                    // chosen fixed value.
                    Assert.Equal(new[] { "SEPARATOR", "Your address here", "Your URL here", "Room 12" }, CurrentProfile(form).FixedValues);
                    Assert.Equal("Room 12", CurrentProfile(form).FixedValue);
                    Assert.Equal("Room 12", Ui.Field<ComboBox>(form, "lstFixedValues").Text);
                }
            });
        }

        /// <summary>
        /// Types a key on the window as a user does, through the X server.
        /// </summary>
        internal static void Type(Form form, string key)
        {
            // windowfocus --sync waits until the form's window has the focus before key sends the
            // keystroke; the test waits for xdotool to exit.
            using (System.Diagnostics.Process xdotool = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool",
                string.Format("windowfocus --sync {0} key {1}", form.Handle, key)) { UseShellExecute = false }))
                xdotool.WaitForExit();
            // Then pumps messages ten times with 50 ms pauses, about half a second, so the key
            // reaches the controls' handlers before the test asserts.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void TypedSheetsBecomeTheValueAndToFollowsEachDigit()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.StartClean())
                {
                    NewCustomProfile(form, "Mine");
                    Ui.Field<NumericUpDown>(form, "numericDuplicates").Value = 2;
                    Ui.Field<TextBox>(form, "txtRangeFrom").Text = "0001";
                    NumericUpDown sheets = Ui.Field<NumericUpDown>(form, "numericFolderFileSheets");
                    sheets.Focus();
                    // Selecting all the text makes the typed digit replace it.
                    sheets.Select(0, sheets.Text.Length);
                    Type(form, "1");
                    // One sheet of 65 labels at two each gives 32 whole numbers, so To is 1 + 32 -
                    // 1 = 32, or 0032.
                    Assert.Equal("0032", Ui.Field<TextBox>(form, "txtRangeTo").Text);
                    Type(form, "2");
                    // The second digit follows the first, making 12: 780 labels, 390 numbers, To
                    // 0390.
                    Assert.Equal(12, sheets.Value);
                    Assert.Equal("0390", Ui.Field<TextBox>(form, "txtRangeTo").Text);
                    // Clicking Preview leaves the box, which sets the text it shows; the number
                    // typed after it is taken too.
                    Button preview = Ui.Field<Button>(form, "btnPreview");
                    preview.Focus();
                    // The preview dialog is closed as soon as it opens; only the leaving of the
                    // box matters here.
                    Ui.Answer(dialog => dialog.Close());
                    preview.PerformClick();
                    Assert.Equal("12", sheets.Text);
                    Assert.Equal(12, CurrentProfile(form).FolderFileSheets);
                    sheets.Focus();
                    sheets.Select(0, sheets.Text.Length);
                    Type(form, "3");
                    Assert.Equal(3, sheets.Value);
                    // Three sheets: 195 labels give 97 whole numbers, so To is 0097.
                    Assert.Equal("0097", Ui.Field<TextBox>(form, "txtRangeTo").Text);
                }
            });
        }

        [Fact]
        public void StartsWhenTheProfilesPrinterIsGoneAndCheckPrinterFallsBackToDefault()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.StartClean();
                NewCustomProfile(form, "Mine");
                // The saved profile names a printer that this machine does not have.
                CurrentProfile(form).PrinterName = "Office";
                Ui.Answer(Ui.Click("Yes"));
                form.Close();

                using (form = Ui.Start())
                {
                    Assert.Equal("Office", CurrentProfile(form).PrinterName);
                    // CheckPrinter reports the missing printer once and the list moves to the
                    // default queue.
                    Assert.False((bool)Ui.Call(form, "CheckPrinter"));
                    Assert.Equal(new[] { "Invalid printer: \"Office\" is not a valid printer." }, Ui.Messages);
                    Assert.Equal("Default   [ " + new PrinterSettings().PrinterName + " ]", Ui.Field<ComboBox>(form, "lstPrinterNames").Text);
                    Form layoutDialog = null;
                    Ui.Answer(dialog =>
                    {
                        // The printer lists no paper sizes, so the layout's own is listed alone.
                        ComboBox papers = Ui.Field<ComboBox>(dialog, "lstPaperSizes");
                        Assert.Equal(1, papers.Items.Count);
                        Assert.Equal("A4 (210 x 297 mm)", papers.Text);
                        layoutDialog = dialog;
                        dialog.Close();
                    });
                    Ui.Field<Button>(form, "btnEditLayout").PerformClick();
                    // Not left to Mono's finalizer, which can fail at exit.
                    Assert.True(layoutDialog.IsDisposed);
                }
            });
        }

        [Fact]
        public void AltKeysOpenTheListsAndMarkTheLocation()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.StartClean())
                {
                    NewCustomProfile(form, "Mine");
                    Ui.Field<RadioButton>(form, "radioSingle").Checked = true;
                    // Each pair is a key and the list it must drop down; the list is closed again
                    // before the next key.
                    foreach (var shortcut in new[] { new[] { "alt+o", "lstProfileNames" }, new[] { "alt+l", "lstSheetLayouts" }, new[] { "alt+t", "lstPrinterNames" } })
                    {
                        ComboBox list = Ui.Field<ComboBox>(form, shortcut[1]);
                        Type(form, shortcut[0]);
                        Assert.True(list.DroppedDown, shortcut[0]);
                        list.DroppedDown = false;
                    }
                    // Alt+C marks the location panel with WhiteSmoke and puts the focus on the top
                    // centre position.
                    Type(form, "alt+c");
                    Assert.Equal(Color.WhiteSmoke, Ui.Field<Panel>(form, "panelLocation").BackColor);
                    Assert.True(Ui.Field<RadioButton>(form, "radioTopCenter").Focused);
                }
            });
        }
    }
}
