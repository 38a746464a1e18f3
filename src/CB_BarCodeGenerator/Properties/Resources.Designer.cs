namespace CB_BarCodeGenerator.Properties {
  using System.Resources;

  /// <summary>
  /// Strongly typed access to Resources.resx.
  /// </summary>
  internal static class Resources {
    static ResourceManager resourceMan;

    internal static ResourceManager ResourceManager {
      get {
        if(resourceMan == null) {
          resourceMan = new ResourceManager("CB_BarCodeGenerator.Properties.Resources", typeof(Resources).Assembly);
        }
        return resourceMan;
      }
    }

    internal static System.Drawing.Bitmap LabelSetupPreview {
      get {
        return (System.Drawing.Bitmap)ResourceManager.GetObject("LabelSetupPreview");
      }
    }
  }
}
