/*
 * Battle effect data with a track type, easing type and speed for moving effects.
 */
using UnityEngine;
using com.evlalix.effect;
using DaikonForge.Tween;
public class MoveEffectData : BattleEffectData{
	public const TrackType TRACK_TYPE_NONE = TrackType.none;
	public TrackType trackType;
	public EasingType easeType;
	public float speed;

	public MoveEffectData(){}
	public MoveEffectData(string effect, string defaultBone) : base(effect, defaultBone){}
}
