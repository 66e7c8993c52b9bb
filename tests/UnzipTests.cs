/*
 * Writes a real zip archive with a nested entry into a unique temporary folder and queues it for
 * UnzipQueue. It checks that UnzipAll extracts every entry under the target folder, deletes the
 * archive and reports a progress of 1. A non-zip file queued at the same path must make UnzipAll
 * throw. The folder is deleted in any case.
 */
using System;
using System.IO;
using System.IO.Compression;
using valvanor.unzip;
using Xunit;

[Collection("UnityEngine")]
public class UnzipTests
{
    [Fact]
    public void ADownloadedZipIsUnpackedIntoItsFolderAndDeleted()
    {
        // A GUID in the folder name keeps test runs from sharing files.
        string dir = Path.Combine(Path.GetTempPath(), "unzip-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try {
            string zip = Path.Combine(dir, "table.zip");
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create)) {
                // The entry path contains a folder, so extraction must create table/ under the
                // target.
                using (var w = new StreamWriter(archive.CreateEntry("table/hero.csv").Open())) w.Write("id\nhero_a\n");
                using (var w = new StreamWriter(archive.CreateEntry("lang.txt").Open())) w.Write("ko");
            }
            string target = Path.Combine(dir, "res");
            var queue = new UnzipQueue();
            queue.Add(new UnzipQueue.UnzipEntry(zip, target));

            // The decompressor is passed in as a delegate; here it is lzipEx.lzipDecompress.
            queue.UnzipAll(lzipEx.lzipDecompress);

            Assert.Equal("id\nhero_a\n", File.ReadAllText(Path.Combine(target, "table", "hero.csv")));
            Assert.Equal("ko", File.ReadAllText(Path.Combine(target, "lang.txt")));
            Assert.False(File.Exists(zip));
            Assert.Equal(1f, queue.GetProgress());

            // The first zip was deleted, so this writes plain text under the same name, which
            // cannot be read as an archive.
            File.WriteAllText(zip, "not a zip");
            queue.Add(new UnzipQueue.UnzipEntry(zip, target));
            Exception e = Assert.Throws<Exception>(() => queue.UnzipAll(lzipEx.lzipDecompress));
            Assert.Contains("unzipping fails", e.Message);
        } finally {
            // Deleting recursively removes the folder even when an assertion above has failed.
            Directory.Delete(dir, true);
        }
    }
}
