/*
 * Download reads the local root and the CDN base on the calling thread. Run then works on a pool
 * thread through the catalog, the downloads, the unzipping and the version record, setting the
 * volatile step that the progress getters read. An exception ends Run early, so the version file
 * is written only after every file is in and unpacked. The step becomes END either way, and the
 * callback is handed back through Threading.InvokeLater.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;
using valvanor.threading;
using valvanor.unzip;
using valvanor.util;

namespace valvanor.asset
{
    /// <summary>
    /// Brings the local cache up to a resource version: reads the CDN's catalog
    /// (res/catalog.txt, one file path under the CDN a line), downloads the files into the cache,
    /// unpacks the .zip ones there with unzipMethod, and records the version, so the same version
    /// is not fetched again. The work runs off the main thread; the callback comes back on it with
    /// null or the failure.
    /// </summary>
    public class CdnDownloader : MonoBehaviour
    {
        public const string CATALOG_URL = "${CDN}/res/catalog.txt";
        public const string VERSION_FILE = "version.txt";
        public Downloader fileDownloader = new Downloader();
        public UnzipQueue.UnzipMethod unzipMethod;
        private readonly UnzipQueue unzipQueue = new UnzipQueue();
        private volatile DownloadStep step = DownloadStep.READY;

        public DownloadStep GetStep()
        {
            return step;
        }

        public float GetTotalProgress()
        {
            // At END the total reads 1 whatever the downloader reports, also after a failure.
            return step == DownloadStep.END ? 1 : fileDownloader.GetTotalProgress();
        }

        public float GetFileProgress()
        {
            // During UNZIP the file bar follows the unzip queue. In every other step it follows
            // the current download.
            return step == DownloadStep.UNZIP ? unzipQueue.GetProgress() : fileDownloader.GetFileProgress();
        }

        public void Download(string version, Action<Exception> callback)
        {
            string root = CdnCache.LocalRoot;
            string cdn = Cdn.ReplaceVariable("${CDN}");
            step = DownloadStep.CATALOG;
            Task.Run(() =>
            {
                Exception error = null;
                try
                {
                    Run(version, cdn, root);
                }
                catch (Exception e)
                {
                    error = e;
                }
                step = DownloadStep.END;
                Threading.InvokeLater(() => callback.Call(error));
            });
        }

        private void Run(string version, string cdn, string root)
        {
            string versionFile = PathUtil.Combine(root, VERSION_FILE);
            // A version file that matches means this version was fetched and unpacked in full, so
            // nothing is done.
            if (File.Exists(versionFile) && File.ReadAllText(versionFile).Trim() == version)
            {
                return;
            }
            // A CDN base that is not remote is read from disk. A null catalog from either source
            // fails the run.
            byte[] catalog = Cdn.IsRemote(cdn) ? WebDownloader.Get(PathUtil.Combine(cdn, "res/catalog.txt")) : ReadLocal(PathUtil.Combine(cdn, "res/catalog.txt"));
            if (catalog == null)
            {
                throw new FileNotFoundException("No catalog on the CDN: " + cdn);
            }
            List<string> files = new List<string>();
            foreach (string line in System.Text.Encoding.UTF8.GetString(catalog).Split('\n'))
            {
                string f = line.Trim();
                // Blank lines and lines starting with # after trimming are skipped, so "# a.zip"
                // is not fetched.
                if (f.Length > 0 && f[0] != '#')
                {
                    files.Add(f);
                }
            }
            step = DownloadStep.DOWNLOAD;
            fileDownloader.Download(cdn, files, root);
            step = DownloadStep.UNZIP;
            foreach (string f in files)
            {
                if (f.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                {
                    // Each archive unpacks into its own folder: "img/a.zip" goes to root/img.
                    unzipQueue.Add(new UnzipQueue.UnzipEntry(PathUtil.Combine(root, f), PathUtil.Combine(root, Path.GetDirectoryName(f))));
                }
            }
            if (unzipQueue.Count > 0)
            {
                if (unzipMethod == null)
                {
                    throw new InvalidOperationException("No unzip method for the downloaded archives");
                }
                unzipQueue.UnzipAll(unzipMethod);
            }
            // This is written last, so a run that fails at any step is repeated in full next time.
            File.WriteAllText(versionFile, version);
        }

        private static byte[] ReadLocal(string path)
        {
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
    }
}
