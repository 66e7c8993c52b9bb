namespace Facebook.Unity
{
    using Facebook.Unity.Mobile;
    using UnityEngine;

    /// <summary>
    /// Hide unity delegate.
    /// </summary>
    public delegate void HideUnityDelegate(bool isUnityShown);

    /// <summary>
    /// Init delegate.
    /// </summary>
    public delegate void InitDelegate();

    /// <summary>
    /// Facebook delegate.
    /// </summary>
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
}
