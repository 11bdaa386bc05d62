using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Nucleo.Primitives
{
    /// <summary>
    /// The class of extensions of type string
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Changes the value of the current string if it exists within the conversion values. 
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <param name="conversionValues">The conversion values.</param>
        /// <returns>
        /// The string mapped from the conversion values if it exists, otherwise the current string.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">The value is null or empty.</exception>
        /// <exception cref="T:System.ArgumentNullException">The conversion values dictionary is null</exception>
        public static string ChangeValue(this string value, Dictionary<string, string> conversionValues)
        {
            // An empty string is rejected as well as null, so an empty key in the dictionary can
            // never be matched.
            if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
            if (conversionValues == null) throw new ArgumentNullException("conversionValues");

            // Lookup uses the dictionary's own comparer, so case sensitivity depends on how the
            // caller built it.
            if (conversionValues.ContainsKey(value)) return conversionValues[value];
            else return value;
        }

        /// <summary>
        /// Determines whether the value matches a regular expressions while ignoring case.
        /// </summary>
        /// <param name="value">The value to test the regular expression with.</param>
        /// <param name="regularExpression">The regular expression.</param>
        /// <returns>
        /// 	<c>true</c> if the value matches regular expression while ignoring case; otherwise, <c>false</c>.
        /// </returns>
        /// <seealso cref="Nucleo.Primitives.StringExtensions.IsMatch(System.String, System.String, System.Boolean)"/> 
        public static bool IsMatch(this string value, string regularExpression)
        {
            // This overload ignores case by default, unlike Regex.IsMatch, which is
            // case-sensitive.
            return IsMatch(value, regularExpression, true);
        }

        /// <summary>
        /// Determines whether the value matches a regular expression.
        /// </summary>
        /// <param name="value">The value to test the regular expression with.</param>
        /// <param name="regularExpression">The regular expression.</param>
        /// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
        /// <returns>
        /// 	<c>true</c> if the value matches regular expression; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsMatch(this string value, string regularExpression, bool ignoreCase)
        {
            // Only the IgnoreCase flag is mapped; use the RegexOptions overload for any other
            // options.
            return IsMatch(value, regularExpression, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        /// <summary>
        /// Determines whether the value matches a regular expression.
        /// </summary>
        /// <param name="value">The value to test the regular expression with.</param>
        /// <param name="regularExpression">The regular expression.</param>
        /// <param name="options">The expression options.</param>
        /// <returns>
        /// 	<c>true</c> if the value matches regular expression; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsMatch(this string value, string regularExpression, RegexOptions options)
        {
            // A partial match is enough: the pattern must be anchored with ^ and $ to require the
            // whole string. A null value or pattern throws ArgumentNullException, and an invalid
            // pattern throws ArgumentException.
            return Regex.IsMatch(value, regularExpression, options);
        }

        /// <summary>
        /// Wraps the value in a string array.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// A string array containing the value as its only element.
        /// </returns>
        public static string[] ToArray(this string value)
        {
            // A null value gives an array holding one null element, not an empty array.
            return new string[] {value};
        }
    }
}
