namespace valvanor.asset
{
    /// <summary>
    /// Where a sheet's bytes come from: a game table or a file that a user made.
    /// </summary>
    public enum SpreadSheetSourceType
    {
        TABLE,
        USER_FILE
    }
}
