using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CB_BarCodeGenerator;
using GALRANIA.Common;
using MessagingToolkit.QRCode.Codec;

namespace GALRANIA.Printer
{
    /// <summary>
    /// Lays out a profile's labels on the sheets of its layout and draws them: a title, a QR code
    /// and the file name or fixed value under it. The same pages serve the preview and the
    /// printer.
    /// </summary>
    internal class LabelPrinter : PrintDocument
    {
        private const float LabelPaddingMm = 1f;

        private readonly Profile m_Profile;
        private readonly SheetLayout m_Layout;
        /// <summary>
        /// One array per sheet, the text of each label by cell (row * columns + column); null
        /// leaves the cell empty.
        /// </summary>
        private readonly List<string[]> m_Sheets;
        private readonly QRCodeEncoder m_Encoder = new QRCodeEncoder();
        private int m_SheetIndex;
        private volatile bool m_Canceled;
        private ProgressWorker m_Worker;
        private bool m_TextInPoints;

        internal int SheetCount { get { return m_Sheets.Count; } }

        internal LabelPrinter(Profile profile, PrinterSettings printerSettings)
        {
            m_Profile = profile;
            m_Layout = profile.Layout;
            PrinterSettings = printerSettings;
            DefaultPageSettings = new PageSettings(printerSettings) { PaperSize = m_Layout.PaperSize, Landscape = false };
            DocumentName = profile.Name;
            m_Sheets = LayOutSheets();
        }

        private List<string[]> LayOutSheets()
        {
            int columns = m_Layout.LabelColumns;
            int cells = m_Layout.LabelRows * columns;
            List<string[]> sheets = new List<string[]>();
            if (m_Profile.LabelType == LabelType.FixedValue)
            {
                for (int sheet = 0; sheet < m_Profile.FixedValueSheets; sheet++)
                    sheets.Add(Enumerable.Repeat(m_Profile.FixedValue, cells).ToArray());
            }
            else if (m_Profile.QuantityType == QuantityType.Single)
            {
                // The location's name gives the row (top or bottom) and, in enum order, the
                // column (left, middle or right).
                PageLocation location = m_Profile.PageLocation;
                int row = (location >= PageLocation.BottomLeft) ? m_Layout.LabelRows - 1 : 0;
                int column = new[] { 0, (columns - 1) / 2, columns - 1 }[(int)location % 3];
                string[] cellTexts = new string[cells];
                cellTexts[row * columns + column] = m_Profile.Prefix + m_Profile.SingleValue;
                sheets.Add(cellTexts);
            }
            else
            {
                // Each number of From to To (as MainForm counts To) on Duplicates labels in a row.
                int width = m_Profile.RangeFrom.Length;
                long from = Convert.ToInt64(m_Profile.RangeFrom);
                long to = Convert.ToInt64(m_Profile.RangeTo);
                List<string> names = new List<string>();
                for (long number = from; number <= to; number++)
                    names.AddRange(Enumerable.Repeat(m_Profile.Prefix + number.ToString().PadLeft(width, '0'), m_Profile.Duplicates));
                for (int sheet = 0; sheet < m_Profile.FolderFileSheets; sheet++)
                {
                    string[] cellTexts = new string[cells];
                    names.Skip(sheet * cells).Take(cells).ToArray().CopyTo(cellTexts, 0);
                    sheets.Add(cellTexts);
                }
            }
            return sheets;
        }

