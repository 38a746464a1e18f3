namespace CB_BarCodeGenerator {
  /// <summary>
  /// Profile.PrintName, Profile.PrintText and MainForm's option texts are indexed by this order.
  /// </summary>
  enum LabelType { FolderFile, FixedValue }

  enum QuantityType { Range, Single }

  /// <summary>
  /// The cell of a Single value label: the top or bottom row, the left, middle or right column.
  /// </summary>
  enum PageLocation { TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
}
