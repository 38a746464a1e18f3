using System;
using System.Drawing.Printing;

namespace GALRANIA.Common
{
    /// <summary>
    /// A paper size that can be saved, cloned and compared by value. Width and Height are in
    /// hundredths of an inch, as in PaperSize.
    /// </summary>
    internal class EPaperSize : ICloneable
    {
        internal string PaperName { get; set; }
        internal int RawKind { get; set; }
        internal int Width { get; set; }
        internal int Height { get; set; }

        internal EPaperSize()
        { }

        internal EPaperSize(PaperSize paperSize)
        {
            PaperName = paperSize.PaperName;
            RawKind = paperSize.RawKind;
            Width = paperSize.Width;
            Height = paperSize.Height;
        }

        public static implicit operator PaperSize(EPaperSize paperSize)
        {
            return new PaperSize(paperSize.PaperName, paperSize.Width, paperSize.Height) { RawKind = paperSize.RawKind };
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            EPaperSize paperSize = obj as EPaperSize;
            return paperSize != null && paperSize.PaperName == PaperName && paperSize.RawKind == RawKind &&
                paperSize.Width == Width && paperSize.Height == Height;
        }

        public override int GetHashCode()
        {
            return RawKind ^ Width ^ (Height << 16);
        }
    }
}
