namespace GALRANIA.Common
{
    /// <summary>
    /// A typed Clone, implemented beside System.ICloneable.
    /// </summary>
    internal interface ICloneable<T>
    {
        T Clone();
    }
}
