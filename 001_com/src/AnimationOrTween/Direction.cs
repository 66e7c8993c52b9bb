namespace AnimationOrTween
{
    // Direction-based tweens need this information. This enum is fliplag-friendly.
    public enum Direction
    {
        /// <summary>
        /// Reverse is -1 and Forward is 1, so negating a direction flips it and Toggle stays 0.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    /// <summary>
    /// Tweens can either disable or destroy a collider or even the entire game object after tweening in a specific direction.
    /// This can be very useful for optimization purposes, as well as for ensuring that an object is no longer clickable after
    /// it has tweened out of view. Keep in mind that if you do disable the object, you will not be able to tween it back in.
    /// (it's no longer clickable to be able to tween it).
    /// </summary>
    public enum DisableCondition
    {
        /// <summary>
        /// Do not disable the game object when the tween completes.
        /// </summary>
        DoNotDisable = 0,
        /// <summary>
        /// Disable the game object after a forward tween.
        /// </summary>
        DisableAfterForward = 1,
        /// <summary>
        /// Disable the game object after a reverse tween.
        /// </summary>
        DisableAfterReverse = -1,
    }

    /// <summary>
    /// Values are explicit; DoNothing at 0 is the default.
    /// </summary>
    public enum EnableCondition
    {
        /// <summary>
        /// Don't do anything. The game object will normally be left as it is...
        /// </summary>
        DoNothing = 0,

        /// <summary>
        /// Re-enable the object before playing the animation.
        /// </summary>
        EnableThenPlay = 1,

        /// <summary>
        /// Ignore the disabled state... Play the animation forward and backward even if the object is disabled.
        /// </summary>
        IgnoreDisabledState = 2,
    }
}
