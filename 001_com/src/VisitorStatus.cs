/// <summary>
/// Visitor states Stay, Visiting and NotVisiting, with Stay as 0.
/// </summary>
public enum VisitorStatus
{
    Stay,
    Visiting,
    NotVisiting
}
