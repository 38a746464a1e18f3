/*
 * Holds one label-printing profile: label kind, folder and prefix, how many values to print and
 * from what range, fixed texts, page position, and the chosen layout and printer. XWrite and XRead
 * store and restore it as named keys, and Clone and Equals both pass the instance to Utilities
 * helpers with the same m_BindingFlags.
 */
namespace CB_BarCodeGenerator {
	using System;
	using GALRANIA.Common;
	using System.Reflection;

    internal class Profile : IXReadWrite, ICloneable<Profile>, ICloneable {
		/// <summary>
		/// Shared by Clone and Equals so copying and comparing cover the same members.
		/// </summary>
		const BindingFlags m_BindingFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    internal bool Predefined = false;

    /// <summary>
    /// Static initializers run in textual order, so ProgramInfo exists before PurchaseURL reads it;
    /// swapping the two lines would dereference a null ProgramInfo.
    /// </summary>
    internal static ProgramInfo ProgramInfo = new ProgramInfo("BarCodeGenerator", "Bar Code Generator");
    internal static string PurchaseURL = ProgramInfo.PurchaseURL;

    // Customizable
		internal SheetLayout Layout = null;
		internal int Version = 0;
		internal string Name = "Your profile's name";
		internal bool[] PrintName = { true, true };
    internal LabelType LabelType = LabelType.FolderFile;

    internal string Folder = @"C:\DorreNia";
    internal string Prefix = "GALRANIA-";
    internal QuantityType QuantityType = QuantityType.Single;
    internal string RangeFrom = "0001";
    internal string RangeTo = string.Empty;
    internal int FolderFileSheets = 1;
		internal int Duplicates = 1;
		#region QuantityType == QuantityType.SingleValue
    internal string SingleValue = "0001";
		#endregion
		#region QuantityType == QuantityType.FixedValue
		internal string FixedValue = "Your text here";
		#endregion
		#region QuantityType == QuantityType.FixedValues
		internal EList<string> FixedValues = new EList<string>() { "SEPARATOR", "Your address here", "Your URL here" };
    internal int FixedValueSheets = 1;
		#endregion

		internal PageLocation PageLocation = PageLocation.TopCenter;
		internal bool[] PrintText = {true, true};

		internal string LayoutName = SheetLayout.DefaultLayoutName;
		internal string PrinterName = Utilities.DefaultPrinter;

		#region IXReadWrite Members

    public void XWrite(XWriter w) {
			// The literal 0 is saved, not the Version field. Predefined, Layout and RangeTo are
			// not among the saved keys, so XRead leaves them as they were on the instance.
			w.Write("Version", 0);
			w.Write("Name", Name);
			w.Write("PrintName", PrintName);
      w.Write("LabelType", LabelType);
			w.Write("Folder", Folder);
			w.Write("Prefix", Prefix);
			w.Write("QuantityType", QuantityType);
			w.Write("RangeFrom", RangeFrom);
			w.Write("FolderFileSheets", FolderFileSheets);
			w.Write("Duplicates", Duplicates);
			w.Write("SingleValue", SingleValue);
			w.Write("PageLocation", PageLocation);
			w.Write("FixedValue", FixedValue);
			w.Write("FixedValues", FixedValues);
			w.Write("FixedValueSheets", FixedValueSheets);
			w.Write("PrintText", PrintText);
			w.Write("LayoutName", LayoutName);
			w.Write("PrinterName", PrinterName);
		}

		public void XRead(XReader r) {
      // Each field is assigned straight from the value read, with no range check, so a stored
      // Duplicates or sheet count of zero passes through.
      Version = r.Read<int>("Version");
      Name = r.Read<string>("Name");
      PrintName = r.Read<bool[]>("PrintName");
      LabelType = r.Read<LabelType>("LabelType");
      Folder = r.Read<string>("Folder");
      Prefix = r.Read<string>("Prefix");
      QuantityType = r.Read<QuantityType>("QuantityType");
      RangeFrom = r.Read<string>("RangeFrom");
      FolderFileSheets = r.Read<int>("FolderFileSheets");
      Duplicates = r.Read<int>("Duplicates");
      SingleValue = r.Read<string>("SingleValue");
      PageLocation = r.Read<PageLocation>("PageLocation");
      FixedValue = r.Read<string>("FixedValue");
      FixedValues = r.Read<EList<string>>("FixedValues");
      FixedValueSheets = r.Read<int>("FixedValueSheets");
      PrintText = r.Read<bool[]>("PrintText");
      LayoutName = r.Read<string>("LayoutName");
      PrinterName = r.Read<string>("PrinterName");
    }

    #endregion

    #region ICloneable Members

    public Profile Clone() {
      // The explicit ICloneable.Clone below forwards here, so both interfaces return the same
      // copy.
      return Utilities.CloneFields(this, m_BindingFlags);
    }

    object ICloneable.Clone() {
      return Clone();
    }

    #endregion

    #region IEquatable<Profile> Members

    /// <summary>
    /// Null or a non-Profile gives false and the same reference gives true before the
    /// field-by-field comparison.
    /// </summary>
    public override bool Equals(object obj) {
      Profile profile = obj as Profile;
      if (profile == null)
        return false;
      if (profile == this)
        return true;
      return Utilities.FieldsEqual(this, profile, m_BindingFlags);
    }

    #endregion

    #region IEquatable<Profile> Members

    public override int GetHashCode() {
      return base.GetHashCode();
    }

    #endregion
  }
}
