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

        /// <summary>
        /// The purchase page, on the same site as the help page.
        /// </summary>
        internal string PurchaseURL
        {
            get { return string.Format("http://dorrenia.example/{0}/{0}-purchase", Id.ToLowerInvariant()); }
        }
    }
}
