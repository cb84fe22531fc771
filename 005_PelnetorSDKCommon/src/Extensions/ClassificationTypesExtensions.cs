/*
 * Flag helpers for ClassificationTypes: test bits, set or clear a group of flags, and turn the
 * enum name into readable text.
 */
using System.Text.RegularExpressions;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Extensions
{
    public static class ClassificationTypesExtensions
    {
        public static bool IsFlagSet(this ClassificationTypes value, ClassificationTypes flag)
        {
            // Returns true if any bit of flag is set; not all of them need to be.
            return (value & flag) != 0;
        }

        public static ClassificationTypes SetFlags(this ClassificationTypes value, ClassificationTypes flags, bool on)
        {
            if (on)
                value |= flags;
            else
                value &= ~flags;

            return value;
        }

        public static string ToSentenceCase(this ClassificationTypes value)
        {
            // Puts a space between each lowercase letter and the capital after it and lowercases
            // that capital, so "AbcDef" becomes "Abc def".
            return Regex.Replace(value.ToString(), "[a-z][A-Z]",
                m =>  $"{m.Value[0]} {char.ToLower(m.Value[1])}");
        }
    }
}
