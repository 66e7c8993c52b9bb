// Replacement for the lzip zip plugin (native zip decompression): reads and unpacks zip archives
// with System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

public static class lzip
{
	/// <summary>The entry names of the archive last read by getFileInfo (folders left out).</summary>
	public static List<string> ninfo = new List<string>();

	/// <summary>
	/// Lists the archive's files into ninfo; returns their total uncompressed size, or -1 when
	/// the archive can't be read. The folder and buffer are not needed here.
	/// </summary>
	public static long getFileInfo(string zipArchive, string path, byte[] fileBuffer) {
		ninfo.Clear();
		try {
			using (ZipArchive archive = ZipFile.OpenRead(zipArchive)) {
				long total = 0;
				foreach (ZipArchiveEntry entry in archive.Entries) {
					if (entry.FullName.EndsWith("/")) {
						continue;
					}
					ninfo.Add(entry.FullName);
					total += entry.Length;
				}
				return total;
			}
		} catch (Exception) {
			return -1;
		}
	}

	/// <summary>
	/// Unpacks every file of the archive under outPath (overwriting), counting the files done in
	/// progress[0]; returns 1 on success, or -1 when the archive can't be read or a file can't be
	/// written. An entry that would land outside outPath fails the whole unpacking.
	/// </summary>
	public static int decompress_File(string zipArchive, string outPath, int[] progress, byte[] fileBuffer) {
		try {
			string root = Path.GetFullPath(outPath);
			using (ZipArchive archive = ZipFile.OpenRead(zipArchive)) {
				foreach (ZipArchiveEntry entry in archive.Entries) {
					string target = Path.GetFullPath(Path.Combine(root, entry.FullName));
					if (!target.StartsWith(root, StringComparison.Ordinal)) {
						return -1;
					}
					if (entry.FullName.EndsWith("/")) {
						Directory.CreateDirectory(target);
						continue;
					}
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					entry.ExtractToFile(target, true);
					if (progress != null && progress.Length > 0) {
						progress[0]++;
					}
				}
			}
			return 1;
		} catch (Exception) {
			return -1;
		}
	}
}
