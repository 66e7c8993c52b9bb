/*
 * Runs a negotiation exchange for a portal spot. SetContents shows the talks from the initial info
 * response and toggles the buttons by Is_end. The nego button opens NegoOptionPopup on that same
 * response. If the player confirms an option they can afford, NegotiateSpot is sent, and its reply
 * refreshes the buttons, the talks, the success flag and the stored Amount. Each talk is drawn
 * into one of two bubbles, ally for the player's own lord and enemy otherwise, and the two bubble
 * tweens are staggered.
 */
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class NegoTalkInfo : MonoBehaviour
{
	public HeroThumbnail thumb;
	public TexSetter defaultThumb;
	public UILabel lordName;
	public UILabel talk;
	public UILabel lordLevel;

	public void SetInfo( MsgNegoTalk t)
	{
		MsgLord lord = Net.Instance.GetLord();

		// A card thumbnail is used only when the talk names a card and either comes from another
		// lord or the head hero has changed. Otherwise, including the player's own talk with an
		// unchanged head hero, the default texture 0 is shown.
		if (t.Card_id.IsNotEmpty() && (!lord.Id.EqualsEx(t.Lord_id) || Net.Instance.GetHeadHeroChanged() > 0))
			thumb.SetThumbnail(t.Card_id);
		else
			defaultThumb.SetTexture(0);

		lordName.SetText( t.Name);
		talk.SetText( t.Text);
		lordLevel.SetText(t.Level.ToString());
	}
}

[RequireComponent( typeof( UIWindow ) )]
public class NegotiatePopup : PopupBase
{
	const string NEGO_BUTTON = "nego_btn";
	const string ABANDOM_BUTTON = "abandom_btn";
	const string EXIT_BUTTON = "exit_btn";

	public NegoTalkInfo enemy;
	public NegoTalkInfo ally;
	public TweenPosition enemyBubbleTween;
	public TweenPosition allyBubbleTween;
	public Transform firstTalkPos;
	public Transform lastTalkPos;

	NegotiatePopupData data;
	bool isSuccess;

	protected override void Init( UIWindow window )
	{
		window.SetCallback( NEGO_BUTTON, OnNegotiate );
		window.SetCallback( ABANDOM_BUTTON, Close );
		window.SetCallback( EXIT_BUTTON, Close );
	}

	protected override void PreOpen()
	{
	}

	protected override void PreClose()
	{
	}

	protected override void PostOpen()
	{
	}

	protected override void PostClose()
	{
	}

	protected override void SetContentsLazy()
	{
	}

	protected override void OnFocusImpl( bool focus , object triggerObj )
	{
	}

	protected override void GetContents( object seed , System.Action callback )
	{
		data = seed as NegotiatePopupData;
		callback.Call();
	}

	protected override void SetContents()
	{
		SetNegoButtons( data.res.Is_end );
		SetTalkInfo( data.res.Talks , false);
		isSuccess = false;
	}

	private void OnNegotiate()
	{
		NegoOptionPopup.Open(data.res, delegate(NegoOptionPopup p){

			// Any close other than the nego button ends here without sending a request.
			if(NEGO_BUTTON!=p.GetClickedButton())
				return;

			MsgNegoOption option = p.GetSelectedOption();
			// When gold is short, no request is sent and the popup stays as it was.
			if(Net.Instance.CheckResourceEnough(option.Value, NavigatorCondiType.GOLD))
			{
				Net.Instance.NegotiateSpot(data.spotId, option.Id, delegate(MsgPortalNegotiateResponse res){
					
					SetNegoButtons( res.Is_end );
					isSuccess = res.Is_success;
					SetTalkInfo( res.Talks , res.Is_success);
					// Written into the shared response so the next NegoOptionPopup opened from it
					// shows the new total.
					data.res.Amount = res.Amount;
				
				},	PortalScene.PortalErrorCallback);
			}


		});
	}

	private void SetNegoButtons( bool isNegoEnd )
	{
		GetButton( NEGO_BUTTON ).SetActiveEx( !isNegoEnd );
		GetButton( ABANDOM_BUTTON ).SetActiveEx( !isNegoEnd );
		GetButton( EXIT_BUTTON ).SetActiveEx( isNegoEnd );
	}

	private void SetTalkInfo( List<MsgNegoTalk> talks , bool negoSuccess)
	{
		if( talks.IsEmpty() )
			return;

		MsgLord lord = Net.Instance.GetLord();
		for( int i = 0 ; i < talks.Count ; i++)
		{
			bool isAlly = talks[i].Lord_id.Equals( lord.Id);
			NegoTalkInfo info = isAlly ? ally : enemy;
			info.SetInfo( talks[i] );
			// The first talk is placed at y 50 and every later one at y -100. With two talks from
			// opposite sides, each bubble gets one of the two positions.
			info.transform.localPosition = new Vector3(0, i == 0 ? 50 : -100 );
		}

		// tween
		bool isMe = talks[0].Lord_id.Equals( lord.Id );
		TweenPosition first = isMe ? allyBubbleTween : enemyBubbleTween;
		first.enabled = true;
		first.ResetToBeginning();
		first.delay = 0;
		first.onFinished.Clear();
		TweenPosition second = !isMe ? allyBubbleTween : enemyBubbleTween;
		second.enabled = true;
		second.ResetToBeginning();
		// The second bubble starts one second after the first. Its finish shows the success notice
		// only when the round succeeded; otherwise onFinished is cleared so a notice set in an
		// earlier round cannot fire again.
		second.delay = 1;
		if( negoSuccess )
		{
			second.SetOnFinished( delegate(){
				Notice.ShowRawText(Message.Get("5049"));
			});
		}
		else
			second.onFinished.Clear();
				
	}

	public bool IsSuccess()
	{
		return isSuccess;
	}

	public static void Open(NegotiatePopupData seed, System.Action<NegotiatePopup> callback = null)
	{
		PopupManager.Open<NegotiatePopup>(seed, callback);
	}
}

public class NegotiatePopupData
{
	public string spotId;
	public MsgPortalNegoinfoResponse res;

	public NegotiatePopupData( MsgPortalNegoinfoResponse data , string id)
	{
		res = data;
		spotId = id;
	}
}
