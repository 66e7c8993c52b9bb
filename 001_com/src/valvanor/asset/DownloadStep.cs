namespace valvanor.asset
{
    /// <summary>
    /// Where the resource download is: not begun, reading the catalog, fetching files, unpacking
    /// archives, or ended.
    /// </summary>
    public enum DownloadStep
    {
        READY,
        CATALOG,
        DOWNLOAD,
        UNZIP,
        END
    }
}
