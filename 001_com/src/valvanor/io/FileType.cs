using System;

namespace valvanor.io
{
    /// <summary>
    /// Kinds of files by their extension.
    /// </summary>
    public class FileType : EnumClass<FileType>
    {
        public readonly string extension;

        private FileType(string id, string extension) : base(id)
        {
            this.extension = extension;
        }

        public static readonly FileType PREFAB = new FileType("PREFAB", ".prefab");

        /// <summary>
        /// Whether the file name ends with this kind's extension, in any case.
        /// </summary>
        public bool Matches(string fileName)
        {
            return fileName != null && fileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase);
        }
    }
}
