namespace GALRANIA.Common
{
    /// <summary>
    /// A pair of ints, read and written by XReader and XWriter as X and Y.
    /// </summary>
    internal struct Offset
    {
        internal int X;
        internal int Y;

        internal Offset(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
