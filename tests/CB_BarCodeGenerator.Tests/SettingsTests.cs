/*
 * Unit tests of the settings model. They check that DecimalDimension re-expresses a length when
 * its unit changes, and that SheetLayout clones compare by value, units included. They check that
 * a Settings object reads back equal after an XWriter/XReader round trip. The last test checks
 * that a new SheetLayout falls back to A4 when no print server can be reached, then reruns the
 * static initializer so later tests get normal state.
 */
using System.IO;
using System.Linq;
using GALRANIA.Common;
using Xunit;

namespace CB_BarCodeGenerator.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void DimensionsKeepTheirLengthAcrossUnits()
        {
            DecimalDimension length = new DecimalDimension(Units.Mm, 25.4M);
            // Changing Units converts both the value and the precision: 25.4 mm becomes 2.54 cm
            // with two decimals, then 1 in with three.
            length.Units = Units.Cm;
            Assert.Equal(2.54M, length.Value);
            Assert.Equal(2, length.DecimalPlaces);
            length.Units = Units.In;
            Assert.Equal(1M, length.Value);
            Assert.Equal(3, length.DecimalPlaces);
            // Value rounds to the precision: a quarter inch is 6.35 mm, shown as 6.4 mm.
            DecimalDimension side = new DecimalDimension(Units.In, 0.25M);
            side.Units = Units.Mm;
            Assert.Equal(6.4M, side.Value);
            // Convert is not rounded to the millimetre precision: 0.01 in x 25.4 = 0.254 mm.
            Assert.Equal(0.254M, DecimalDimension.Convert(Units.In, Units.Mm, 0.01M));
        }

        [Fact]
        public void LayoutClonesAreIndependentAndUnitsCountInEquality()
        {
            SheetLayout layout = new SheetLayout();
            SheetLayout clone = layout.Clone();
            Assert.True(clone.Equals(layout));
            // The default label width is 38.1 mm, and it must stay so after the clone is edited,
            // which shows the clone holds its own dimension objects.
            clone.LabelWidth.Value = 40M;
            Assert.Equal(38.1M, layout.LabelWidth.Value);
            Assert.False(clone.Equals(layout));
            clone = layout.Clone();
            clone.Units = Units.In;
            Assert.False(clone.Equals(layout));
        }

        [Fact]
        public void SettingsWrittenInCentimetresReadBackEqual()
        {
            SheetLayout layout = new SheetLayout { Name = "Cm", Units = Units.Cm };
            foreach (DecimalDimension dimension in new[] { layout.TopMargin, layout.SideMargin, layout.LabelHeight, layout.LabelWidth, layout.VerticalSpacing, layout.HorizontalSpacing })
                dimension.Units = Units.Cm;
            layout.LabelWidth.Value = 4.25M;
            Profile profile = new Profile { Name = "P", Prefix = "", LabelType = LabelType.FixedValue, PageLocation = PageLocation.BottomRight, LayoutName = "Cm" };
            Settings settings = new Settings { ProfileName = "P" };
            settings.Profiles.Add(profile);
            settings.SheetLayouts.Add(layout);

            string path = Path.Combine(Path.GetTempPath(), "settings-test.xml");
            XWriter.WriteFile(path, "BarCodeGeneratorSettings", settings);
            // An empty string may also stand as an empty element.
            File.WriteAllText(path, File.ReadAllText(path).Replace("<Prefix></Prefix>", "<Prefix />"));
            Settings read = XReader.ReadFile<Settings>(path, "BarCodeGeneratorSettings");
            Assert.Equal("P", read.ProfileName);
            // On failure the message names each non-public instance field of Profile whose value
            // differs between the written and the read profile.
            Assert.True(read.Profiles[0].Equals(profile), string.Join(",", typeof(Profile).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Where(f => !Equals(f.GetValue(profile), f.GetValue(read.Profiles[0]))).Select(f => f.Name)));
            Assert.True(read.SheetLayouts[0].Equals(layout));
            Assert.Equal(4.25M, read.SheetLayouts[0].LabelWidth.Value);
        }

        [Fact]
        public void NewLayoutsAreA4WhenNoPrinterIsInstalled()
        {
            // libcups reads CUPS_SERVER once a thread, so SheetLayout's type initializer runs again
            // on a thread of its own, with no print server to ask.
            EPaperSize paperSize = null;
            System.Exception error = null;
            System.Environment.SetEnvironmentVariable("CUPS_SERVER", "/nonexistent");
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                // The exception is caught on the thread and checked after Join, because an
                // exception left unhandled on another thread would end the test process instead of
                // failing this test.
                try
                {
                    typeof(SheetLayout).TypeInitializer.Invoke(null, null);
                    paperSize = new SheetLayout().PaperSize;
                }
                catch (System.Exception ex) { error = ex; }
            });
            thread.Start();
            thread.Join();
            // Clearing the variable and running the initializer once more rebuilds SheetLayout's
            // static state for the tests that follow.
            System.Environment.SetEnvironmentVariable("CUPS_SERVER", null);
            typeof(SheetLayout).TypeInitializer.Invoke(null, null);
            Assert.Null(error);
            Assert.Equal(new EPaperSize { PaperName = "A4", RawKind = 9, Width = 827, Height = 1169 }, paperSize);
        }
    }
}
