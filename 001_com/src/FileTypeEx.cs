using valvanor.io;

/// <summary>
/// Tests a file name against a kind of file.
/// </summary>
public static class FileTypeEx
{
    public static bool Is(this string fileName, FileType type)
    {
        return type != null && type.Matches(fileName);
    }
}
