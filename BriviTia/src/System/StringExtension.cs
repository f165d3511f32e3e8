/*
 * Extension helpers added straight into the System namespace for strings.
 */
namespace System
{
    public static class StringExtension
    {
        internal static string TrimWithBOM(this string str) => str.Trim().Trim('\uFEFF', '\u200B');
    }
}
