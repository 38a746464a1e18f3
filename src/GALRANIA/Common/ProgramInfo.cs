namespace GALRANIA.Common
{
    /// <summary>
    /// Pairs an identifier with a display label; both are fixed at construction.
    /// </summary>
    internal class ProgramInfo
    {
        internal readonly string Id;
        internal readonly string Label;

        internal ProgramInfo(string id, string label)
        {
            Id = id;
            Label = label;
        }
    }
}
