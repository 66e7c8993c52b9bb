/*
 * Extracts a downloaded archive into its target directory. It reports the number of entries
 * through `fileCount` and progress through `fileProcessed[0]`, flags extracted paths as not backed
 * up, deletes the source archive, and throws if reading or extracting fails.
 */
using System;
using System.IO;

using valvanor.log;
using valvanor.threading;
using valvanor.unzip;
using System.Collections.Generic;
using UnityEngine;
using valvanor.util;
using core.ex;

public static class lzipEx
{
    public static void lzipDecompress(UnzipQueue.UnzipEntry current, int[] fileProcessed, out int fileCount)
    {
        fileProcessed[0] = 0;
        // Stays at 1 when the archive info cannot be read.
        fileCount = 1;

        bool error = false; 
        string targetDir = current.targetDir;
		long i = lzip.getFileInfo(current.srcZip, Platform.downloadPath, null);

        if (i >= 0)
        {
			fileCount = lzip.ninfo.Count;
			SetNoBackUp(targetDir, lzip.ninfo);
            i = lzip.decompress_File(current.srcZip, targetDir, fileProcessed, null);
            // A result of zero or less counts as a failure. The source archive is still deleted
            // before the exception is thrown.
            if (i<=0)
            {
                error = true;
            }
			SetNoBackUp(targetDir, lzip.ninfo);
            File.Delete(current.srcZip);
        }
        else
            error = true;

        if (error)
        {
            throw new Exception("unzipping fails: " + current.srcZip);
        }
    }

	private static void SetNoBackUp(string dir, List<string> filelist) {
		// The list is copied so that the deferred pass works on this snapshot even if `lzip.ninfo`
		// changes before it runs.
		List<string> list = new List<string>(filelist);
		Threading.InvokeLater(delegate() {
			foreach(string f in list) {
				string file = PathUtil.Combine(dir, f);
				PlatformMethods.inst.SetNoBackupFlag(file);
			}
		});
	}

	private static void LogDebug(string format, params object[] param)
	{
		// The debug message is only queued when the debug level is enabled.
		if (Downloader.log.IsLoggable(LogLevel.DEBUG))
		{
			Threading.InvokeLater(delegate() { Downloader.log.Debug(format, param); });
		}
	}
}
