/*
 * Checks the labels that LabelPrinter makes for a profile set up on MainForm: which texts land on
 * which sheet and cell, how pages render, that the QR codes decode to folder and file name, how
 * printing to a queue that writes PDFs behaves when it finishes, is cancelled or fails, and which
 * messages the checks before printing raise. StartRangeProfile gives most tests one profile of two
 * sheets with every number twice. Printer runs the form's UpdateLabelPrinter before reading
 * m_LabelPrinter, so each call sees the fields as they are now, and Sheets and Render then read
 * that printer's sheet texts or its drawn pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using GALRANIA.Common;
using GALRANIA.Printer;
using Xunit;
using ZXing;

namespace CB_BarCodeGenerator.Tests
{
    public class LabelPrinterTests
    {
        /// <summary>
        /// A custom profile: prefix J13-, From 0001, 2 sheets, 2 duplicates on the 5 x 13 A4 layout.
        /// </summary>
        private static MainForm StartRangeProfile()
        {
            MainForm form = Ui.StartClean();
            MainFormTests.NewCustomProfile(form, "J13 labels");
            Ui.Field<TextBox>(form, "txtFolder").Text = "/srv/files";
            Ui.Field<TextBox>(form, "txtPrefix").Text = "J13-";
            Ui.Field<NumericUpDown>(form, "numericFolderFileSheets").Value = 2;
            Ui.Field<NumericUpDown>(form, "numericDuplicates").Value = 2;
            // Emptied after the setup so that the message lists the tests assert hold only what
            // their own steps raise.
            Ui.Messages.Clear();
            return form;
        }

        private static LabelPrinter Printer(MainForm form)
        {
            // Without this call the field could still hold a printer built before the latest
            // edits, or none at all, as the unlicensed print test shows.
            Ui.Call(form, "UpdateLabelPrinter");
            return Ui.Field<LabelPrinter>(form, "m_LabelPrinter");
        }

        private static List<string[]> Sheets(LabelPrinter printer)
        {
            // One array per sheet, one entry per cell in reading order; a cell left empty holds
            // null, as the single-value test counts.
            return Ui.Field<List<string[]>>(printer, "m_Sheets");
        }

        private static Bitmap[] Render(LabelPrinter printer)
        {
            // The preview controller keeps each printed page as an image instead of sending it on;
            // copying each into a Bitmap gives pages whose pixels can be read and cloned.
            PreviewPrintController controller = new PreviewPrintController();
            printer.PrintController = controller;
            printer.Print();
            return controller.GetPreviewPageInfo().Select(page => new Bitmap(page.Image)).ToArray();
        }

        [Fact]
        public void PreviewShowsTwoSheetsOfNumbersTwiceEach()
        {
            Ui.Run(() =>
            {
                using (MainForm form = StartRangeProfile())
                {
                    // Each preview draws its page: white on the grey of the control.
                    System.Action<Form> drawsPage = dialog =>
                    {
                        PrintPreviewControl control = Ui.Control<PrintPreviewControl>(dialog, found => true);
                        using (Bitmap shown = new Bitmap(control.Width, control.Height))
                        {
                            control.DrawToBitmap(shown, new Rectangle(Point.Empty, shown.Size));
                            // Samples every fifth pixel of every fifth row: sample i sits at x =
                            // 5i mod width and y = 5 times (5i div width), so for a width of 500,
                            // sample 100 is at (0, 5); one pure white sample is enough to show a
                            // page was drawn.
                            Assert.Contains(Color.White.ToArgb(), Enumerable.Range(0, shown.Width * shown.Height / 25).Select(i => shown.GetPixel(i * 5 % shown.Width, i * 5 / shown.Width * 5).ToArgb()));
                        }
                        Ui.Click("Close")(dialog);
                    };
                    // The first preview is only checked for a drawn page; the second also steps
                    // through the sheets.
                    Ui.Answer(drawsPage);
                    Ui.Field<Button>(form, "btnPreview").PerformClick();
                    Ui.Answer(dialog =>
                    {
                        drawsPage(dialog);
                        Label sheet = Ui.Control<Label>(dialog, label => label.Text.StartsWith("Sheet"));
                        Assert.Equal("Sheet 1 of 2", sheet.Text);
                        Ui.Click("Next >")(dialog);
                        Assert.Equal("Sheet 2 of 2", sheet.Text);
                        // StartPage counts from zero, so 1 is the second sheet.
                        Assert.Equal(1, Ui.Control<PrintPreviewControl>(dialog, control => true).StartPage);
                        Ui.Click("Close")(dialog);
                    });
                    Ui.Field<Button>(form, "btnPreview").PerformClick();
                    List<string[]> sheets = Sheets(Ui.Field<LabelPrinter>(form, "m_LabelPrinter"));
                    Assert.Equal(2, sheets.Count);
                    string[] labels = sheets.SelectMany(sheet => sheet).ToArray();
                    // Two sheets of 65 cells, 5 by 13, make 130 labels; with each number twice
                    // that is numbers 1 to 65.
                    Assert.Equal(130, labels.Length);
                    Assert.Equal(new[] { "J13-0001", "J13-0001", "J13-0002", "J13-0002" }, labels.Take(4));
                    Assert.Equal("J13-0065", labels.Last());
                }
            });
        }

        [Fact]
        public void SheetsHoldReadableQRCodesOfTheFolderAndFileName()
        {
            Ui.Run(() =>
            {
                using (MainForm form = StartRangeProfile())
                {
                    Bitmap[] pages = Render(Printer(form));
                    Assert.Equal(2, pages.Length);
                    // The first label of the second sheet: 10.9 mm from the top, 4.7 mm from the left,
                    // 38.1 x 21.2 mm.
                    Bitmap page = pages[1];
                    // Pixels per millimetre, taking the page width as A4's 210 mm.
                    float perMm = page.Width / 210f;
                    Rectangle label = Rectangle.Round(new RectangleF(4.7f * perMm, 10.9f * perMm, 38.1f * perMm, 21.2f * perMm));
                    using (Bitmap cell = page.Clone(label, page.PixelFormat))
                    {
                        // Decode gives null when it finds no code; TryHarder makes ZXing search
                        // the image more thoroughly.
                        Result result = new BarcodeReader { Options = { TryHarder = true } }.Decode(cell);
                        Assert.NotNull(result);
                        // The first sheet holds 1 to 32 twice and 33 once, 65 labels, so the
                        // second sheet opens with the second copy of J13-0033.
                        Assert.Equal(Path.Combine("/srv/files", "J13-0033"), result.Text);
                    }
                }
            });
        }

        [Fact]
        public void SingleValueFixedValueAndPrintOptions()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.StartClean())
                {
                    MainFormTests.NewCustomProfile(form, "Mine");
                    Ui.Field<RadioButton>(form, "radioSingle").Checked = true;
                    Ui.Field<TextBox>(form, "txtSingleValue").Text = "0042";
                    // Cell index is row times 5 plus column on the 5-column layout: the bottom row
                    // of 13 starts at 12 × 5 = 60, the centre column is 2 and the right one 4.
                    var cells = new Dictionary<string, int> {
                        { "radioTopLeft", 0 }, { "radioTopCenter", 2 }, { "radioTopRight", 4 },
                        { "radioBottomLeft", 60 }, { "radioBottomCenter", 62 }, { "radioBottomRight", 64 } };
                    foreach (var cell in cells)
                    {
                        Ui.Field<RadioButton>(form, cell.Key).Checked = true;
                        // Single requires exactly one sheet, and the check below proves only the
                        // chosen cell has text.
                        string[] sheet = Sheets(Printer(form)).Single();
                        Assert.Equal("GALRANIA-0042", sheet[cell.Value]);
                        Assert.Single(sheet, text => text != null);
                    }

                    Ui.Field<RadioButton>(form, "radioFixedValue").Checked = true;
                    Ui.Field<ComboBox>(form, "lstFixedValues").Text = "Shelf 7";
                    Ui.Field<NumericUpDown>(form, "numericFixedValueSheets").Value = 3;
                    List<string[]> sheets = Sheets(Printer(form));
                    Assert.Equal(3, sheets.Count);
                    // A fixed value fills every cell of all three sheets with the bare value,
                    // without the prefix.
                    Assert.All(sheets.SelectMany(sheet => sheet), text => Assert.Equal("Shelf 7", text));

                    // Without the title and the text the bar code takes the whole label, so more of it is black.
                    Func<int> dark = () =>
                    {
                        Bitmap page = Render(Printer(form))[0];
                        int count = 0;
                        // Counts pixels darker than half brightness in the left quarter and top
                        // tenth of the first page, a region that takes in most of the first label.
                        for (int x = 0; x < page.Width / 4; x++)
                            for (int y = 0; y < page.Height / 10; y++)
                                if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                                    count++;
                        return count;
                    };
                    int withText = dark();
                    Ui.Field<CheckBox>(form, "checkPrintProfileName").Checked = false;
                    Ui.Field<CheckBox>(form, "checkPrintText").Checked = false;
                    Assert.True(dark() > withText);
                }
            });
        }

        [Fact]
        public void PrintWhileUnlicensedShowsThePromptAndCancelPrintsNothing()
        {
            Ui.Run(() =>
            {
                using (MainForm form = StartRangeProfile())
                {
                    // Cancel answers the license prompt that Print raises while unlicensed; the
                    // null field afterwards shows no printer was built.
                    Ui.Answer(Ui.Click("Cancel"));
                    Ui.Field<Button>(form, "btnPrint").PerformClick();
                    Assert.Equal(new[] { "License Required: " }, Ui.Messages);
                    Assert.Null(Ui.Field<LabelPrinter>(form, "m_LabelPrinter"));
                }
            });
        }

        /// <summary>
        /// Prints through the progress window and gives the PDF that the stand-in printer wrote.
        /// </summary>
        private static string PrintAndWait(MainForm form, bool cancel)
        {
            // The print queue used here writes its PDFs into a PDF folder in the home directory.
            string pdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Set a second early so a PDF stamped in the very second printing starts still
            // compares as newer.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Printer(form).PrintShowingProgress(form);
            ProgressDialog progress = form.OwnedForms.OfType<ProgressDialog>().Single();
            Assert.Equal("Printing J13 labels", progress.Text);
            if (cancel)
                Ui.Click("Cancel")(progress);
            DateTime deadline = DateTime.Now.AddSeconds(60);
            FileInfo pdf = null;
            // Waits for both a new PDF and the closing of the progress window, at most 60 seconds;
            // DoEvents lets the windows keep handling their messages while the test waits on the
            // UI thread.
            while ((pdf == null || !progress.IsDisposed) && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(200);
                pdf = new DirectoryInfo(pdfFolder).Exists ? new DirectoryInfo(pdfFolder).GetFiles("*.pdf").FirstOrDefault(file => file.LastWriteTime > start) : null;
            }
            Assert.NotNull(pdf);
            Assert.True(progress.IsDisposed);
            Thread.Sleep(1000);
            return pdf.FullName;
        }

        private static int PageCount(string pdf)
        {
            // Counts page objects: the character after /Page must not be s, so the /Pages tree
            // nodes are left out.
            return Regex.Matches(File.ReadAllText(pdf), @"/Type\s*/Page[^s]").Count;
        }

        [Fact]
        public void PrintShowingProgressPrintsTheSheetsAndCancelStopsAfterTheCurrentSheet()
        {
            Ui.Run(() =>
            {
                using (MainForm form = StartRangeProfile())
                {
                    Assert.Equal(2, PageCount(PrintAndWait(form, false)));
                    // With three sheets and Cancel clicked as soon as the progress window shows,
                    // only the sheet already under way reaches the PDF.
                    Ui.Field<NumericUpDown>(form, "numericFolderFileSheets").Value = 3;
                    Assert.Equal(1, PageCount(PrintAndWait(form, true)));
                    // The same printer previews all the sheets after the cancelled print.
                    Assert.Equal(3, Render(Printer(form)).Length);
                    Assert.Empty(Ui.Messages);

                    // A print that fails is reported.
                    LabelPrinter printer = Printer(form);
                    try { printer.PrinterSettings.PrinterName = "Gone"; } catch (NullReferenceException) { }
                    // A printer name that no queue has makes the print fail; the loop gives the
                    // report up to 30 seconds to arrive.
                    printer.PrintShowingProgress(form);
                    DateTime deadline = DateTime.Now.AddSeconds(30);
                    while (Ui.Messages.Count == 0 && DateTime.Now < deadline)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    Assert.StartsWith("Printing J13 labels failed: ", Ui.Messages.Single());
                }
            });
        }

        [Fact]
        public void ChecksBeforePrintingShowTheirMessages()
        {
            Ui.Run(() =>
            {
                using (MainForm form = StartRangeProfile())
                {
                    Button preview = Ui.Field<Button>(form, "btnPreview");
                    Ui.Field<TextBox>(form, "txtPrefix").Text = "J|";
                    // Each click runs the checks once; the asserted list below holds one message
                    // per click, in order.
                    preview.PerformClick();
                    Ui.Field<TextBox>(form, "txtPrefix").Text = "J-";
                    Ui.Field<TextBox>(form, "txtRangeFrom").Text = "";
                    preview.PerformClick();
                    // Pasted text passes the key filter.
                    Ui.Field<TextBox>(form, "txtRangeFrom").Text = "A1";
                    // A From that is not a number draws the same message as an empty one.
                    preview.PerformClick();
                    Ui.Field<TextBox>(form, "txtRangeFrom").Text = "1";
                    // To is 65, two digits, so a one-digit From of 1 is offered as 01; the offer
                    // is answered No.
                    Ui.Answer(Ui.Click("No"));
                    preview.PerformClick();
                    Ui.Field<RadioButton>(form, "radioFixedValue").Checked = true;
                    Ui.Field<ComboBox>(form, "lstFixedValues").Text = "";
                    preview.PerformClick();
                    Assert.Equal(new[] {
                        "Invalid file name character: Prefix contains the illegal character '|'",
                        "Missing information: Please specify a From number for Range.",
                        "Missing information: Please specify a From number for Range.",
                        "Leading zeros needed: The From value \"1\" for Range has insufficient leading zeros to accomodate the To value \"65\".\r\n\r\nUse \"01\" for From value and continue?",
                        "Missing information: Please enter a Fixed Value" }, Ui.Messages);

                    Profile profile = MainFormTests.CurrentProfile(form);
                    // A paper size the printer does not list; CheckPrinter's prompt about it is
                    // answered No and it returns false.
                    profile.Layout.PaperSize = new EPaperSize { PaperName = "Label roll", RawKind = 999, Width = 400, Height = 600 };
                    Ui.Answer(Ui.Click("No"));
                    Assert.False((bool)Ui.Call(form, "CheckPrinter"));
                    Assert.StartsWith("Paper size not supported by printer: Printer \"", Ui.Messages.Last());
                }
            });
        }
    }
}
