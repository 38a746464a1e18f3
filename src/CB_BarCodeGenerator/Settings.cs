/*
 * Top-level settings container: a profile name plus the lists of profiles and sheet layouts, saved
 * and loaded by key.
 */
namespace CB_BarCodeGenerator {
  using System;
  using System.Collections.Generic;
  using System.Drawing.Printing;
  using System.Linq;
  using GALRANIA.Common;

  using Unit = GALRANIA.Common.Unit;

  class Settings : IXReadWrite {
    // Can be used to upgrade from different versions of settings file formats
    #region IXReadWrite Members

    internal int Version = 0;

    public void XWrite(XWriter w) {
      // Always writes 0; XRead keeps whatever was read in Version.
      w.Write("Version", 0);

      w.Write("ProfileName", ProfileName);
      w.Write("Profiles", Profiles);
      w.Write("SheetLayouts", SheetLayouts);
    }

    public void XRead(XReader r) {
      Version = r.Read<int>("Version");

      ProfileName = r.Read<string>("ProfileName");
      // Replaces the initial empty lists with the ones read.
      Profiles = r.Read<List<Profile>>("Profiles");
      SheetLayouts = r.Read<List<SheetLayout>>("SheetLayouts");
    }

    #endregion

    // Customizable
    internal string ProfileName;
    internal List<Profile> Profiles = new List<Profile>();
    internal List<SheetLayout> SheetLayouts = new List<SheetLayout>();
  } // class Settings
}
