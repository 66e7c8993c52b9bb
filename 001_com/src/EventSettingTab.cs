/*
 * Tab for entering a recommender name and a coupon code. Init hides the coupon UI on iOS, and
 * SetContents starts the recommend button inactive. Recommending is refused with a notice when the
 * lord already has a recommender; otherwise the label text is sent and a success notice shows on
 * reply. A non-empty coupon opens CouponResultPopup, an empty one a message popup.
 */
using UnityEngine;
using com.evlalix.network;
#pragma warning disable 649

[RequireComponent(typeof(ButtonHandler))]
public class EventSettingTab : UITab{
    public UILabel friendCount;
    public UILabel lvWarning;
    public GameObject couponUi;
    public UIInput couponInput;
    public UIInput recommenderInput;

    string RECOMMEND_BUTTON = "recommend_btn";
    string COUPON_BUTTON = "coupon_btn";


    protected override void Init() {
        var handler = GetComponent<ButtonHandler>();
        handler.AddCallback(RECOMMEND_BUTTON,OnRecommend);
        handler.AddCallback(COUPON_BUTTON,OnCoupon);
        couponUi.SetActiveEx(!RuntimePlatformEx.IsIOS(core.ex.Platform.platform));
    }

    void OnRecommend() {
        if(Net.Instance.GetLord().Has_recommender) {
            NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("HAS_RECOMMENDER")));
        } else {
            Net.Instance.RecommendLord(recommenderInput.label.text, res=> {
                Notice.ShowNotice("RECOMMEND_NAME_SUCCESS", 1f);
            });
        }
    }

    void OnRecommenderChanged() {
        buttons.GetButton(RECOMMEND_BUTTON).SetButtonActive(recommenderInput.label.text.IsNotEmpty());
    }

    void OnCoupon() {
        if(couponInput.value.IsNotEmpty()) {
            CouponResultPopup.Open(couponInput.value);
        } else {
            TitleMessagePopup.OpenTitleMessagePopup(null,Message.Get("8056"));
        }
    }

    /// <summary>
    /// Button state follows the label text, while OnCoupon checks the input value.
    /// </summary>
    void OnCouponChanged() {
        buttons.GetButton(COUPON_BUTTON).SetButtonActive(couponInput.label.text.IsNotEmpty());
    }

    protected override void GetContents(object seed, System.Action callback) {
        callback.Call();
    }

    protected override void SetContents() {
        this.GetComponent<ButtonHandler>().GetButton(RECOMMEND_BUTTON).SetButtonActive(false);
    }

    protected override void PreOpen() {
    }

    protected override void PostClose() {
    }
}
