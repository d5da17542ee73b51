// Stand-in for the product's localization service (BrariVan.Core.Localization): texts by metadata
// id, read from the id-to-text file BrariVan.Core.Localization.txt ("id=text" lines) that the
// build copies beside the assembly. There is one language, the default one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace BrariVan.Core.Localization
{
    /// <summary>
    /// Gives the text of a metadata id.
    /// </summary>
    public interface ILocalizer
    {
        /// <summary>
        /// The text of the id, or the id in brackets when the text file lacks it.
        /// </summary>
        string this[int id] { get; }
    }

    /// <summary>
    /// Hands out the localizers.
    /// </summary>
    public static class Localization
    {
        /// <summary>
        /// The name of the id-to-text file beside the assembly.
        /// </summary>
        public const string TextFileName = "BrariVan.Core.Localization.txt";

        private static readonly Lazy<ILocalizer> _defaultLocalizer = new Lazy<ILocalizer>(() => new FileLocalizer(Path.Combine(AppContext.BaseDirectory, TextFileName)));

        /// <summary>
        /// The localizer of the default language.
        /// </summary>
        public static ILocalizer GetDefaultLocalizer()
        {
            return _defaultLocalizer.Value;
        }

        private class FileLocalizer : ILocalizer
        {
            private readonly Dictionary<int, string> _texts = new Dictionary<int, string>();

            public FileLocalizer(string path)
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int separator = line.IndexOf('=');
                    if (separator > 0)
                    {
                        _texts[int.Parse(line.Substring(0, separator), CultureInfo.InvariantCulture)] = line.Substring(separator + 1);
                    }
                }
            }

            public string this[int id]
            {
                get
                {
                    string text;
                    return _texts.TryGetValue(id, out text) ? text : "[" + id.ToString(CultureInfo.InvariantCulture) + "]";
                }
            }
        }
    }
}
