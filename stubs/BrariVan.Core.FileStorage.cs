// Stand-in for the product's file storage service (BrariVan.Core.FileStorage). Each named
// repository is a folder under the root folder that FileRepository.Initialize names; a repository
// keeps an item's files in a sub folder of its own (for example "WorkOrder/12").
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BrariVan.Core.FileStorage
{
    /// <summary>
    /// The bytes of a stored file.
    /// </summary>
    public class FileContent
    {
        public FileContent(byte[] data)
        {
            this.Data = data;
        }

        public byte[] Data { get; private set; }
    }

    /// <summary>
    /// A named store of files, kept in folders by item under the root folder.
    /// </summary>
    public class FileRepository
    {
        private static string _rootFolder;
        private readonly string _folder;

        public FileRepository(string name)
        {
            _folder = Path.Combine(_rootFolder, name);
        }

        /// <summary>
        /// Points every repository at the root folder and empties it: the files belong to rows of
        /// the in-memory store, which starts afresh in every process.
        /// </summary>
        public static void Initialize(string rootFolder)
        {
            if (Directory.Exists(rootFolder))
            {
                Directory.Delete(rootFolder, true);
            }
            _rootFolder = rootFolder;
        }

        /// <summary>
        /// Writes the file into the item's folder, replacing a file of the same name.
        /// </summary>
        public void Store(string itemFolder, string fileName, FileContent content)
        {
            string folder = Path.Combine(_folder, itemFolder);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, fileName), content.Data);
        }

        /// <summary>
        /// Reads the file of the item's folder; FileNotFoundException when there is none.
        /// </summary>
        public FileContent Retrieve(string itemFolder, string fileName)
        {
            return new FileContent(File.ReadAllBytes(Path.Combine(_folder, itemFolder, fileName)));
        }

        /// <summary>
        /// The names of the files in the item's folder, none when it has no folder.
        /// </summary>
        public List<string> GetFileNames(string itemFolder)
        {
            string folder = Path.Combine(_folder, itemFolder);
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name).ToList() : new List<string>();
        }

        /// <summary>
        /// Removes the item's folder with its files.
        /// </summary>
        public void Delete(string itemFolder)
        {
            string folder = Path.Combine(_folder, itemFolder);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
