/*
 * Fills one grid cell of a hero selection list and handles taps on it. InitData stores the
 * HeroNewSelectCellData, and InitCell then draws the hero in a fixed order: stats and a view panel
 * chosen by viewType, then the thumbnail and selectability, then the frame tint, then the protect
 * marker. Several view panels read extra context from data.obj of the enclosing
 * HeroNewSelectPopup, and the type they expect there depends on viewType. A tap on the cell
 * reaches a HeroNewSelectCallback container only while isSelectable is true. A tap on the
 * thumbnail opens the detail popup, and RefreshCell redraws the cell from the hero list held by
 * Net.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class HeroNewSelectCell : UILazyGridCell {
    /// <summary>
    /// Set by InitData before InitCell runs, and read by every drawing method, so InitCell must not
    /// run before InitData.
    /// </summary>
    private HeroNewSelectCellData data;
    [HideInInspector]
    public bool isSelectable;

    public HeroThumbnail thumbnail;
    public UIButton button;
    public UIButton thumbButton;
    public UISprite sprFrame;
    public ObjSwitch viewSwitch;
    public ObjSwitch viewSwitch2;

    public UILabel labelName;
    public UILabel labelLevel;
    public UILabel labelEft;
    public UILabel labelEftNum;

    public UILabel labelValue;
    public UILabel labelValueNum;
    public UILabel labelValueBonus;
    public TimerBar timebar;
    public UILabel labelDesc;

    public UILabel labelVitNum;
    public UILabel labelVitBonus;
    public UILabel labelIntNum;
    public UILabel labelIntBonus;
    public UILabel labelPowNum;
    public UILabel labelPowBonus;
    public UIProgressBar bar;
    public UIProgressBar barHp;
    public UILabel barText;
    public UILabel labelAtk;
    public UILabel labelHp;
    public GameObject obj_protect;
    public GameObject obj_new;
    public UILabel label2Atk;
    public UILabel label2Hp;
    public UILabel labelPioneer;
    public UILabel labelBounty;
    public UILabel labelLack;

    public MsgHero Hero { get; set; }
    /// <summary>
    /// Filter result for the current hero, stored only when SetTask takes the own-hero branch with
    /// a filter present.
    /// </summary>
    public HeroCellStatus Status{ get; set; }

    /// <summary>
    /// Frame tints picked by SetFrameColor. The dev, lab, mission, etc and portal fields hold the
    /// same value, so those states look alike on screen.
    /// </summary>
    private Color frame_color_injured = new Color(212/255f, 5/255f, 0/255f, 0.7f);
    private Color frame_color_dying = new Color(42/255f, 0/255f, 1/255f, 0.7f);
    private Color frame_color_pioneer = new Color(0/255f, 255/255f, 59/255f, 0.5f);
    private Color frame_color_dev = new Color(246/255f, 164/255f, 21/255f, 0.7f);
    private Color frame_color_lab = new Color(246/255f, 164/255f, 21/255f, 0.7f);
    private Color frame_color_mission = new Color(246/255f, 164/255f, 21/255f, 0.7f);
    private Color frame_color_normal = new Color(1f, 1f, 1f, 1f);
    private Color frame_color_victim = new Color(96/255f, 16/255f, 194/255f, 1f);
    private Color frame_color_etc = new Color(246/255f, 164/255f, 21/255f, 0.7f);
    private Color frame_color_disable = new Color(0.5f, 0.5f, 0.5f, 1f);
    private Color frame_color_portal = new Color(246/255f, 164/255f, 21/255f, 0.7f);

    protected override void InitData(object val)
    {
        data = val as HeroNewSelectCellData;
    }

    void Start()
    {
        // toggle is inherited, and may be absent on some cell prefabs, so it is null-checked
        // before it is cleared.
        if(toggle != null){
            toggle.value = false;
        }
        labelLack.SetText(string.Empty);
    }

    #region 셀 초기화
    /// <summary>
    /// Draws the whole cell in order. The button and isSelectable are reset first so that nothing
    /// from an earlier InitCell carries over. SetTask comes after SetParam and may override
    /// isSelectable.
    /// </summary>
    protected override void InitCell()
    {
        Hero = data.hero;
        button.SetButtonActive(true);
        isSelectable = true;

        viewSwitch.Set(data.tabNo);
        SetParam();
        SetTask();
        SetFrameColor(data.hero);
        SetProtect();

        if(obj_new != null)
        {
            // The new-item marker is optional on the prefab and is always hidden here.
            obj_new.SetActiveEx(false);
        }
        thumbButton.SetCallback(OnDetail);
    }
    #endregion

    #region 파라미터 셋팅
    void SetParam()
    {
        // The task bonus factors in the settings divide the INT value in the DEV, SEARCH and
        // PERSUADE panels.
        MsgSetting s = Net.Instance.GetSetting();

        // In the party member view there is no level label, and the owning lord's name is shown in
        // yellow before the hero's name.
        if(data.viewType == HERO_SELECT_VIEW_TYPE.PARTYMEMBER) {
            labelLevel.SetText(string.Empty);
            labelName.SetText("[ffff22]{0}[-]  {1}", Hero.Lord_name, Hero.Name);
        }
        else {
            // Other views show the level against its cap; for example, Level 12 and Level_max 30
            // give "Lv. 12/30".
            labelLevel.SetText("{0} {1}/{2}", "Lv.", Hero.Level, Hero.Level_max);
            labelName.SetText("{0}", Hero.Name);
        }

        labelVitNum.SetPlainNumber(Hero.Lds);
        // A bonus label is filled only for a positive bonus and is otherwise cleared. The same
        // rule holds for INT and POW below.
        if(Hero.Lds_bonus > 0) {
            labelVitBonus.SetText("(+{0:N0})", Hero.Lds_bonus);
        }
        else {
            labelVitBonus.SetText(string.Empty);
        }

        labelIntNum.SetPlainNumber(Hero.Intel);
        if(Hero.Intel_bonus > 0) {
            labelIntBonus.SetText("(+{0:N0})", Hero.Intel_bonus);
        }
        else {
            labelIntBonus.SetText(string.Empty);
        }

        labelPowNum.SetPlainNumber(Hero.Pow);
        if(Hero.Pow_bonus > 0) {
            labelPowBonus.SetText("(+{0:N0})", Hero.Pow_bonus);
        }
        else {
            labelPowBonus.SetText(string.Empty);
        }

        labelHp.SetNumber(MsgHeroEx.GetHp(Hero));
        labelAtk.SetNumber(Hero.Atk);
        if(barHp != null){
            barHp.SetValue(MsgHeroEx.GetHp(Hero), Hero.Hp_max);
        }

        // The view is reset to "base" before dispatch, so DEV, ELIXER, SEARCH, PERSUADE, MISSION,
        // SALOON, SWEEP and any unlisted view type keep the base layout. The PARTYMEMBER, PIONEER,
        // TRAIN_CONSUME, CAPTAIN_CHANGE and RESEARCH setters switch it themselves.
        viewSwitch2.Set("base");

        if(data.viewType == HERO_SELECT_VIEW_TYPE.DEV){
            SetDev(s.Task_bonus.Develop_factor);
        }
        else if(data.viewType == HERO_SELECT_VIEW_TYPE.ELIXER){
            SetElixer(s.Task_bonus.Elixir_factor);
        }
        else if(data.viewType == HERO_SELECT_VIEW_TYPE.SEARCH){
            SetSearch(s.Task_bonus.Search_factor);
        }
        else if(data.viewType == HERO_SELECT_VIEW_TYPE.PERSUADE){
            SetPersuade(s.Task_bonus.Persuade_factor);
        }
        else if(data.viewType == HERO_SELECT_VIEW_TYPE.MISSION){
            SetMission();
        }
        else if(data.viewType == HERO_SELECT_VIEW_TYPE.SALOON){
            SetSaloon();
        }
        else if(data.viewType == HERO_SELECT_VIEW_TYPE.PARTYMEMBER){
            SetPartyMember();
        }
        else if(data.viewType == HERO_SELECT_VIEW_TYPE.PIONEER){
            SetPioneer();
        }
        else if(data.viewType == HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME){
            SetTrainConsume();
        }
        else if(data.viewType == HERO_SELECT_VIEW_TYPE.CAPTAIN_CHANGE){
            SetBattlePower();
        }
        else if(data.viewType == HERO_SELECT_VIEW_TYPE.SWEEP){
            SetSweep();
        }
        else if(data.viewType == HERO_SELECT_VIEW_TYPE.RESEARCH) {
            SetMight();
        }
    }
    #endregion

    #region 툼 셋팅
    /// <summary>
    /// Sets up the thumbnail and decides whether the hero can be picked. Heroes of another lord
    /// only get the filter's verdict. Own heroes also get the status overlay when a filter exists.
    /// </summary>
    void SetTask()
    {
        if(Hero != null){
            thumbnail.gameObject.SetActive(true);
            thumbnail.SetHero(Hero, false);
            // RefreshFrame is handed to the thumbnail so that the frame tint is recomputed
            // whenever the thumbnail refreshes.
            thumbnail.SetRefreshCallback(RefreshFrame);
            button.SetCallback(OnSelected);
        }
        else{
            thumbnail.gameObject.SetActive(false);
        }

        // A non-null Lord_name that differs from the logged-in lord's name marks another player's
        // hero, whose status panel is hidden.
        if(Hero.Lord_name != null && Hero.Lord_name != Net.Instance.GetLord().Name){
            thumbnail.statusPanel.SetActiveEx(false);
            isSelectable = data.selectfilter(Hero).selectable;
            thumbnail.GetComponent<UIButton>().SetButtonActive(isSelectable);
        }
        else{
            // The data constructor copies filter into selectfilter when no separate one is given,
            // so selectfilter is non-null inside this branch.
            if(data.filter != null){
                Status = data.selectfilter(Hero);
                thumbnail.SetInfo(Status);
                isSelectable = data.selectfilter(Hero).selectable;
                thumbnail.GetComponent<UIButton>().SetButtonActive(isSelectable);
            }
            else{
                // Without a filter every own hero stays selectable through the thumbnail button,
                // and isSelectable keeps the value it had before.
                thumbnail.statusPanel.SetActiveEx(false);
                thumbnail.GetComponent<UIButton>().SetButtonActive(true);
            }
        }
    }
    #endregion

    #region 이펙트 셋팅
    /// <summary>
    /// Changes the stat tab without redrawing the rest of the cell, and stores it in data so a
    /// later InitCell keeps it.
    /// </summary>
    public void SetTypeEffect(HERO_STAT_TAB tabNo){
        data.tabNo = tabNo;
        viewSwitch.Set(data.tabNo);
    }
    #endregion

    #region onHeroChanged
    /// <summary>
    /// Takes a HeroMap payload, looks up the current copy of the shown hero by Id, and passes it to
    /// InitCell to redraw. It does nothing when no hero is set.
    /// </summary>
    void OnHeroChanged(string id, object o) {
        var map = o as HeroMap;
        if (Hero != null){
            Hero = map.GetMyHero(Hero.Id);
            InitCell(Hero);
        }
    }
    #endregion

    #region 선택
    public void OnSelected()
    {
        // The callback is searched among the cell's containers, so a cell with no such container
        // ignores taps.
        HeroNewSelectCallback callback = this.GetContainer<HeroNewSelectCallback>();
        if (isSelectable && callback != null) {
            callback.OnHeroSelected(this);
        }
    }
    #endregion

    #region 툴팁
    /// <summary>
    /// Passes the hero to the container's tooltip handler on each call, whatever the value of show.
    /// </summary>
    public void OnTooltip(bool show){
        HeroNewSelectCallback callback = this.GetContainer<HeroNewSelectCallback>();
        if (Hero != null && callback != null) {
            callback.OnHeroTooltip(Hero);
        }
    }
    #endregion

    #region 프레임 갱신
    void RefreshFrame(){
        SetFrameColor(data.hero);
    }
    #endregion

    #region 프레임 색상
    /// <summary>
    /// The tint rules depend on whether a select filter exists. With one, only the filter's status
    /// and verdict matter, in the order agony, expedition, develop, injury, then not selectable.
    /// Without one, the tint comes from the hero's own fields, its cached task and its party.
    /// </summary>
    void SetFrameColor(MsgHero hero)
    {
        if(hero == null)
            return;

        // Normal is applied first, so any status not matched below leaves the default tint.
        sprFrame.color = frame_color_normal;
        if(data.selectfilter != null){
            var type = data.selectfilter(hero).status;
            if(type == HeroStatus.AGONY){
                sprFrame.color = frame_color_dying;
            }
            else if (type == HeroStatus.EXPEDITION) {
                sprFrame.color = frame_color_pioneer;
            }
            else if (type == HeroStatus.IN_DEVELOP) {
                sprFrame.color = frame_color_dev;
            }
            else if (type == HeroStatus.INJURY) {
                sprFrame.color = frame_color_injured;
            }
            else if (!data.selectfilter(hero).selectable){
                sprFrame.color = frame_color_disable;
            }
        }
        else{
            // The cached task is fetched once and used only when neither the status string nor
            // Locked_neutral decided the tint.
            var task = Net.Instance.GetCachedTasks().GetHeroTask(hero.Id);
            if (sprFrame != null) {
                if(hero.Status_hero == "INJURY"){
                    sprFrame.color = frame_color_injured;
                }
                else if (hero.Status_hero == "AGONY"){
                    sprFrame.color = frame_color_dying;
                }
                else if (hero.Locked_neutral != null && hero.Locked_neutral.Length > 0){
                    sprFrame.color = frame_color_portal;
                }
                else if (task != null){
                    if (task.Type_task == "PIONEER") {
                        sprFrame.color = frame_color_pioneer;
                    }
                    else if (task.Type_task == "DEVELOP") {
                        sprFrame.color = frame_color_dev;
                    }
                    else if (task.Type_task == "MISSION"){
                        sprFrame.color = frame_color_mission;
                    }
                    else if (task.Type_task == "RESEARCH_BATTLE" || task.Type_task == "RESEARCH_PRODUCTION"){
                        sprFrame.color = frame_color_lab;
                    }
                    else{
                        sprFrame.color = frame_color_etc;
                    }
                }
                else if (Net.Instance.GetParty(hero.Id) != null){
                    sprFrame.color = frame_color_pioneer;
                }
                else if(data.selectfilter != null && ! data.selectfilter(hero).selectable){
                    sprFrame.color = frame_color_disable;
                }
                else{
                    sprFrame.color = frame_color_normal;
                }
            }
        }
    }
    #endregion

    #region 보호모드 유무
    void SetProtect()
    {
        // Hidden first, so a previous hero's marker does not linger. It is shown only for
        // protected heroes in the TRAIN_CONSUME view.
        obj_protect.SetActiveEx(false);

        if(data.viewType == HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME && Hero.Is_protected){
            obj_protect.SetActiveEx(true);
        }
    }
    #endregion

    #region 개발할때 보여져야할 이펙트
    void SetDev(int factor){
        labelValue.SetText("INT");
        labelValueNum.SetPlainNumber(Hero.Intel);
        if(Hero.Intel_bonus > 0){
            labelValueBonus.SetText("(+{0})", Hero.Intel_bonus);
        }
        else{
            labelValueBonus.SetText(string.Empty);
        }
        labelEft.SetText(Message.Get("2767"));
        // The result is truncated to a whole percent; for example, Intel 250 with factor 100 gives
        // 2, shown as "+2%".
        float num = Hero.Intel / factor;
        int n = (int)num;
        labelEftNum.SetText("+{0:N0}%", n);
    }
    #endregion

    #region 진화할때 보여져야할 이펙트
    void SetElixer(int factor){
        labelValue.SetText("INT");
        labelValueNum.SetPlainNumber(Hero.Intel);
        if(Hero.Intel_bonus > 0){
            labelValueBonus.SetText("(+{0})", Hero.Intel_bonus);
        }
        else{
            labelValueBonus.SetText(string.Empty);
        }
        labelEft.SetText(Message.Get("2770"));
        // Evolution shows the INT value only, and the effect number is cleared. The factor is not
        // used.
        labelEftNum.SetText(null);
    }
    #endregion

    #region 탐색할때 보여져야할 이펙트
    void SetSearch(int factor){
        labelValue.SetText("INT");
        labelValueNum.SetPlainNumber(Hero.Intel);
        if(Hero.Intel_bonus > 0){
            labelValueBonus.SetText("(+{0})", Hero.Intel_bonus);
        }
        else{
            labelValueBonus.SetText(string.Empty);
        }
        labelEft.SetText(Message.Get("2771"));
        // Uses the same truncation as SetDev, but with the search factor.
        float num = Hero.Intel / factor;
        int n = (int)num;
        labelEftNum.SetText("+{0:N0}%", n);
    }
    #endregion

    #region 회유할때 보여져야할 이펙트
    void SetPersuade(int factor){
        labelValue.SetText("INT");
        labelValueNum.SetPlainNumber(Hero.Intel);
        if(Hero.Intel_bonus > 0){
            labelValueBonus.SetText("(+{0})", Hero.Intel_bonus);
        }
        else{
            labelValueBonus.SetText(string.Empty);
        }
        labelEft.SetText(Message.Get("2772"));
        // Uses the same truncation as SetDev, but with the persuade factor.
        float num = Hero.Intel / factor;
        int n = (int)num;
        labelEftNum.SetText("+{0:N0}%", n);
    }
    #endregion

    #region 맹획,데이비드전때 보여져야할 이펙트
    void SetMission()
    {
        // Expects the parent popup's data.obj to hold the MsgMission whose stat type and required
        // value drive this panel.
        var info = GetComponentInParent<HeroNewSelectPopup>().data.obj as MsgMission;

        if(info.GetStatType() == HeroStatType.INT){
            labelValue.SetText("INT");
            // The value turns red only when the requirement is higher than the hero's stat. For
            // example, a requirement of 300 with Intel 300 stays white and picks message 2774.
            labelValueNum.SetText("[{0}]{1:N0}[-]", info.Need_stat_val > Hero.Intel ? "ff0000" : "ffffff", Hero.Intel);
            if(Hero.Intel_bonus > 0){
                labelValueBonus.SetText("(+{0})", Hero.Intel_bonus);
            }
            else{
                labelValueBonus.SetText(string.Empty);
            }
            labelEftNum.SetText(info.Need_stat_val > Hero.Intel ? Message.Get("2775") : Message.Get("2774"));
        }
        else if(info.GetStatType() == HeroStatType.VIT){
            labelValue.SetText("VIT");
            labelValueNum.SetText("[{0}]{1:N0}[-]", info.Need_stat_val > Hero.Lds ? "ff0000" : "ffffff", Hero.Lds);
            if(Hero.Lds_bonus > 0){
                labelValueBonus.SetText("(+{0})", Hero.Lds_bonus);
            }
            else{
                labelValueBonus.SetText(string.Empty);
            }
            labelEftNum.SetText(info.Need_stat_val > Hero.Lds ? Message.Get("2775") : Message.Get("2774"));
        }
        else if(info.GetStatType() == HeroStatType.POW){
            labelValue.SetText("POW");
            labelValueNum.SetText("[{0}]{1:N0}[-]", info.Need_stat_val > Hero.Pow ? "ff0000" : "ffffff", Hero.Pow);
            if(Hero.Pow_bonus > 0){
                labelValueBonus.SetText("(+{0})", Hero.Pow_bonus);
            }
            else{
                labelValueBonus.SetText(string.Empty);
            }
            labelEftNum.SetText(info.Need_stat_val > Hero.Pow ? Message.Get("2775") : Message.Get("2774"));
        }
        labelEft.SetText(Message.Get("978"));
    }
    #endregion

    #region 살롱전때 보여져야할 이펙트
    void SetSaloon()
    {
        // Works like SetMission, with the parent popup's data.obj holding a MsgSaloonMission
        // instead.
        var info = GetComponentInParent<HeroNewSelectPopup>().data.obj as MsgSaloonMission;

        if(info.GetStatType() == HeroStatType.INT) {
            labelValue.SetText("INT");
            labelValueNum.SetText("[{0}]{1:N0}[-]", info.Need_stat_val > Hero.Intel ? "ff0000" : "ffffff", Hero.Intel);
            if(Hero.Intel_bonus > 0){
                labelValueBonus.SetText("(+{0})", Hero.Intel_bonus);
            }
            else{
                labelValueBonus.SetText(string.Empty);
            }
            labelEftNum.SetText(info.Need_stat_val > Hero.Intel ? Message.Get("2775") : Message.Get("2774"));
        }
        else if(info.GetStatType() == HeroStatType.VIT) {
            labelValue.SetText("VIT");
            labelValueNum.SetText("[{0}]{1:N0}[-]", info.Need_stat_val > Hero.Lds ? "ff0000" : "ffffff", Hero.Lds);
            if(Hero.Lds_bonus > 0){
                labelValueBonus.SetText("(+{0})", Hero.Lds_bonus);
            }
            else{
                labelValueBonus.SetText(string.Empty);
            }
            labelEftNum.SetText(info.Need_stat_val > Hero.Lds ? Message.Get("2775") : Message.Get("2774"));
        }
        else if(info.GetStatType() == HeroStatType.POW) {
            labelValue.SetText("POW");
            labelValueNum.SetText("[{0}]{1:N0}[-]", info.Need_stat_val > Hero.Pow ? "ff0000" : "ffffff", Hero.Pow);
            if(Hero.Pow_bonus > 0){
                labelValueBonus.SetText("(+{0})", Hero.Pow_bonus);
            }
            else{
                labelValueBonus.SetText(string.Empty);
            }
            labelEftNum.SetText(info.Need_stat_val > Hero.Pow ? Message.Get("2775") : Message.Get("2774"));
        }
        labelEft.SetText(Message.Get("978"));
    }
    #endregion

    #region 파티에서 보여져야할 이펙트
    /// <summary>
    /// Shows maximum attack and HP, plus a timer bar for a supporter whose timer is still running.
    /// </summary>
    void SetPartyMember()
    {
        viewSwitch2.Set("party");
        label2Atk.SetPlainNumber(Hero.Atk_max);
        label2Hp.SetPlainNumber(Hero.Hp_max);
        timebar.SetActive(false);

        var container = GetComponentInParent<HeroNewSelectPopup>();
        // Expects data.obj to be a list of MsgSupporter. The loop variable shadows the data field
        // inside this loop.
        IList<MsgSupporter> list = (IList<MsgSupporter>)container.data.obj;
        foreach(MsgSupporter  data in list) {
            // Only the first supporter entry for this hero with an unfinished timer starts the
            // bar. If there is none, the bar stays hidden.
            if(data.Hero.Id == Hero.Id && !LocalTime.GetTimer(data).IsOver()){
                timebar.SetActive(true);
                timebar.Init(LocalTime.GetTimer(data), null);
                break;
            }
        }
    }
    #endregion

    #region 파이어니어에서 보여져야할 이펙트
    void SetPioneer(){
        var container = GetComponentInParent<HeroNewSelectPopup>();
        // Expects data.obj to be a SpawnData, and its spawnType selects which stat is shown.
        SpawnData spawnData = container.data.obj as SpawnData;
        SpawnGainType type = spawnData.spawnType;

        viewSwitch2.Set("pioneer");

        if(type == SpawnGainType.UNIT){
            // For unit spawns the layout is switched again to "heal", and the HP value turns red
            // while it is below Hp_max.
            viewSwitch2.Set("heal");
            barText.SetText("[{0}]{1:N0}[-]", MsgHeroEx.GetHp(Hero) < Hero.Hp_max ? "ff0000" : "ffffff", MsgHeroEx.GetHp(Hero));
            bar.SetValue(MsgHeroEx.GetHp(Hero), Hero.Hp_max);
        }
        else if(type == SpawnGainType.HERO_EXP){
            labelPioneer.SetText("EXP");
            // At the level cap the EXP text is shown in yellow.
            if(Hero.Level == Hero.Level_max){
                labelDesc.SetText("[ffff00]{0} / {1}[-]", Hero.Exp, Hero.Exp_max);
            }
            else{
                labelDesc.SetText("{0} / {1}", Hero.Exp, Hero.Exp_max);
            }
        }
        else if(type == SpawnGainType.STAT_POW){
            labelPioneer.SetText("POW");
            if(Hero.Pow_bonus > 0){
                labelDesc.SetText("{0:N0} [00ff00](+{1})[-]", Hero.Pow, Hero.Pow_bonus);
            }
            else{
                labelDesc.SetText("{0:N0}", Hero.Pow);
            }
        }
        else if(type == SpawnGainType.STAT_LDS){
            labelPioneer.SetText("VIT");
            if(Hero.Lds_bonus > 0){
                labelDesc.SetText("{0:N0} [00ff00](+{1})[-]", Hero.Lds, Hero.Lds_bonus);
            }
            else{
                labelDesc.SetText("{0:N0}", Hero.Lds);
            }
        }
        else {
            labelPioneer.SetText("INT");
            if(Hero.Intel_bonus > 0){
                labelDesc.SetText("{0:N0} [00ff00](+{1})[-]", Hero.Intel, Hero.Intel_bonus);
            }
            else{
                labelDesc.SetText("{0:N0}", Hero.Intel);
            }
        }
        labelLack.SetText(string.Empty);
    }
    #endregion

    /// <summary>
    /// Shows the hero's might under the label from message 3231, and clears the lack warning.
    /// </summary>
    void SetBattlePower() {
        var container = GetComponentInParent<HeroNewSelectPopup>();

        viewSwitch2.Set("pioneer");
        labelPioneer.SetText(Message.Get("3231"));
        labelDesc.SetNumber(MsgHeroEx.GetMight(Hero));
        labelLack.SetText(string.Empty);
    }

    #region 트레인에서 보여져야할 이펙트
    void SetTrainConsume(){
        var container = GetComponentInParent<HeroNewSelectPopup>();
        // Expects data.obj to be a TrainData. This local shadows the data field for the rest of
        // the method.
        TrainData data = container.data.obj as TrainData;

        int food = 0;
        int exp = 0;

        viewSwitch2.Set("pioneer");
        labelPioneer.SetText("EXP");

        // Takes the first victim entry with this hero's Id. If there is none, exp stays 0 and "+0"
        // is shown.
        for(int i=0; i<data.res.Victims.Count; i++){
            var victim = data.res.Victims[i];
            if(victim.Id == Hero.Id){
                food += victim.Need_food;
                exp += victim.Add_exp;
                break;
            }
        }

        labelDesc.SetText("+{0:N0}", exp);
        // Warns with the required level when the lord's villain level is below the hero's prey
        // minimum level. Otherwise labelLack is cleared.
        if(Net.Instance.GetLord().Villains_level < Hero.Prey_min_level) {
            labelLack.SetText(Message.Get("5917", Hero.Prey_min_level));
        }
        else {
            labelLack.SetText(string.Empty);
        }
    }
    #endregion

    #region 현상수배에서 보여져야할 이펙트
    /// <summary>
    /// Shows the hero's Villain_fame in the "bounty" layout.
    /// </summary>
    void SetBounty(){
        viewSwitch2.Set("bounty");
        labelBounty.SetNumber(Hero.Villain_fame);
    }
    #endregion

    #region 소탕전에서 보여져야할 이펙트
    void SetSweep(){
        // data.obj must hold a boxed int, the might threshold. Any other type makes this unboxing
        // cast throw InvalidCastException.
        var num = (int)GetComponentInParent<HeroNewSelectPopup>().data.obj;
        labelValue.SetText(Message.Get("3231"));
        // Red means the threshold is above the hero's might. Meeting it exactly counts as enough;
        // for example, a threshold of 5000 with might 5000 shows white and message 2774.
        labelValueNum.SetText("[{0}]{1:N0}[-]", num > MsgHeroEx.GetMight(Hero) ? "ff0000" : "ffffff", MsgHeroEx.GetMight(Hero));
        labelEftNum.SetText(MsgHeroEx.GetMight(Hero) >= num ? Message.Get("2774") : Message.Get("2775"));
        labelValueBonus.SetText(string.Empty);
        labelEft.SetText(Message.Get("5823"));
    }
    #endregion

    #region 연구에서 보여져야할 이펙트
    /// <summary>
    /// Shows the hero's maximum might, not the current might.
    /// </summary>
    void SetMight() {
        viewSwitch2.Set("pioneer");
        labelPioneer.SetText(Message.Get("3231"));
        labelDesc.SetText("{0:N0}", MsgHeroEx.GetMaxMight(Hero));
        labelLack.SetText(string.Empty);
    }
    #endregion

    #region 셀 갱신
    /// <summary>
    /// Replaces the hero with the matching entry from Net's hero list, then repeats InitCell's
    /// drawing steps. The button, the view tab and the new marker are left as they are.
    /// </summary>
    public void RefreshCell()
    {
        var heroMap = Net.Instance.GetHeroes();
        foreach(var data in heroMap.GetHeroes()){
            // The foreach variable shadows the field, so this.data is used to reach the cell data.
            // If no Id matches, the old hero object is redrawn.
            if(this.data.hero.Id == data.Id){
                this.data.hero = data;
                Hero = data;
                break;
            }
        }
        // isSelectable is not reset here, so when SetTask leaves it alone its earlier value
        // carries over.
        SetParam();
        SetTask();
        SetFrameColor(data.hero);
        SetProtect();
    }

    #endregion

	#region 상세
    /// <summary>
    /// The flag passed to the detail popup is true only when Lord_name is non-empty and differs
    /// from the logged-in lord's name, that is, for another player's hero.
    /// </summary>
    void OnDetail(){
		bool avail = true;

		if(StringEx.IsEmpty(Hero.Lord_name)){
			avail = false;
		}
		else if(StringEx.IsNotEmpty(Hero.Lord_name) && Hero.Lord_name == Net.Instance.GetLord().Name) {
			avail = false;
		}

        HeroDetailPopup.Open(Hero, avail, false, null);
    }
    #endregion
}
