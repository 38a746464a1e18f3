namespace GALRANIA.Common
{
    /// <summary>
    /// A type that writes itself through XWriter and reads itself back through XReader, keys in
    /// the same order. XReader and XWriter find it by this name.
    /// </summary>
    internal interface IXReadWrite
    {
        void XWrite(XWriter w);
        void XRead(XReader r);
    }
}
