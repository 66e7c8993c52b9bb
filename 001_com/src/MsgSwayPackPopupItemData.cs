/*
 * Carries one entry for the Sway pack popup cell: either a pack item with a count, or a JSON
 * action with its message serials and the screen it came from.
 */
using LitJson;

public class MsgSwayPackPopupItemData
{
    public MsgPackPopupItem item;
    public int number;
    public string msg_serial;
    public string msg_serial_grp;
    public JsonData content;
    public string from;

    public MsgSwayPackPopupItemData(MsgPackPopupItem item, int number)
    {
        this.item = item;
        this.number = number;
    }

    public MsgSwayPackPopupItemData(JsonData content, string msg_serial, string msg_serial_grp, string from)
    {
        this.content = content;
        this.msg_serial = msg_serial;
        this.msg_serial_grp = msg_serial_grp;
        this.from = from;
    }
}
