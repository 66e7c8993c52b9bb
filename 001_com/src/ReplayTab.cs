/// <summary>
/// Tab holding a ReplayType set by ReplayPopup.Init; when its contents are set, it asks the
/// containing ReplayPopup to refill the replay list for that type.
/// </summary>
public class ReplayTab : UITab
{
    ReplayType replayType;

    protected override void GetContents (object seed, System.Action callback)
    {
        callback.Call ();
    }

    protected override void SetContents ()
    {
        GetContainer<ReplayPopup> ().OnReplayTab (this.replayType);
    }

    protected override void Init ()
    {
    }

    protected override void PreOpen ()
    {
    }

    protected override void PostClose ()
    {
    }
    
    public void SetReplayType (ReplayType type)
    {
        this.replayType = type;
    }
}
