using System.Collections;

/// <summary>
/// Orders by its first comparer and lets each next one break the ties of those before it.
/// </summary>
public class ComparerComposite : IComparer
{
    readonly IComparer[] comparers;

    public ComparerComposite(params IComparer[] comparers)
    {
        this.comparers = comparers;
    }

    public int Compare(object x, object y)
    {
        foreach (IComparer c in comparers) {
            int compared = c.Compare(x, y);
            if (compared != 0) {
                return compared;
            }
        }
        return 0;
    }
}
