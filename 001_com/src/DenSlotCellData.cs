/// <summary>
/// Holds one slot's info together with the den-wide admission fee, accumulation limit, attack
/// cooldown and king flag, which DenSlotCell reads when drawing the cell and opening the slot
/// popup.
/// </summary>
public class DenSlotCellData
{
    public MsgDenSlotInfo slotInfo;
    public int entrance_fee;
    public int max_amount;
    public int attack_cooltime;
    public bool AmIKing;

    public DenSlotCellData(MsgDenSlotInfo slotInfo, int entrance_fee, int max_amount, int attack_cooltime, bool AmIKing)
    {
        this.slotInfo = slotInfo;
        this.entrance_fee = entrance_fee;
        this.max_amount = max_amount;
        this.attack_cooltime = attack_cooltime;
        this.AmIKing = AmIKing;
    }
}
