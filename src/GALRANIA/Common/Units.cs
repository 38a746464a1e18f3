namespace GALRANIA.Common
{
    /// <summary>
    /// In the order of Unit.Label and Unit.LabelInText.
    /// </summary>
    internal enum Units { Cm, Mm, In }
}
