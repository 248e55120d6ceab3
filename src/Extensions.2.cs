namespace WELROFEN.RibbonDXNet
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public static class Extensions
    {
        #region public static string ConvertAPLChars(this string str)

        /// <summary>
        /// Replaces each upper-case placeholder token with its APL glyph, one pass per token in the
        /// listed order, each pass working on the previous result. Matching is ordinal and
        /// case-sensitive. Text with no tokens comes back unchanged, and a null str throws
        /// NullReferenceException at the first Replace.
        /// </summary>
        public static string ConvertAPLChars(this string str)
        {
            string retVal = str;
            string pattern = "";

            pattern = "APLGRAVE";
            retVal = retVal.Replace(pattern, "`");

            pattern = "APLUP";
            retVal = retVal.Replace(pattern, "⍐");

            pattern = "APLDOWN";
            retVal = retVal.Replace(pattern, "⍗");

            pattern = "APLLEFT";
            retVal = retVal.Replace(pattern, "←");

            pattern = "APLRIGHT";
            retVal = retVal.Replace(pattern, "→");

            pattern = "APLUPBARUP";
            retVal = retVal.Replace(pattern, "⍠");

            pattern = "APLSHOE";
            retVal = retVal.Replace(pattern, "⍞");

            pattern = "APLATOP";
            retVal = retVal.Replace(pattern, "⍤");

            pattern = "APLDERIV";
            retVal = retVal.Replace(pattern, "⍒");

            pattern = "APLMONOCOLON";
            retVal = retVal.Replace(pattern, "⍊");

            pattern = "APLENCLOSE";
            retVal = retVal.Replace(pattern, "⍓");

            pattern = "APLENCLOSE";
            retVal = retVal.Replace(pattern, "⊂");

            pattern = "APLEPSILONUNDER";
            retVal = retVal.Replace(pattern, "⍷");

            return retVal;
        }

        #endregion public static string ConvertAPLChars(this string str)
    }
}
