using System;
using System.Collections.Generic;
using System.IO;
using valvanor.log;
using valvanor.util;

/// <summary>
/// Downloads a list of files from a base URL into a folder, one after the other, counting what is
/// done. With preserveProgress, a file already in the folder (from an earlier run that was cut
/// off) is kept instead of fetched again.
/// </summary>
public class Downloader
{
    public static readonly Loggerx log = LogManager.GetLogger(typeof(Downloader));
    public bool preserveProgress;
    private int total;
    private int done;
    private volatile float fileProgress;

    public int GetTotalFileCount()
    {
        return total;
    }

    public int GetDownloadFileCount()
    {
        return done;
    }

    public float GetFileProgress()
    {
        return fileProgress;
    }

    public float GetTotalProgress()
    {
        return total == 0 ? 0 : (float)done / total;
    }

    /// <summary>
    /// Fetches each file (a path relative to the base URL) into the folder under the same path.
    /// A file the server does not have stops the download with an exception.
    /// </summary>
    public void Download(string baseUrl, IList<string> files, string folder)
    {
        total = files.Count;
        done = 0;
        foreach (string file in files)
        {
            fileProgress = 0;
            string target = PathUtil.Combine(folder, file);
            if (!(preserveProgress && File.Exists(target)))
            {
                string url = PathUtil.Combine(baseUrl, file);
                byte[] bytes = Cdn.IsRemote(url) ? WebDownloader.Get(url) : (File.Exists(url) ? File.ReadAllBytes(url) : null);
                if (bytes == null)
                {
                    throw new FileNotFoundException("No such file on the CDN: " + url);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.WriteAllBytes(target, bytes);
                if (log.IsLoggable(LogLevel.DEBUG))
                {
                    log.Debug("Downloaded {0}", file);
                }
            }
            fileProgress = 1;
            done++;
        }
    }
}
