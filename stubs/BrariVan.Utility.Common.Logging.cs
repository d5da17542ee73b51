// Stand-in for the product's logging (BrariVan.Utility.Common.Logging): every entry is written
// through System.Diagnostics.Trace.
using System;
using System.Diagnostics;
using System.Globalization;

namespace BrariVan.Utility.Common.Logging
{
    /// <summary>
    /// Writes log entries through System.Diagnostics.Trace. The text of an entry is a format when
    /// it holds format items ("{0}") and arguments are given; otherwise it is a category and the
    /// arguments are the message.
    /// BrariVan.Core.SystemLog.Logging.Log reaches the same members.
    /// </summary>
    public class Log
    {
        protected Log()
        {
        }

        /// <summary>
        /// Traces the entry into a category's work and returns the stopwatch that TraceOut reads.
        /// </summary>
        public static BrariVan.Utility.Common.Stopwatch TraceIn(string category)
        {
            Trace.WriteLine("In", category);
            return new BrariVan.Utility.Common.Stopwatch();
        }

        /// <summary>
        /// Traces the end of the work that TraceIn began, with the time it took.
        /// </summary>
        public static void TraceOut(string category, BrariVan.Utility.Common.Stopwatch record)
        {
            Trace.WriteLine("Out after " + record.Elapsed.TotalMilliseconds.ToString("0.###", CultureInfo.InvariantCulture) + " ms", category);
        }

        public static void Error(string category, Exception exception)
        {
            Trace.TraceError(category + ": " + exception);
        }

        public static void Error(Exception exception, string text, params object[] args)
        {
            Trace.TraceError(Compose(text, args) + Environment.NewLine + exception);
        }

        public static void Error(string text, params object[] args)
        {
            Trace.TraceError(Compose(text, args));
        }

        public static void Warn(string text, params object[] args)
        {
            Trace.TraceWarning(Compose(text, args));
        }

        public static void Debug(string text, params object[] args)
        {
            Trace.WriteLine(Compose(text, args), "Debug");
        }

        private static string Compose(string text, object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return text;
            }
            if (text.Contains("{0"))
            {
                return string.Format(CultureInfo.InvariantCulture, text, args);
            }
            return text + ": " + string.Join(" ", args);
        }
    }
}
