namespace FenreDex
{
    /// <summary>Texts of the STU grid's type column.</summary>
    internal static class FenreDexResources
    {
        internal const string STUTypeSTU = "STU";
    }
}
