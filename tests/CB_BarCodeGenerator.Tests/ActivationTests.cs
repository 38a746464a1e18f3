/*
 * Checks the license side of the program: the license dialog opened from the main form shows the
 * machine's computer id, copies and pastes through the clipboard, and turns down a too short and a
 * malformed activation code with the messages listed at the end. An Activation object reports
 * Expired once its private validity flags are forced, whatever its level. The computer id keeps
 * one form and one value across calls, while the id derived for each level differs.
 */
using System.Reflection;
using System.Windows.Forms;
using GALRANIA.Common;
using Xunit;

namespace CB_BarCodeGenerator.Tests
{
    public class ActivationTests
    {
        /// <summary>
        /// A 3, then groups of four, five, five and two upper-case hex digits joined by dashes, as
        /// in 3ABCD-12345-6789A-BC.
        /// </summary>
        private const string ComputerIdPattern = "^3[0-9A-F]{4}-[0-9A-F]{5}-[0-9A-F]{5}-[0-9A-F]{2}$";

        [Fact]
        public void LicenseDialogShowsTheComputerIdAndRefusesCodes()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.StartClean())
                {
                    Ui.Answer(dialog =>
                    {
                        TextBox computerId = Ui.Field<TextBox>(dialog, "txtComputerId");
                        TextBox code = Ui.Field<TextBox>(dialog, "txtActivationCode");
                        Assert.Matches(ComputerIdPattern, computerId.Text);
                        Assert.Equal(Activation.ComputerId(), computerId.Text);
                        Assert.Equal("Unlicensed", Ui.Field<Label>(dialog, "txtStatus").Text);

                        Ui.Click("Copy")(dialog);
                        Assert.Equal(computerId.Text, Clipboard.GetText());
                        Clipboard.SetText("A1234");
                        Ui.Click("Paste")(dialog);
                        Assert.Equal("A1234", code.Text);

                        // Two OK answers, one per Activate click: the first click sends the
                        // five-character A1234 and draws the 37-character message; the second
                        // sends a code of exactly 37 characters that still fails and is echoed in
                        // the third expected message.
                        Ui.Answer(Ui.Click("OK"), Ui.Click("OK"));
                        Ui.Click("Activate")(dialog);
                        code.Text = "A0123456789ABCDEF0123456789ABCDEF0123";
                        Ui.Click("Activate")(dialog);
                        Assert.Equal("Unlicensed", Ui.Field<Label>(dialog, "txtStatus").Text);
                        Ui.Click("Cancel")(dialog);
                    });
                    Ui.Field<Button>(form, "btnLicense").PerformClick();
                    Assert.Equal(new[] {
                        "Bar Code Generator License: ",
                        "Bar Code Generator License: The activation code must have 37 characters",
                        "Bar Code Generator License: This activation code is invalid: A0123456789ABCDEF0123456789ABCDEF0123" }, Ui.Messages);
                    Assert.EndsWith(" - Unlicensed", form.Text);
                }
            });
        }

        [Fact]
        public void ExpiredCodeIsExpiredWhateverItsLevel()
        {
            Activation activation = new Activation(Profile.ProgramInfo.Id);
            Assert.Equal(Activation.Status.Demo, activation.GetStatus());
            // All three non-public flags are set through reflection, so the loop below shows that
            // being expired outranks the license level.
            foreach (var property in new[] { "IsValid", "IsExpiring", "IsExpired" })
                typeof(Activation).GetProperty(property, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(activation, true);
            PropertyInfo level = typeof(Activation).GetProperty("LicenseLevel", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (CbLicenseLevel licenseLevel in new[] { CbLicenseLevel.Eval, CbLicenseLevel.A })
            {
                level.SetValue(activation, licenseLevel);
                Assert.Equal(Activation.Status.Expired, activation.GetStatus());
            }
        }

        [Fact]
        public void ComputerIdIsStableAndTiedToTheMachine()
        {
            Assert.Matches(ComputerIdPattern, Activation.ComputerId());
            Assert.Equal(Activation.ComputerId(), Activation.ComputerId());
            // The check letter of the id changes with the level, so no level's code fits another's.
            Assert.NotEqual(Activation.DorreNiaId(Activation.ComputerId(), CbLicenseLevel.A), Activation.DorreNiaId(Activation.ComputerId(), CbLicenseLevel.B));
        }
    }
}
