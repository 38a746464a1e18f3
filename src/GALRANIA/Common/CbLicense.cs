/*
 * Holds a fixed table of license levels, each with a periodic volume limit, an optional absolute
 * limit and up to two tier names. The shorter constructors chain to the five-argument one, filling
 * -1 for an absent absolute limit and empty strings for absent names.
 */
using System;

namespace GALRANIA.Common
{
    internal class CbLicense
    {
        internal readonly CbLicenseLevel Level;
        internal readonly Int32 PeriodicVolumeMax;
        internal readonly Int32 AbsoluteVolumeMax;
        internal readonly String ExpressLevel1;
        internal readonly String ExpressLevel2;

        /// <summary>
        /// Builds a new array on each call, with Eval first and the other levels in increasing
        /// PeriodicVolumeMax order.
        /// </summary>
        internal static CbLicense[] GetLicenses()
        {
            return new CbLicense[] 
            {
                new CbLicense(CbLicenseLevel.Eval, -1, 100000), // Eval is up to 100,000
                new CbLicense(CbLicenseLevel.A, 60000   , "Desktop"),
                new CbLicense(CbLicenseLevel.B, 300000  ),
                new CbLicense(CbLicenseLevel.C, 600000  , "Workgroup"),
                new CbLicense(CbLicenseLevel.D, 1000000 , 2000000, "Workstation", "LV"),
                new CbLicense(CbLicenseLevel.E, 2000000 ),
                new CbLicense(CbLicenseLevel.F, 5000000 , 10000000, "MV"),
                new CbLicense(CbLicenseLevel.G, 10000000, "HV"),
                new CbLicense(CbLicenseLevel.H, 20000000),
                new CbLicense(CbLicenseLevel.I, 60000000, "SHV"),
                new CbLicense(CbLicenseLevel.J, 120000000),
                new CbLicense(CbLicenseLevel.K, 2000000000)
            };
        }

        internal CbLicense(CbLicenseLevel level, Int32 periodicVolumeMax)
            : this(level, periodicVolumeMax, -1, String.Empty, String.Empty)
        {  }

        internal CbLicense(CbLicenseLevel level, Int32 periodicVolumeMax, Int32 absoluteVolumeMax)
            : this(level, periodicVolumeMax, absoluteVolumeMax, String.Empty, String.Empty)
        {  }

        internal CbLicense(CbLicenseLevel level, Int32 periodicVolumeMax, Int32 absoluteVolumeMax, String expressLevel1)
            : this(level, periodicVolumeMax, absoluteVolumeMax, expressLevel1, String.Empty)
        {  }

        internal CbLicense(CbLicenseLevel level, Int32 periodicVolumeMax, String expressLevel1)
            : this(level, periodicVolumeMax, -1, expressLevel1, String.Empty)
        {  }

        /// <summary>
        /// Every other overload ends here; the fields are readonly, so an instance cannot change
        /// after construction.
        /// </summary>
        internal CbLicense(CbLicenseLevel level, Int32 periodicVolumeMax, Int32 absoluteVolumeMax, String expressLevel1, String expressLevel2)
        {
            this.Level = level;
            this.PeriodicVolumeMax = periodicVolumeMax;
            this.AbsoluteVolumeMax = absoluteVolumeMax;
            this.ExpressLevel1 = expressLevel1;
            this.ExpressLevel2 = expressLevel2;
        }
    }
}
