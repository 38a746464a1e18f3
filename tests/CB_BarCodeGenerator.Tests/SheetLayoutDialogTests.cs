/*
 * UI tests of the sheet layout dialog, each run on Ui's single UI thread through Ui.Run.
 * EditLayout starts the main window on a clean data folder, adds the custom profile "Mine" and
 * clicks Edit.... The test's job is queued as the answer to the dialog that opens, so it runs
 * inside that modal dialog, which is then closed. Prompts opened by the job's own clicks are
 * answered, in order, by Ui.Answer calls made before those clicks. Private fields and methods are
 * reached by name through reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CB_BarCodeGenerator.Dialogs;
using GALRANIA.Common;
using Xunit;

namespace CB_BarCodeGenerator.Tests
{
    public class SheetLayoutDialogTests
    {
        private static SheetLayout Layout(Form dialog)
        {
            // Reads the dialog's private m_Layout field, which the tests compare with what the
            // controls show.
            return Ui.Field<SheetLayout>(dialog, "m_Layout");
        }

        /// <summary>
        /// Opens Edit... of the layout from a custom profile and runs the job inside the dialog.
        /// </summary>
        private static MainForm EditLayout(System.Action<Form> job)
        {
            MainForm form = Ui.StartClean();
            MainFormTests.NewCustomProfile(form, "Mine");
            // The job is queued before the click, since the dialog opens modally from it and only
            // the timer in Ui can run the job once it is shown.
            Ui.Answer(dialog => { job(dialog); dialog.Close(); });
            Ui.Field<Button>(form, "btnEditLayout").PerformClick();
            return form;
        }

        [Fact]
        public void UnitsReexpressValuesDecimalsAndPaperSizes()
        {
            Ui.Run(() =>
            {
                // The using disposes the main window that EditLayout returns after the dialog has
                // closed.
                using (EditLayout(dialog =>
                {
                    // A predefined layout is not kept edited: the edit becomes the new layout "Metric".
                    Ui.Answer(Ui.Click("Yes"), Ui.TypeName("Metric"));
                    NumericUpDown width = Ui.Field<NumericUpDown>(dialog, "numericLabelWidth");
                    ComboBox papers = Ui.Field<ComboBox>(dialog, "lstPaperSizes");
                    Assert.Equal("A4 (210 x 297 mm)", papers.Text);
                    // The default width is 38.1 mm on A4. Picking cm gives 3.81 with two decimals
                    // and the paper text in cm, and picking in then gives 1.5 with three decimals.
                    Ui.Pick(dialog, "lstUnits", "cm");
                    Assert.Equal("Metric", Layout(dialog).Name);
                    Assert.Equal(3.81M, width.Value);
                    Assert.Equal(2, width.DecimalPlaces);
                    Assert.Equal("A4 (21.0 x 29.7 cm)", papers.Text);
                    Ui.Pick(dialog, "lstUnits", "in");
                    Assert.Equal(1.5M, width.Value);
                    Assert.Equal(3, width.DecimalPlaces);
                    Assert.Equal(0.25M, Ui.Field<NumericUpDown>(dialog, "numericLabelHeight").Minimum);
                    Assert.Equal("A4 (8.27 x 11.69\")", papers.Text);
                    // This Yes is left for any prompt opened when EditLayout closes the dialog
                    // after this job; answers not used are cleared when Run ends.
                    Ui.Answer(Ui.Click("Yes"));
                }))
                { }
            });
        }

        [Fact]
        public void TypedLengthInCmKeepsItsTextAndBecomesTheValue()
        {
            Ui.Run(() =>
            {
                using (EditLayout(dialog =>
                {
                    // The name is queued before btnNew opens its name prompt, so a new layout
                    // "Metric" is created to edit.
                    Ui.Answer(Ui.TypeName("Metric"));
                    Ui.Field<Button>(dialog, "btnNew").PerformClick();
                    Ui.Pick(dialog, "lstUnits", "cm");
                    NumericUpDown top = Ui.Field<NumericUpDown>(dialog, "numericTopMargin");
                    top.Focus();
                    top.Select(0, top.Text.Length);
                    // Typing 1, period and 5 over the selected text gives "1.5", and the layout
                    // already holds 1.5 while the box still has focus.
                    MainFormTests.Type(dialog, "1 period 5");
                    Assert.Equal("1.5", top.Text);
                    Assert.Equal(1.5M, Layout(dialog).TopMargin.Value);
                    // Leaving the box formats the number in the box's decimals.
                    Ui.Field<NumericUpDown>(dialog, "numericSideMargin").Focus();
                    Assert.Equal("1.50", top.Text);
                    Assert.Equal(1.5M, top.Value);
                    Ui.Answer(Ui.Click("Yes"));
                }))
                { }
            });
        }

        [Fact]
        public void EditsSaveToTheProfileAndTooWideLayoutsWarn()
        {
            Ui.Run(() =>
            {
                MainForm form = EditLayout(dialog =>
                {
                    Ui.Answer(Ui.TypeName("Wide"));
                    Ui.Field<Button>(dialog, "btnNew").PerformClick();
                    Ui.Field<NumericUpDown>(dialog, "numericColumns").Value = 6;
                    Ui.Field<NumericUpDown>(dialog, "numericTopMargin").Value = 12.5M;
                    Ui.Field<NumericUpDown>(dialog, "numericTitleFontSize").Value = 12;
                    // 4.7 + 6 x (38.1 + 2.5) - 2.5 = 245.8 mm is wider than A4. No keeps the edits
                    // unsaved, Yes saves them.
                    Ui.Answer(Ui.Click("No"));
                    Ui.Field<Button>(dialog, "btnSave").PerformClick();
                    // After the No answer the dialog's layout still has six columns: the edit
                    // stays in the dialog, unsaved.
                    Assert.Equal(6, Layout(dialog).LabelColumns);
                    Ui.Answer(Ui.Click("Yes"));
                    Ui.Field<Button>(dialog, "btnSave").PerformClick();
                    // Messages holds each recorded dialog as its title and text, so the last entry
                    // is the width warning shown before the Yes.
                    Assert.StartsWith("Layout Wide: The layout width 245.8 exceeds the A4 paper width 210 mm.", Ui.Messages.Last());
                });
                using (form)
                {
                    // Once the dialog has closed, the current profile refers to the saved layout
                    // with its values. The combo shows label width x height, paper and columns x
                    // rows.
                    Profile profile = MainFormTests.CurrentProfile(form);
                    Assert.Equal("Wide", profile.LayoutName);
                    Assert.Equal(6, profile.Layout.LabelColumns);
                    Assert.Equal(12.5M, profile.Layout.TopMargin.Value);
                    Assert.Equal(12f, profile.Layout.TitleFontSize);
                    Assert.StartsWith("Wide - 38.1 x 21.2 mm A4 (6 x 13)", Ui.Field<ComboBox>(form, "lstSheetLayouts").Text);
                }
            });
        }

        [Fact]
        public void RenameMovesProfilesAndResetAndDeleteWork()
        {
            Ui.Run(() =>
            {
                MainForm form = EditLayout(dialog =>
                {
                    Ui.Answer(Ui.TypeName("Mine A"));
                    Ui.Field<Button>(dialog, "btnNew").PerformClick();
                    // A second profile using "Mine A" is added straight to the dialog's profile
                    // list, so the rename can be seen to move it.
                    Profile other = new Profile { Name = "Other", LayoutName = "Mine A" };
                    Ui.Field<List<Profile>>(dialog, "m_Profiles").Add(other);
                    Ui.Field<NumericUpDown>(dialog, "numericRows").Value = 2;
                    // Reset undoes the row change, back to 13.
                    Ui.Field<Button>(dialog, "btnReset").PerformClick();
                    Assert.Equal(13, Layout(dialog).LabelRows);

                    Ui.Answer(Ui.TypeName("Mine B"));
                    Ui.Field<Button>(dialog, "btnRename").PerformClick();
                    Ui.Field<Button>(dialog, "btnSave").PerformClick();
                    Assert.Equal("Mine B", Layout(dialog).Name);
                    Assert.Equal("Mine B", other.LayoutName);

                    Ui.Answer(Ui.Click("Yes"));
                    // Deleting, confirmed by Yes, leaves Avery L7651 as the only layout and the
                    // one the dialog edits.
                    Ui.Field<Button>(dialog, "btnDelete").PerformClick();
                    Assert.Equal("Avery L7651", Layout(dialog).Name);
                    Assert.Equal(new[] { "Avery L7651" }, Ui.Field<List<SheetLayout>>(dialog, "m_AllLayouts").Select(layout => layout.Name));
                });
                using (form)
                    Assert.Equal("Avery L7651", MainFormTests.CurrentProfile(form).LayoutName);
            });
        }
    }
}
