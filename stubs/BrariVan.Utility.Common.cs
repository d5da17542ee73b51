// Stand-in for the product's common utilities (BrariVan.Utility.Common): argument and string
// checks, and the stopwatch that the logging's trace records carry.
using System;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// Checks of values.
    /// </summary>
    public static class ValueUtility
    {
        /// <summary>
        /// Throws ArgumentNullException naming the argument when the value is null.
        /// </summary>
        public static void AssertNotNullObject(string name, object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }

        /// <summary>
        /// True when the text is null or empty.
        /// </summary>
        public static bool IsEmptyOrNullString(string text)
        {
            return string.IsNullOrEmpty(text);
        }

        /// <summary>
        /// True when the text has at least one character.
        /// </summary>
        public static bool IsNotEmptyOrNullString(string text)
        {
            return !string.IsNullOrEmpty(text);
        }
    }

    /// <summary>
    /// Measures the time since it was created.
    /// </summary>
    public class Stopwatch
    {
        private readonly long _startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

        /// <summary>
        /// The time since the stopwatch was created.
        /// </summary>
        public TimeSpan Elapsed
        {
            get { return System.Diagnostics.Stopwatch.GetElapsedTime(_startTimestamp); }
        }
    }
}
