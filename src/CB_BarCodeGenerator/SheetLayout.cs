/*
 * Describes one label sheet: column and row counts, margins, label size and spacing in one shared
 * unit, paper size, font sizes, and a readable summary. XWrite saves each dimension as a bare
 * number with the unit stored once, and XRead restores that unit before the numbers. Clone and
 * Equals pass the instance to the Utilities field helpers with the same flags.
 */
namespace CB_BarCodeGenerator {
	using System;
	using System.Drawing.Printing;
	using System.Linq;
	using GALRANIA.Common;
	using System.Reflection;

	using Unit = GALRANIA.Common.Unit;

  class SheetLayout : IXReadWrite, ICloneable<SheetLayout>, ICloneable {
    // Can be used to upgrade from different versions of settings file formats
    #region IXReadWrite Members

    internal bool Predefined = false;
		internal int Version = 0;

    public void XWrite(XWriter w) {
      // Only each dimension's Value is written; the shared unit goes under the single "Units" key,
      // and the version is the literal 0.
      w.Write("Version", 0);

      w.Write("Name", Name);
      w.Write("Units", Units);
      w.Write("LabelColumns", LabelColumns);
      w.Write("LabelRows", LabelRows);
      w.Write("TopMargin", TopMargin.Value);
      w.Write("SideMargin", SideMargin.Value);
      w.Write("LabelHeight", LabelHeight.Value);
      w.Write("LabelWidth", LabelWidth.Value);
      w.Write("VerticalSpacing", VerticalSpacing.Value);
      w.Write("HorizontalSpacing", HorizontalSpacing.Value);
      w.Write("PaperSize", PaperSize);
      w.Write("TitleFontSize", TitleFontSize);
      w.Write("LabelFontSize", LabelFontSize);
    }

    public void XRead(XReader r) {
      Version = r.Read<int>("Version");

      Name = r.Read<string>("Name");
      Units = r.Read<Units>("Units");
      // The unit is set on every dimension before any value is read, so a stored 10.9 read with
      // Units equal to Mm becomes 10.9 mm.
      TopMargin.Units = Units;
      SideMargin.Units = Units;
      LabelHeight.Units = Units;
      LabelWidth.Units = Units;
      VerticalSpacing.Units = Units;
      HorizontalSpacing.Units = Units;
      LabelColumns = r.Read<int>("LabelColumns");
      LabelRows = r.Read<int>("LabelRows");
      TopMargin.Value = r.Read<decimal>("TopMargin");
      SideMargin.Value = r.Read<decimal>("SideMargin");
      LabelHeight.Value = r.Read<decimal>("LabelHeight");
      LabelWidth.Value = r.Read<decimal>("LabelWidth");
      VerticalSpacing.Value = r.Read<decimal>("VerticalSpacing");
      HorizontalSpacing.Value = r.Read<decimal>("HorizontalSpacing");
      PaperSize = r.Read<EPaperSize>("PaperSize");
      TitleFontSize = r.Read<float>("TitleFontSize");
      LabelFontSize = r.Read<float>("LabelFontSize");
    } // void XRead(XReader r)

    #endregion

    #region ICloneable Members

    const BindingFlags m_BindingFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		public SheetLayout Clone() {
      // Equals uses this same flag combination, so copying and comparing cover the same members.
      return Utilities.CloneFields(this, m_BindingFlags | BindingFlags.FlattenHierarchy);
    }

    object ICloneable.Clone() {
      return Clone();
    }

    #endregion

    #region IEquatable<SheetLayout> Members

    public override bool Equals(object obj) {
      SheetLayout layout = obj as SheetLayout;
      if (layout == null)
        return false;
      if (this == layout)
        return true;
      return Utilities.FieldsEqual(this, layout, m_BindingFlags | BindingFlags.FlattenHierarchy);
    }

    #endregion

    #region IEquatable<SheetLayout> Members

    public override int GetHashCode() {
      return base.GetHashCode();
    }

    #endregion

    // Customizable
    // With no printer installed (Mono throws on its paper sizes) or no A4 among the default
    // printer's paper sizes, A4 is 827 x 1169 hundredths of an inch.
    private static readonly PaperSize DefaultPaperSize = (PrinterSettings.InstalledPrinters.Count == 0 ? new PaperSize[0] : new PrinterSettings().PaperSizes.
			Cast<PaperSize>()).FirstOrDefault(size => size.Kind == PaperKind.A4) ?? new PaperSize("A4", 827, 1169) { RawKind = (int)PaperKind.A4 };
		/// <summary>
		/// Static so Profile can default its LayoutName to it and Name below can start from it.
		/// </summary>
		internal static readonly string DefaultLayoutName = "Avery L7651";

		internal string Name = DefaultLayoutName;
		internal Units Units = Units.Mm;
		internal int LabelColumns = 5;
		internal int LabelRows = 13;
		internal DecimalDimension TopMargin = new DecimalDimension(Units.Mm, 10.9M);
    internal DecimalDimension SideMargin = new DecimalDimension(Units.Mm, 4.7M);
    internal DecimalDimension LabelHeight = new DecimalDimension(Units.Mm, 21.2M);
    internal DecimalDimension LabelWidth = new DecimalDimension(Units.Mm, 38.1M);
		internal DecimalDimension VerticalSpacing = new DecimalDimension(Units.Mm, 0.0M);
		internal DecimalDimension HorizontalSpacing = new DecimalDimension(Units.Mm, 2.5M);
		/// <summary>
		/// DefaultPaperSize is looked up once, when the type is first used.
		/// </summary>
		internal EPaperSize PaperSize = new EPaperSize(DefaultPaperSize);
    internal float TitleFontSize = 10f;
    internal float LabelFontSize = 9f;

		private const string SummaryFormat = "{0} x {1}{2} {3}{4}";
		private const string RowsColumnsFormat = " ({0} x {1})";

		internal string Summary {
			get {
				// A sum above 2 means more than one label per sheet, assuming at least one column
				// and one row. Columns come first: the default 5 columns and 13 rows give " (5 x
				// 13)", while a 1 x 1 sheet shows no grid.
				string rowsColumns = ((LabelRows + LabelColumns > 2) ?
					string.Format(RowsColumnsFormat, LabelColumns, LabelRows) : "");
				// With the defaults this gives "38.1 x 21.2", then the unit text from
				// Unit.LabelInText at the Units enum's integer value, a space, the paper name and
				// the grid suffix.
				return string.Format(SummaryFormat, LabelWidth.Value, LabelHeight.Value,
					Unit.LabelInText[(int)Units], PaperSize.PaperName, rowsColumns);
			}
		} // string Summary

		internal string DisplayName {
			get {
				return Name + " - " + Summary;
			} // get
		} // string DisplayName

	} // class SheetLayout
} // namespace CB_BarCodeGenerator
