/*
 * Delegate taking a SkeletonRenderer; the aliases select Spine's AnimationState and Event over
 * UnityEngine's.
 */
using UnityEngine;

using Spine;
using AnimationState = Spine.AnimationState;
using Event = Spine.Event;

public delegate void UpdateBonesDelegate (SkeletonRenderer skeletonRenderer);
