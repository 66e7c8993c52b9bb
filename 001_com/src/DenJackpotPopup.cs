/*
 * Plays a three-reel slot animation for the den jackpot, then reveals the result message and the
 * confirm and close buttons. GetContents stores the jackpot flag from the seed. SetContents fills
 * each reel with a strip of reward names and starts one coroutine per reel. The reels stop in
 * order: reel 1 makes two fast passes, and reels 2 and 3 keep spinning until the reel before them
 * sets its ended flag. Each reel then finishes with two slowing passes, and Update polls the third
 * flag to show the controls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class DenJackpotPopup : PopupBase {
    [SerializeField] public UILabel desc;

    DenJackpotPopupData data;
    bool isHitJackpot;
    public UIButton confirm_btn;

    public UIGridLayout grid1;
    public UIGridLayout grid2;
    public UIGridLayout grid3;

    /// <summary>
    /// RunSlotMachineSlowly sets these when a reel's last pass ends. RunSlotMachine reads flags 1
    /// and 2 to decide when the next reel may slow down, and Update reads flag 3.
    /// </summary>
    bool isGrid1Ended;
    bool isGrid2Ended;
    bool isGrid3Ended;

    protected override void Init(UIWindow window) {
        UIButtonEx.SetCallback(confirm_btn, OnConfirm);
    }

    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void PostClose() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    protected override void GetContents(object seed, System.Action callback) {
        // The seed is expected to be a DenJackpotPopupData, and the next line reads it without a
        // null check.
        data = seed as DenJackpotPopupData;
        isHitJackpot = data.isHitJackpot;

        callback();
    }

    protected override void SetContents() {
        // The flags are cleared first so that a reopened popup neither shows its controls nor lets
        // reels slow down on flags left from a previous run.
        isGrid1Ended = false;
        isGrid2Ended = false;
        isGrid3Ended = false;
        
        // set inactive        
        desc.SetActiveEx(false);
        // These stay hidden until Update sees that the third reel has finished.
        confirm_btn.SetActiveEx(false);
        GetButton(CLOSE).SetActiveEx(false);

        // On a jackpot all three strips are built around the same reward, so every reel shows it
        // at both ends of its strip.
        if (isHitJackpot)
        {
            // Message key used when the jackpot is hit; the miss branch uses 8020.
            GameEx.SetMessage(desc, "8019");
            
            string reward = GetOneRandomReward();
            var answerstrenameempty = new List<string>();
            SetRandomReward(answerstrenameempty, reward);
            var answerstrenamefull = new List<string>();
            SetRandomReward(answerstrenamefull, reward);
            var answerstrenametriple = new List<string>();
            SetRandomReward(answerstrenametriple, reward);
            
            grid1.SetModel(this, answerstrenameempty);
            grid2.SetModel(this, answerstrenamefull);
            grid3.SetModel(this, answerstrenametriple);
        }
        else // if not hit
        {
            GameEx.SetMessage(desc, "8020");

            var answerstrenameempty = new List<string>();
            SetRandomReward(answerstrenameempty, GetOneRandomReward());
            var answerstrenamefull = new List<string>();
            SetRandomReward(answerstrenamefull, GetOneRandomReward());

            string reward = GetOneRandomReward();
            // A redraw happens only when the third reward would match both other reels, so two
            // reels may still match. Example: if reels 1 and 2 are both GOLD, a GOLD draw is
            // repeated and FOOD is kept.
            while(reward == answerstrenameempty[0] && reward == answerstrenamefull[0])
            {
                reward = GetOneRandomReward();
            }
            var answerstrenametriple = new List<string>();
            SetRandomReward(answerstrenametriple, reward);

            grid1.SetModel(this, answerstrenameempty);
            grid2.SetModel(this, answerstrenamefull);
            grid3.SetModel(this, answerstrenametriple);
        }

        // Reel 1 makes its two fast passes on its own. Reels 2 and 3 keep spinning until the
        // preceding reel sets its ended flag, so the reels stop from left to right.
        StartCoroutine(RunSlotMachine1(grid1, grid1.transform.localPosition.y, 2));
        StartCoroutine(RunSlotMachine(grid2, grid2.transform.localPosition.y));
        StartCoroutine(RunSlotMachine(grid3, grid3.transform.localPosition.y));
    }

    /// <summary>
    /// Each pass moves the grid up 30 units per step until it is more than 320 above its start,
    /// then snaps back, which takes 11 steps (0 to 330). The tiny wait resumes on a later frame, so
    /// the speed follows the frame rate. repeat_number counts the fast passes, and two slowing
    /// passes follow them.
    /// </summary>
    IEnumerator RunSlotMachine1(UIGridLayout grid, float position_y, int repeat_number)
    {
        while (grid.transform.localPosition.y <= position_y + 320)
        {
            grid.transform.SetLocalPositionY(grid.transform.localPosition.y + 30f);
            yield return new WaitForSeconds(0.00001f);
        }

        // Snapping back to the stored start measures every pass from the same origin.
        grid.transform.SetLocalPositionY(position_y);

        if (repeat_number <= 1)
        {
            StartCoroutine(RunSlotMachineSlowly(grid, position_y, 2, 2));
        }
        else
        {
            StartCoroutine(RunSlotMachine1(grid, position_y, repeat_number - 1));
        }

    }

    IEnumerator RunSlotMachine(UIGridLayout grid, float position_y)
    {
        while(grid.transform.localPosition.y <= position_y + 320)
        {
            grid.transform.SetLocalPositionY(grid.transform.localPosition.y + 30f);
            yield return new WaitForSeconds(0.00001f);
        }

        grid.transform.SetLocalPositionY(position_y);

        // Reel 3 waits for reel 2, and reel 2 waits for reel 1. Otherwise a fresh fast pass
        // starts, so this check repeats once per pass.
        if (grid == grid3 && isGrid2Ended)
        {

            StartCoroutine(RunSlotMachineSlowly(grid, position_y, 2, 2));
        }
        else if (grid == grid2 && isGrid1Ended)
        {

            StartCoroutine(RunSlotMachineSlowly(grid, position_y, 2, 2));
        }
        else
        {
            StartCoroutine(RunSlotMachine(grid, position_y));
        }

    }

    /// <summary>
    /// Each pass steps by 30 - speed, and speed grows by 5 per pass. With the arguments used here
    /// (2, 2), the reel moves 28 per step for 12 steps, then 23 per step for 14 steps, before its
    /// flag is set.
    /// </summary>
    IEnumerator RunSlotMachineSlowly(UIGridLayout grid, float position_y, int repeat_number, int speed)
    {
        while (grid.transform.localPosition.y <= position_y + 320)
        {
            grid.transform.SetLocalPositionY(grid.transform.localPosition.y + 30f - speed);
            yield return new WaitForSeconds(0.00001f);
        }

        grid.transform.SetLocalPositionY(position_y);

        if (repeat_number <= 1)
        {
            // Only the last pass marks its reel as ended, and any grid other than grid1 or grid2
            // counts as grid3.
            if (grid == grid1)
            {
                isGrid1Ended = true;
            }
            else if (grid == grid2)
            {
                isGrid2Ended = true;
            }
            else
            {
                isGrid3Ended = true;
            }            
        }
        else
        {
            StartCoroutine(RunSlotMachineSlowly(grid, position_y, repeat_number - 1, speed + 5));
        }

        
    }

    /// <summary>
    /// After reel 3 stops, this runs every frame, so the controls are re-shown each frame rather
    /// than once.
    /// </summary>
    void Update () {
        if (isGrid3Ended)
        {
            confirm_btn.SetActiveEx(true);
            GetButton(CLOSE).SetActiveEx(true);
            desc.SetActiveEx(true);
        }
        
    }

    void OnConfirm() {
        Close();
    }

    /// <summary>
    /// Returns the indices 0..4 with the target's index moved to the last position and the first
    /// four permuted. SetRandomReward reads only those first four, so the target never appears
    /// among them. Any unknown name maps to index 4, the same as MORALE.
    /// </summary>
    List<int> GetRandomReward(string target_reward)
    {
        List<int> rewardlist = new List<int>();
        int target_reward_index = 0;
        if (target_reward == "GOLD")
        {
            target_reward_index = 0;
        }
        else if (target_reward == "FOOD")
        {
            target_reward_index = 1;
        }
        else if (target_reward == "ACTION_POINT")
        {
            target_reward_index = 2;
        }
        else if (target_reward == "RUNE")
        {
            target_reward_index = 3;
        }
        else
        {
            target_reward_index = 4;
        }

        for (int i = 0; i < 5; i++){
            rewardlist.Add(i);
        }
        // This swaps the target index into position 4. Example: RUNE (3) turns 0,1,2,3,4 into
        // 0,1,2,4,3.
        for (int i = 0; i < 5; i++)
        {
            if (i == target_reward_index)
            {
                int temp = rewardlist[i];
                rewardlist[i] = rewardlist[4];
                rewardlist[4] = temp;
            }
        }
        for (int i = 0; i < 4; i++)
        {
            // The integer Random.Range excludes its upper bound, so each of positions 0..3 swaps
            // with one of 0..2, and position 4 is never touched.
            int temp_index = Random.Range(0, 3);
            int temp = rewardlist[temp_index];
            rewardlist[temp_index] = rewardlist[i];
            rewardlist[i] = temp;
        }
        
        return rewardlist;
    }

    string GetOneRandomReward()
    {
        // The integer Random.Range(0, 5) yields 0..4, one value per reward name.
        int rewardindex = Random.Range(0, 5);

        if (rewardindex == 0)
        {
            return "GOLD";
        }
        else if (rewardindex == 1)
        {
            return "FOOD";
        }
        else if (rewardindex == 2)
        {
            return "ACTION_POINT";
        }
        else if (rewardindex == 3)
        {
            return "RUNE";
        }
        else
        {
            return "MORALE";
        }
    }

    /// <summary>
    /// Appends six names to the list: the target, the four other rewards in random order, then the
    /// target again, so the strip starts and ends on the same reward.
    /// </summary>
    void SetRandomReward(List<string> list, string target_reward)
    {
        List<int> randomrewardlist = new List<int>();

        randomrewardlist = GetRandomReward(target_reward);

        list.Add(target_reward);

        for (int i=0; i<4; i++)
        {
            if (randomrewardlist[i] == 0)
            {
                list.Add("GOLD");
            }
            else if (randomrewardlist[i] == 1)
            {
                list.Add("FOOD");
            }
            else if (randomrewardlist[i] == 2)
            {
                list.Add("ACTION_POINT");
            }
            else if (randomrewardlist[i] == 3)
            {
                list.Add("RUNE");
            }
            else
            {
                list.Add("MORALE");
            }
        }

        list.Add(list[0]);
    }

    public static void Open (DenJackpotPopupData data, System.Action<DenJackpotPopup> callback = null) {
        PopupManager.Open<DenJackpotPopup>(data, callback);
    }
}

public class DenJackpotPopupData
{
    /// <summary>
    /// GetContents copies this flag into the popup, and it selects the hit or miss branch in
    /// SetContents.
    /// </summary>
    public bool isHitJackpot;

    public DenJackpotPopupData(bool isHitJackpot)
    {
        this.isHitJackpot = isHitJackpot;
    }
}
