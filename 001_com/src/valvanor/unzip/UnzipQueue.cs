using System;
using System.Collections.Generic;

namespace valvanor.unzip
{
    /// <summary>
    /// Archives waiting to be unpacked, unpacked one at a time by the method given (which fills
    /// fileProcessed[0] with the files done so far and fileCount with the archive's total).
    /// </summary>
    public class UnzipQueue
    {
        public class UnzipEntry
        {
            public string srcZip;
            public string targetDir;

            public UnzipEntry(string srcZip, string targetDir)
            {
                this.srcZip = srcZip;
                this.targetDir = targetDir;
            }
        }

        public delegate void UnzipMethod(UnzipEntry entry, int[] fileProcessed, out int fileCount);

        private readonly Queue<UnzipEntry> queue = new Queue<UnzipEntry>();
        private readonly int[] fileProcessed = new int[1];
        private int fileCount;
        public UnzipEntry current;

        public void Add(UnzipEntry entry)
        {
            queue.Enqueue(entry);
        }

        public int Count
        {
            get { return queue.Count; }
        }

        /// <summary>
        /// How far the archive being unpacked is, from 0 to 1.
        /// </summary>
        public float GetProgress()
        {
            return fileCount <= 0 ? 0 : (float)fileProcessed[0] / fileCount;
        }

        /// <summary>
        /// Unpacks every queued archive in order; an archive that fails throws and stays unpacked
        /// no further.
        /// </summary>
        public void UnzipAll(UnzipMethod method)
        {
            while (queue.Count > 0)
            {
                current = queue.Dequeue();
                fileCount = 0;
                method(current, fileProcessed, out fileCount);
            }
            current = null;
        }
    }
}
