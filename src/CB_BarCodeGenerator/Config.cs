namespace CB_BarCodeGenerator {
  using System.Drawing;
  using GALRANIA.Common;

  /// <summary>
  /// Window places, saved by MainForm.SaveConfig. An empty rectangle means none is stored yet.
  /// </summary>
  class Config : IXReadWrite {
    internal Rectangle MainFormRectangle = Rectangle.Empty;
    internal Rectangle SheetLayoutRectangle = Rectangle.Empty;
    internal Rectangle PreviewRectangle = Rectangle.Empty;

    public void XWrite(XWriter w) {
      w.Write("MainFormRectangle", MainFormRectangle);
      w.Write("SheetLayoutRectangle", SheetLayoutRectangle);
      w.Write("PreviewRectangle", PreviewRectangle);
    }

    public void XRead(XReader r) {
      MainFormRectangle = r.Read<Rectangle>("MainFormRectangle");
      SheetLayoutRectangle = r.Read<Rectangle>("SheetLayoutRectangle");
      PreviewRectangle = r.Read<Rectangle>("PreviewRectangle");
    }
  }
}
