/*
 * Popup that steps through the tutorial talks listed under the id it was opened with, showing one
 * talk's text at a time in the story label. GetContents builds the queue from TutorialTalkTable,
 * and SetContents shows the first line. Each tap on the block area shows the next line, and the
 * popup closes once the queue is empty.
 */
using System.Collections.Generic;
using com.evlalix.network;

public class StoryPopup : PopupBase {
    public UILabel story;

    Queue<TalkData> talks;

    protected override void Init(UIWindow window) {
        window.SetCallback("block", Next);
    }

    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    protected override void PostOpen() {
    }

    protected override void PostClose() {
    }

    protected override void GetContents(object seed, System.Action callback) {
        talks = new Queue<TalkData>();
        // Every talk of the table's list is enqueued, one line a tap.
        talks.Enqueue(Singleton<TutorialTalkTable>.Inst.GetList(seed.ToString()));
        callback();
    }

    protected override void SetContents() {
        Next();
    }

    protected override void SetContentsLazy() {
    }

    void Next() {
        if (talks.NotEmpty()) {
            story.SetText(talks.Dequeue().GetText());
        } else {
            Close();
        }
    }

    /// <summary>
    /// Back does the same as a tap: it moves on by one line and closes only after the last.
    /// </summary>
    protected override void OnBackButton() {
        Next ();
    }

    public override PopupLayer GetLayer ()
    {
        return PopupLayer.PRIORITY1;
    }

    public override TopMenu.UI_MODE GetUiMode ()
    {
        return TopMenu.UI_MODE.STAY;
    }
    
    public static void Open(string id, System.Action<StoryPopup> callback) {
        PopupManager.Open<StoryPopup>(id, callback);
    }
}
