namespace GALRANIA.Common
{
    /// <summary>
    /// None is the unlicensed state. Activation.Validate parses a code's first character as a
    /// level and adds (int)level into the check letter, so the order is fixed.
    /// </summary>
    internal enum CbLicenseLevel { None, Eval, A, B, C, D, E, F, G, H, I, J, K }
}
