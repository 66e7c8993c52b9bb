/*
 * Sends game-server requests for hero traits and units, legion visitors, friends, legion and
 * channel chat, and dungeons, and folds each reply into the client state this partial class holds.
 * Each public method builds a request object, sends it, and passes a success delegate and an error
 * delegate. The success delegate usually updates shared state first (lord, heroes, parties,
 * inventory, and the caches traitResetInfo, unitUpgradeMap, friend, dungeonList, dungeonSpawnsMap,
 * heroSearchOptions and chat), then calls the caller's callback, then sends tracking and action
 * logs. Several getters answer from a cache when it holds a value and fetch only on a miss, while
 * the matching mutating calls drop or refresh that cache entry. Most failures go to
 * OpenErrorPopup, which receives the caller's optional errorCallback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using LitJson;



namespace com.evlalix.network
{
public partial class LzServer : UnityEngine.MonoBehaviour, INetLayer {

    /// <summary>
    /// The success reply carries no payload, so no local state changes and the caller is only
    /// notified.
    /// </summary>
    public void ShareReport(string message, string reportId, System.Action callback, ErrorCallback errorCallback = null) {
        new ShareBattleReportRequest(this, message, reportId).Send(
            delegate() { 
                callback.Call();
            }, delegate(int c, string m, string mc) {
                OpenErrorPopup( c, m, mc, errorCallback );
            }
        );
    }

    /// <summary>
    /// The visitor id is passed to SetLord alongside the new lord, and the visitor is refreshed
    /// before the caller sees the response.
    /// </summary>
    public void InvestVisitor(string visitorId, string optionId, System.Action<MsgLegionInvestResponse> callback, ErrorCallback errorCallback = null) {
        new InvestVisitorRequest(this, visitorId, optionId).Send(
            delegate(MsgLegionInvestResponse res) { 
                SetLord( res.Lord, visitorId );
                UpdateVisitor( res.Visitor );
                callback.Call( res );
            }, delegate(int c, string m, string mc) {
                OpenErrorPopup( c, m, mc, errorCallback );
            }
        );
    }

    /// <summary>
    /// Plain pass-through: the history reply goes to the caller untouched and nothing is cached.
    /// </summary>
    public void GetInvestLog(string visitorId, System.Action<MsgLegionVisitorhistoryResponse> callback, ErrorCallback errorCallback = null) {
        new InvestLogRequest(this, visitorId).Send(
            delegate(MsgLegionVisitorhistoryResponse res) { 
                callback.Call( res );
            }, delegate(int c, string m, string mc) {
                OpenErrorPopup( c, m, mc, errorCallback );
            }
        );
    }

    /// <summary>
    /// On success the lord and hero are replaced and the quest list is invalidated before the
    /// callback runs. Tracking uses the card id from the returned hero, while the action log uses
    /// the grade of the hero object the caller passed in.
    /// </summary>
    public void UpgradeHeroTrait(MsgHero hero, string slotId, System.Action<MsgHeroTraitpointResponse> callback, ErrorCallback errorCallback = null) {
        new UpgradeHeroTraitRequest( this, hero.Id, slotId ).Send(delegate(MsgHeroTraitpointResponse res) { SetLord(res.Lord); UpdateHeroes(res.Hero); questList.Invalidate(); 
            callback.Call(res);
            TrackEvent(TrackCategory.SKILL_POINT, TrackEventName.USE, res.Hero.Card_id, slotId, 1);
            DortelixLogBridge.SendActionLog( "villain", "useSkillPoint", hero.Grade, string.Empty, 1);
            }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }

    /// <summary>
    /// Reset info is cached per hero id. A hit answers within this call with no request. A miss
    /// fetches the info, stores it under hero.Id, then returns it.
    /// </summary>
    public void GetHeroTraitResetInfo(MsgHero hero, System.Action<MsgHeroResettraitinfoResponse> callback, ErrorCallback errorCallback = null) {
        MsgHeroResettraitinfoResponse cached = traitResetInfo.Get( hero.Id );
	    if ( cached != null ) {
            callback.Call( cached );
        } else {
            new ResetHeroTraitInfoRequest( this, hero.Id ).Send(delegate(MsgHeroResettraitinfoResponse res) { 
            	traitResetInfo[hero.Id] = res;
            	callback.Call( res );
            }, 
            delegate(int c, string m, string mc) { 
            	OpenErrorPopup( c, m, mc, errorCallback ); 
            });
	    }
    }

    public void ResetHeroTrait(MsgHero hero, System.Action<MsgHeroResettraitpointResponse> callback, ErrorCallback errorCallback = null) {
    	/* HACK: cache stores price list only, 
    		and hero state (like trait and its value) can be changed on server anytime 
    		so reset this before request */
    	traitResetInfo.Remove( hero.Id );
	    // Because the cache entry is dropped before sending, it stays absent even if this request
	    // fails, so the next GetHeroTraitResetInfo for this hero goes to the server.
	    new ResetHeroTraitRequest( this, hero.Id ).Send(delegate(MsgHeroResettraitpointResponse res) { 
            SetLord(res.Lord, "RESET_SKILL"); 
            UpdateHero(res.Hero);
            callback.Call(res);
            // The tracking event carries the hero's level from the reply in the slot where
            // UpgradeHeroTrait sends the trait slot id.
            TrackEvent(TrackCategory.SKILL_POINT, TrackEventName.RESET, res.Hero.Card_id, res.Hero.Level, 1);
            DortelixLogBridge.SendActionLog( "villain", "resetSkill", hero.Grade, string.Empty, 0);
        }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }

    public void ResetHeroUnit(MsgHero hero, bool isFirst, System.Action<MsgHeroUnitreset2Response> callback, ErrorCallback errorCallback = null) {
        // The reset is sent with the isFirst flag. The reply replaces the hero and lord before the
        // caller is told.
        new ResetHeroUnitRequest( this, hero.Id, isFirst ).Send( delegate(MsgHeroUnitreset2Response res) { 
            // The cached upgrade info for this hero no longer matches after a reset, so it is
            // removed and GetHeroUnitUpgradeInfo will fetch it again.
            unitUpgradeMap.Remove( hero.Id );
            UpdateHeroes( res.Hero );
            // This SetLord call also passes the hero's name, unlike the other lord updates in this
            // file.
            SetLord( res.Lord, "UNIT_RESET", hero.Name );
            callback.Call(res);
            DortelixLogBridge.SendActionLog( "villain", "resetMarking", hero.Grade, string.Empty, 0 );
            TrackEvent(TrackCategory.ARMY, TrackEventName.RESET, hero.Card_id, null, 1);
        }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }

    /// <summary>
    /// Same cache-or-fetch pattern as GetHeroTraitResetInfo, keyed by hero id in unitUpgradeMap. A
    /// successful upgrade or reset removes the entry.
    /// </summary>
    public void GetHeroUnitUpgradeInfo(MsgHero hero, System.Action<MsgHeroUnitupgradeinfoResponse> callback, ErrorCallback errorCallback = null) {
        MsgHeroUnitupgradeinfoResponse cached = unitUpgradeMap.Get( hero.Id );
	    if ( cached != null ) {
	        callback.Call( cached );
	    } else {
	        new HeroUnitUpgradeInfoRequest( this, hero.Id ).Send(delegate(MsgHeroUnitupgradeinfoResponse res) { unitUpgradeMap[hero.Id] = res; callback.Call( res ); }, 
	        delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
	    }
	}

    public void UpgradeHeroUnit(MsgHero hero, string unitId, bool useBook, System.Action<MsgHeroUnitupgradeResponse> callback, ErrorCallback errorCallback = null) {
        // The inventory is invalidated before the request is sent, so it is marked stale whether
        // or not the upgrade goes through (the book that useBook selects may be spent).
        inven.Invalidate();
        // Unit info is read from settings before sending, because the success delegate uses it
        // later for the tracked unit id.
        MsgUnit unit = setting.GetUnitInfo( unitId );
        new UpgradeHeroUnitRequest( this, hero.Id, unitId, useBook ).Send(delegate(MsgHeroUnitupgradeResponse res) { 
            unitUpgradeMap.Remove( hero.Id );
            UpdateHeroes( res.Hero );
            SetScene( res.Scene );
            SetLord( res.Lord, "UNIT_UPGRADE");
            callback.Call(res);
            // Is_success is mapped to 1 or 0 for the action log and to "SUCCESS" or "FAIL" for
            // tracking. A failed upgrade still counts as a successful reply here.
            DortelixLogBridge.SendActionLog( "villain", "upgradeMarking", hero.Grade, res.Unit.Tier.ToString() , (res.Is_success) ? (1) : (0) );
            TrackEvent(TrackCategory.ARMY, TrackEventName.UPGRADE, unit.Unit_id, (res.Is_success) ? ("SUCCESS") : ("FAIL"), 1);
        }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }

    public void RecommendLord(string lordName, System.Action<MsgAuthRecommenderResponse> callback, ErrorCallback errorCallback = null) {
        new RecommendLordRequest( this, lordName ).Send(delegate(MsgAuthRecommenderResponse res) { 
            // Errors here skip OpenErrorPopup and the errorCallback. The server message is shown
            // as a one-second notice instead.
            SetLord( res.Lord, "RECOMMEND_LORD" ); callback.Call( res ); }, delegate(int code, string msg, string msg_code) { Notice.ShowNotice(msg, 1f, true, null); });
    }

    public void SendEnvoy(string friendId, System.Action<MsgFriendExchangeResponse> callback, ErrorCallback errorCallback = null) {
        new SendEnvoyRequest( this, friendId ).Send(
            delegate(MsgFriendExchangeResponse res) { friend.Update( delegate(MsgFriendList2Response f) {
                f.Friends.Update( res.Exchanged_friend );
            });
            SetLord( res.Lord, "ENVOY" ); 
            callback.Call( res );
           	TrackEvent(TrackCategory.FRIEND, TrackEventName.FEATHER_SEND, res.Exchange_count);
            DortelixLogBridge.SendActionLog( "feather", "send", string.Empty, string.Empty, 0); }, 

            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void OpenLPBox(int count, System.Action<MsgFriendLppickResponse> callback, ErrorCallback errorCallback = null) {
        new OpenLPBoxRequest( this, count ).Send(delegate(MsgFriendLppickResponse res) { 
        	SetLord( res.Lord, "OPEN_LPBOX" );
            // The inventory is refreshed when any of the rewards is an item; Rewards must hold at
            // least one entry, or the index below throws.
            foreach ( var reward in res.Rewards ) {
                // The loop stops at the first ITEM reward, so the inventory is invalidated at most
                // once per response.
                if ( reward.Type_reward == "ITEM" ) {
                    inven.Invalidate();
                    break;
                }
            }
            callback.Call( res );
            TrackEvent(TrackCategory.FRIEND, TrackEventName.OPEN_LPBOX, res.Rewards[0].Name);
            DortelixLogBridge.SendActionLog( "feather", "openBox", string.Empty, string.Empty, 0);
        	}, 
        	delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }

    public void InviteLegion(string lordId, System.Action<MsgLegionInviteResponse> callback, ErrorCallback errorCallback = null) {
        // No local state changes; the invite reply goes straight to the caller.
        new InviteLegionRequest( this, lordId ).Send( (MsgLegionInviteResponse res) => callback.Call( res ), 
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }

    public void GetDenInfo(System.Action<MsgDenIndexResponse> callback, ErrorCallback errorCallback = null) {
        // Den info is fetched on every call and is not cached.
        new DenIndexRequest( this ).Send( delegate(MsgDenIndexResponse res) { callback.Call( res ); }, 
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }

    public void GetDenHistory(System.Action<MsgDenHistoryResponse> callback, ErrorCallback errorCallback = null) {
        new DenHistoryRequest( this ).Send( delegate(MsgDenHistoryResponse res) { callback.Call( res ); }, 
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }

    /// <summary>
    /// Invite reward info is passed through uncached.
    /// </summary>
    public void GetSocialRewardInfo(System.Action<MsgAuthInviteinfoResponse> callback, ErrorCallback errorCallback = null) {
        new SocialRewardInfoRequest( this ).Send(
            delegate(MsgAuthInviteinfoResponse res) { callback.Call( res ); }, 
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void GetSocialReward(List<string> social_ids, List<string> tokens, System.Action<MsgAuthInviterewardResponse> callback, ErrorCallback errorCallback = null) {
        new SocialRewardRequest( this, social_ids, tokens ).Send(
            delegate(MsgAuthInviterewardResponse res) { 
            	// Gained rewards are applied and the inventory is marked stale before the caller
            	// sees the response.
            	SetRewardsGain( res.Gain_rewards ); 
            	inven.Invalidate();
            	callback.Call( res ); }, 
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void GetFriendList( System.Collections.Generic.List<string> socialList, System.Action<MsgFriendList2Response> callback, ErrorCallback errorCallback = null ) {
    	// HACK accoring to global case . even if socialList is empty, it must be updated if it is empty
    	if ( socialList.IsNotEmpty() || !friend.IsValid() ) {
	        // A request is made when socialList has entries or friend.IsValid() is false. For
	        // example, an empty list with a valid cache skips the server. A fetched reply replaces
	        // the whole friend cache through friend.Set.
	        new SocialFriendRequest( this, socialList ).Send(
	            delegate(MsgFriendList2Response res) { friend.Set( res ); callback.Call( res ); }, 
	            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
	        );
	    } else {
	    	// Cached path: the callback runs within this call with the stored list, and no request
	    	// is sent.
	    	callback.Call( friend.Get() );
	    }
    }

    public void RemoveFriend(string friendId, System.Action<MsgFriendBreakResponse> callback, ErrorCallback errorCallback = null) {
        new RemoveFriendRequest( this, friendId ).Send(delegate(MsgFriendBreakResponse res) { 
	            // The removed friend is taken out of the cached list by id instead of refetching
	            // it. The error path also writes the message code to the Unity error log before
	            // the popup.
	            friend.Update( delegate(MsgFriendList2Response f) {
	                f.Friends.Remove( friendId );
	            });
	            SetLord( res.Lord, "FRIEND" );
	            callback.Call( res );
	        },
            delegate(int c, string m, string mc) { Debug.LogError(mc); OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void ApplyFriend(string friendId, System.Action callback, ErrorCallback errorCallback = null) {
        // Sending a friend request changes no cached friend data. Only logging follows the
        // callback.
        new ApplyFriendRequest( this, friendId ).Send(
            delegate() { callback.Call();
            DortelixLogBridge.SendActionLog( "friend", "propose", string.Empty, string.Empty, 0);
            TrackEvent(TrackCategory.FRIEND, TrackEventName.APPLY, 1);
            }, 

            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void AcceptFriend(string friendId, System.Action callback, ErrorCallback errorCallback = null) {
        // The friend cache is invalidated before sending, even if the request fails. GetFriendList
        // checks friend.IsValid() to decide whether to fetch again.
        friend.Invalidate();
        new AcceptFriendRequest( this, friendId ).Send(delegate(MsgFriendAcceptResponse res) { 
        	// Is_success only chooses which popup text is shown. The callback and the ADD tracking
        	// event run either way.
        	if (res.Is_success)
		    {
                TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("FRIEND_IN_TEXT"), null);
		    }
		    else
		    {
                TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("FRIEND_IN_TEXT_FAIL"), null);
		    }
            callback.Call();
            TrackEvent(TrackCategory.FRIEND, TrackEventName.ADD, 1);
            }, 
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void RejectFriend(string friendId, System.Action callback, ErrorCallback errorCallback = null) {
        new RejectFriendRequest( this, friendId ).Send(delegate() { 
	            // The rejected id is removed from the cached applicant list, so the list stays
	            // current without a refetch.
	            friend.Update( delegate(MsgFriendList2Response f) {
	                f.Applicants.Remove( friendId );
	            });
	            TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("FRIEND_OUT"), null);
	            callback.Call();
	            TrackEvent(TrackCategory.FRIEND, TrackEventName.REJECT, 1);
	        }, 
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void RecommendFriend(System.Action<System.Collections.Generic.List<MsgLegionMember>> callback, ErrorCallback errorCallback = null) {
        // Only the Members list from the reply reaches the caller.
        new RecommendFriendRequest( this ).Send(delegate(MsgFriendRecommendResponse res) { callback.Call( res.Members ); }, 
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }

    public void SearchFriend(System.String userId, System.Action<System.Collections.Generic.List<MsgLegionMember>> callback, ErrorCallback errorCallback = null) {
        // As with RecommendFriend, the caller receives just the matched members.
        new SearchFriendRequest( this, userId ).Send(delegate(MsgFriendSearchResponse res) { callback.Call( res.Members ); }, 
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }

    public void ProtectHero(System.String heroId, System.Boolean protect, System.Action<MsgHero> callback, ErrorCallback errorCallback = null) {
    	// The updated hero from the reply is stored, and that object, not the whole response, is
    	// handed to the callback.
    	new ProtectHeroRequest( this, heroId, protect ).Send(delegate(MsgHeroProtectResponse res) { UpdateHeroes(res.Hero);
            callback.Call(res.Hero); }, 
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); } );
    }

    public void ProtectEquip(System.String equipId, System.Boolean protect, System.Action<MsgEquip> callback, ErrorCallback errorCallback = null) {
    	// The updated equipment replaces the local copy, and the callback receives that equipment
    	// object.
    	new ProtectEquipRequest( this, equipId, protect ).Send(delegate(MsgHeroProtectequipResponse res) { UpdateEquipItem(res.Equip); 
            callback.Call(res.Equip); }, 
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); } );
    }

    public void GetHeroSearchOptions(System.Action<MsgSearch> callback, ErrorCallback errorCallback = null) {
    	// Once heroSearchOptions is set, every later call answers from it with no request.
    	if ( heroSearchOptions != null ) {
    		callback.Call( heroSearchOptions );
    	} else {
    		new HeroSearchOptionRequest( this ).Send( delegate(MsgBuildingTavernResponse res) {
    			SetHeroSearchOptions( res.Search );
    			// The callback receives the field after SetHeroSearchOptions has stored it, not
    			// res.Search directly.
    			callback.Call( heroSearchOptions );
    		},
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); } );
    	}
    }
    
    // 레기온 채팅 내역을 조회한다.
    public void PullPrevChat(int size, System.Action<ChatHistory> callback, ErrorCallback errorCallback = null) {
        // chat.head is sent as the paging position for older legion messages. The merged history
        // is broadcast as "chat_refresh" and also handed to the caller.
        new PrevChatRequest( this, lord.Legion_id, chat.head, size ).Send(
            delegate(MsgChatTlhistoryResponse res) {
                chat.Set( res );
                AddEvent( "chat_refresh", chat );
                callback.Call( chat );
        }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }
    
    // 맨 마지막 레기온 채팅 이후의 채팅 내역을 조회한다.
    public void PullRecentChat(int channelId, int size) {
        // A switch to another channel appends an info line to the history. For example, with
        // chatChannel 2 and channelId 5 the line is added, but while chatChannel is negative (such
        // as -1) it is not.
        if ( channelId != chatChannel && chatChannel >= 0 ) {
            chat.AddInfoMessage( Message.Get( "6" ) );
        }
        // The channel is stored before sending, so a later call compares against it even if this
        // request fails.
        chatChannel = channelId;
        // Newer messages are requested after chat.tail. There is no caller callback; listeners
        // learn of new messages only through the "chat_refresh" event, and time_box_step is taken
        // from the reply.
        new RecentChatRequest( this, lord.Legion_id, channelId, chat.tail, size ).Send(delegate(MsgChatRecentResponse res) {
            chat.Set( res );
            time_box_step = res.Time_box_step;
            AddEvent( "chat_refresh", chat );
        }, null);
    }

    // 레기온 채팅을 업로드한다.
    public void PushLegionChat(string message, int size, System.Action<ChatHistory> callback, ErrorCallback errorCallback = null) {
        // The post carries chat.tail and size, so the reply can bring back messages newer than the
        // known tail, which are merged into the history.
        new PostLegionChatRequest( this, lord.Legion_id, message, chat.tail, size ).Send(
            delegate(MsgChatTlpostResponse res) {
                chat.Set( res );
                AddEvent( "chat_refresh", chat );
                callback.Call( chat );
        }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); } );
    }

    // 채널 채팅을 업로드한다.
    public void PushChannelChat(int channelId, string message, System.Action<ChatHistory> callback, ErrorCallback errorCallback = null) {
        // Unlike the legion post, a channel post sends no paging position or size, only the
        // channel and message.
        new PostChannelChatRequest( this, channelId, message ).Send(
            delegate(MsgChatChpostResponse res) {
                chat.Set( res );
                AddEvent( "chat_refresh", chat );
                callback.Call( chat );
        }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
    }

    /// <summary>
    /// Returns the chat field that the pull and push methods fill through chat.Set.
    /// </summary>
    public ChatHistory GetChatHistory() {
        return chat; 
    }

    public void GetDungeonList( System.Action<List<MsgDungeon>> callback, ErrorCallback errorCallback = null ) {
        // After SetDungeonList has stored a list, this method no longer sends requests and returns
        // the stored list.
        if ( dungeonList != null ) {
            callback.Call( dungeonList );
        } else {
            new DungeonListRequest( this ).Send( delegate( MsgLandDungeonResponse res ) { 
	                SetDungeonList( res.Dungeons );
                    callback.Call( res.Dungeons );
                },
                delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
        }
    }

    public void EnterDungeon( string dungeonId, List<string> heroIds, System.Action<MsgLandDungeonpartyResponse> callback, ErrorCallback errorCallback = null ) {
        // Entering a dungeon updates the lord, the heroes sent in, the parties and the dungeon
        // before the caller is told.
        new EnterDungeonRequest( this, dungeonId, heroIds ).Send( delegate( MsgLandDungeonpartyResponse res ) {
                SetLord( res.Lord, "DUNGEON" );
                UpdateHeroes( res.Party_heroes );
                SetParties( res.Parties );
                UpdateDungeon( res.Dungeon );
	            callback.Call( res );
	        },
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void RetreatDungeon( string dungeonId, System.Action<MsgLandDungeonrecallResponse> callback, ErrorCallback errorCallback = null ) {
        // The recalled heroes and the new party layout are applied before the callback runs.
        new RetreatDungeonRequest( this, dungeonId ).Send( delegate( MsgLandDungeonrecallResponse res ) {
                SetLord( res.Lord, "RETREAT_MAZE" );
                UpdateHeroes( res.Recalled_heroes );
                SetParties( res.Parties );
	            callback.Call( res );
	        },
            delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void GetDungeonSpawns( string dungeonId, System.Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback = null ) {
        // When IsNotEmpty reports the cached spawns as non-empty they are returned with no
        // request. Otherwise the spawns are fetched, the dungeon is updated, and the list is
        // cached under dungeonId.
        List<MsgSpawn> res = dungeonSpawnsMap.Get( dungeonId );
        if ( res.IsNotEmpty() ) {
            callback.Call( res );
        } else {
            new DungeonSpawnsRequest( this, dungeonId ).Send( delegate( MsgLandDungeonspawnsResponse res2 ) { 
            		UpdateDungeon( res2.Dungeon );
            		dungeonSpawnsMap[dungeonId] = res2.Spawns;
                    callback.Call( res2.Spawns );
                }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
        }
    }

    public void RefreshDungeonSpawns( string dungeonId, System.Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback = null ) {
        MsgDungeon dungeon = GetDungeon( dungeonId );
        // A dungeon whose status is "NORMAL" moves on with a proceed request. Any other status
        // sends a skip request, whose reply also updates the lord and party heroes.
        if ( dungeon.Status_dungeon == "NORMAL" ) {
            new NextDungeonSpawnsRequest( this, dungeonId ).Send( delegate( MsgLandDungeonproceedResponse res ) { 
                    UpdateDungeon( res.Dungeon );
                    UpdateDungeonSpawns( dungeonId, res.Spawns );
                    callback.Call( res.Spawns );
                }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
        } else {
            new SkipDungeonSpawnsRequest( this, dungeonId ).Send( delegate( MsgLandDungeonskipResponse res ) {
                    SetLord( res.Lord, TrackCategory.DUNGEON_REFRESH );
                    UpdateDungeon( res.Dungeon );
                    UpdateHeroes( res.Party_heroes );
                    UpdateDungeonSpawns( dungeonId, res.Spawns );
                    callback.Call( res.Spawns );
                }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); });
        }
    }

    public void ClearDungeonSpawn( string fieldId, string heroId, MsgSpawn spawn, System.Action<MsgLandDungeonpioneerResponse> callback, ErrorCallback errorCallback = null ) {
    	// 사용하지 않는 기능
        throw new InvalidOperationException( "Not implemented" );
    }

    public void AttackDungeonDevan( MsgLandDungeoninvaderRequest req, System.Action<MsgLandDungeoninvaderResponse> callback, ErrorCallback errorCallback ) {
        new AttackDungeonDevanRequest( this, req ).Send( delegate( MsgLandDungeoninvaderResponse res ) { 
                // The battle flag is set first, the lord, heroes, parties and prison are updated
                // next, and the battle report is logged only after the callback has run.
                SetBeginBattleFlag();
                SetLord( res.Lord, TrackCategory.DEVAN );
                UpdateHeroes( res.Party_heroes );
                SetParties( res.Parties );
                UpdatePrison( res.Prison_info );
                callback.Call( res );
                SendBattleLog( res.Report );
            }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void AttackDungeonBoss( MsgLandDungeonbossRequest req, System.Action<MsgLandDungeonbossResponse> callback, ErrorCallback errorCallback ) {
        // Cached spawns for the dungeon are invalidated before the attack is sent, so they are
        // stale whether or not the attack succeeds.
        InvalidateDungeonSpawn( req.Dungeon_id );
        new AttackDungeonBossRequest( this, req ).Send( delegate( MsgLandDungeonbossResponse res ) { 
                SetBeginBattleFlag();
                SetLord( res.Lord, TrackCategory.DUNGEON_BOSS );
                UpdateDungeon( res.Dungeon );
                SetParties( res.Parties );
                UpdateHeroes( res.Party_heroes );
                UpdatePrison( res.Prison_info );
                // The boss fight can grant a hero and an equipment item, and both are added with
                // the BOSS event name for tracking.
                AddHero( res.Pick_result, TrackEventName.BOSS );
                AddEquipItem( res.Reward_equip, TrackEventName.BOSS );
                callback.Call( res );
                SendBattleLog( res.Report );
            }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void SelectDungeonReward( string dungeonId, int index, System.Action<MsgLandDungeonchoiceResponse> callback, ErrorCallback errorCallback = null ) {
        // Picking a reward only changes the dungeon state, and the reply goes to the caller.
        new SelectDungeonRewardRequest( this, dungeonId, index ).Send( delegate( MsgLandDungeonchoiceResponse res ) { 
	            UpdateDungeon( res.Dungeon );
	            callback.Call( res );
	        }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    public void RetryDungeonReward( string dungeonId, System.Action<MsgLandDungeonretryResponse> callback, ErrorCallback errorCallback = null ) {
        // A retry updates the lord under the DUNGEON_BOSS category, the same category the boss
        // attack uses, and then the dungeon.
        new RetryDungeonRewardRequest( this, dungeonId ).Send( delegate( MsgLandDungeonretryResponse res ) { 
                SetLord( res.Lord, TrackCategory.DUNGEON_BOSS );
                UpdateDungeon( res.Dungeon );
                callback.Call( res );
            }, delegate(int c, string m, string mc) { OpenErrorPopup( c, m, mc, errorCallback ); }
        );
    }

    /// <summary>
    /// Applies a ticket-use reply. visitorId is passed to both SetLord and AddHeroes, consumed
    /// items and the visitor are updated, and one VISITOR tracking event is sent for each picked
    /// hero.
    /// </summary>
    void SetMsgLegionUseticketResponse( MsgLegionUseticketResponse res, string visitorId ) {
        SetLord( res.Lord, visitorId );
        AddHeroes( res.Pick_results, visitorId );
        SetConsumeItems( res.Items );
        UpdateVisitor( res.Visitor );
        res.Pick_results.ForEach( (pick) => {
            TrackEvent(TrackCategory.HERO, TrackEventName.VISITOR, visitorId, pick.Picked_hero.Card_id, 1);
        });
    }
}
}
