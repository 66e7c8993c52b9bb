/// <summary>
/// Object tags the code compares against, by their text.
/// </summary>
public class Tag : EnumClass<Tag>
{
    private Tag(string id) : base(id)
    {
    }
}
