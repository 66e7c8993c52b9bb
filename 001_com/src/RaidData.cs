/*
 * Holds the raid info and reward responses that RaidRewardPopup receives as its seed.
 */
using com.evlalix.network;

public class RaidData {
    public MsgLegionRaidinfoResponse raidInfo;
    public MsgLegionRaidrewardResponse reward;
}
