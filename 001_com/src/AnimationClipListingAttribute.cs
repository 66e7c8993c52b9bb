using System;

/// <summary>
/// Marks an AnimationClip field whose inspector lists the clips of the object's Animation to pick
/// from; it changes nothing at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class AnimationClipListingAttribute : Attribute
{
}
