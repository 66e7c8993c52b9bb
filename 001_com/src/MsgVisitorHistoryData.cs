/// <summary>
/// Pairs one visitor history entry with whether the grade changed and the prior grade, for
/// InvestLogCell's grade rows.
/// </summary>
public class MsgVisitorHistoryData
{
    public bool change_grade;
    public MsgVisitorHistory history;
    public string prev_grade;

    public MsgVisitorHistoryData(MsgVisitorHistory history, bool change_grade, string prev_grade)
    {
        this.history = history;
        this.change_grade = change_grade;
        this.prev_grade = prev_grade;
    }
}
