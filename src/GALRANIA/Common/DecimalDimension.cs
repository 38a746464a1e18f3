using System;

namespace GALRANIA.Common
{
    /// <summary>
    /// A length held in a unit. Changing Units re-expresses the same length in the new unit; Value
    /// is the length in the current unit, rounded to the decimals that the precision takes there.
    /// </summary>
    internal class DecimalDimension : ICloneable
    {
        internal static decimal DefaultPrecisionMm = 0.1M;

        /// <summary>
        /// Millimetres per unit, indexed by Units.
        /// </summary>
        private static readonly decimal[] m_MmPerUnit = new decimal[] { 10M, 1M, 25.4M };

        private decimal m_Mm;
        private readonly decimal m_PrecisionMm;

        internal Units Units { get; set; }

        internal DecimalDimension(Units units, decimal value)
            : this(units, value, DefaultPrecisionMm)
        { }

        internal DecimalDimension(Units units, decimal value, decimal precisionMm)
        {
            Units = units;
            m_PrecisionMm = precisionMm;
            Value = value;
        }

        internal decimal Value
        {
            get { return Math.Round(m_Mm / m_MmPerUnit[(int)Units], DecimalPlaces, MidpointRounding.AwayFromZero); }
            set { m_Mm = value * m_MmPerUnit[(int)Units]; }
        }

        /// <summary>
        /// For example 0.1 mm takes 1 decimal in mm, 2 in cm and 3 in inches.
        /// </summary>
        internal int DecimalPlaces
        {
            get
            {
                decimal precision = m_PrecisionMm / m_MmPerUnit[(int)Units];
                int places = 0;
                while (precision < 1M)
                {
                    precision *= 10M;
                    places++;
                }
                return places;
            }
        }

        internal static decimal Convert(Units from, Units to, decimal value)
        {
            return value * m_MmPerUnit[(int)from] / m_MmPerUnit[(int)to];
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            DecimalDimension dimension = obj as DecimalDimension;
            return dimension != null && dimension.Units == Units && dimension.m_Mm == m_Mm;
        }

        public override int GetHashCode()
        {
            return m_Mm.GetHashCode() ^ Units.GetHashCode();
        }
    }
}