        /// <summary>
        /// Prints on the printer of the printer settings through ProgressWorker, which shows the
        /// sheet being printed; its Cancel stops after the current sheet.
        /// </summary>
        internal void PrintShowingProgress(Form owner)
        {
            PrintController = new StandardPrintController();
            m_Worker = new ProgressWorker("Printing " + DocumentName, owner, () => { m_Canceled = true; }, () => { m_Worker = null; });
            m_Worker.Run(Print);
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            m_SheetIndex = 0;
            m_Canceled = false;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            ProgressWorker worker = m_Worker;
            if (worker != null)
                worker.ReportProgress(100 * m_SheetIndex / SheetCount, String.Format("Printing sheet {0} of {1}", m_SheetIndex + 1, SheetCount));

            Graphics g = e.Graphics;
            // A printer's graphics start at its printable area, the preview's at the paper's edge.
            if (!PrintController.IsPreview)
                g.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);
            m_TextInPoints = !PrintController.IsPreview && Type.GetType("Mono.Runtime") != null;
            string[] cellTexts = m_Sheets[m_SheetIndex];
            float width = Hundredths(m_Layout.LabelWidth);
            float height = Hundredths(m_Layout.LabelHeight);
            for (int row = 0; row < m_Layout.LabelRows; row++)
                for (int column = 0; column < m_Layout.LabelColumns; column++)
                {
                    string text = cellTexts[row * m_Layout.LabelColumns + column];
                    if (text == null)
                        continue;
                    float left = Hundredths(m_Layout.SideMargin) + column * (width + Hundredths(m_Layout.HorizontalSpacing));
                    float top = Hundredths(m_Layout.TopMargin) + row * (height + Hundredths(m_Layout.VerticalSpacing));
                    DrawLabel(g, new RectangleF(left, top, width, height), text);
                }

            e.HasMorePages = ++m_SheetIndex < SheetCount && !m_Canceled;
        }

        private void DrawLabel(Graphics g, RectangleF label, string text)
        {
            GraphicsState state = g.Save();
            g.SetClip(label);
            float padding = LabelPaddingMm * 100f / 25.4f;
            RectangleF area = RectangleF.Inflate(label, -padding, -padding);
            int labelType = (int)m_Profile.LabelType;
            bool single = m_Profile.LabelType == LabelType.FolderFile && m_Profile.QuantityType == QuantityType.Single;
            if (m_Profile.PrintName[labelType] && !single)
            {
                float titleHeight = DrawLine(g, m_Profile.Name, m_Layout.TitleFontSize, FontStyle.Bold, area, false);
                area.Y += titleHeight;
                area.Height -= titleHeight;
            }
            if (m_Profile.PrintText[labelType])
                area.Height -= DrawLine(g, text, m_Layout.LabelFontSize, FontStyle.Regular, area, true);

            float size = Math.Min(area.Width, area.Height);
            if (size > 0)
            {
                string content = (m_Profile.LabelType == LabelType.FolderFile) ? Path.Combine(m_Profile.Folder, text) : text;
                using (Bitmap code = m_Encoder.Encode(content))
                {
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.DrawImage(code, area.X + (area.Width - size) / 2, area.Y + (area.Height - size) / 2, size, size);
                }
            }
            g.Restore(state);
        }

        /// <summary>
        /// Draws one centred line at the top or the bottom of the area and gives its height. The
        /// line is drawn at a point, since Mono's printing drops text laid out in a rectangle;
        /// the label's clip keeps a long line inside the label.
        /// </summary>
        private float DrawLine(Graphics g, string text, float fontSize, FontStyle style, RectangleF area, bool bottom)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, fontSize, style, GraphicsUnit.Point))
            {
                float height = font.GetHeight(g);
                float left = area.X + Math.Max(0f, (area.Width - g.MeasureString(text, font).Width) / 2);
                GraphicsState state = g.Save();
                // Mono's printer graphics place and size text in points, not in the page's
                // hundredths of an inch; a world scale of 72/100 puts it back.
                if (m_TextInPoints)
                    g.ScaleTransform(0.72f, 0.72f);
                g.DrawString(text, font, Brushes.Black, left, bottom ? area.Bottom - height : area.Y);
                g.Restore(state);
                return height;
            }
        }

        /// <summary>
        /// A layout dimension in hundredths of an inch, the page's unit.
        /// </summary>
        private float Hundredths(DecimalDimension dimension)
        {
            return (float)DecimalDimension.Convert(dimension.Units, Units.In, dimension.Value * 100M);
        }
    }
}
