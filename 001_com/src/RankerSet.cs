/// <summary>
/// Pairs a raid ranker message with its integer ranking position.
/// </summary>
public class RankerSet {
    public MsgRaidRanker ranker;
    public int ranking;
}
