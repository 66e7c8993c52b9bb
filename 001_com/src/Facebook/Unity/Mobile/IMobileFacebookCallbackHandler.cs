/*
 * Mobile callback handler adding two completion hooks, each of which receives its result as a raw
 * message string.
 */
namespace Facebook.Unity.Mobile
{
    using System;

    using Object = UnityEngine.Object;

    internal interface IMobileFacebookCallbackHandler : IFacebookCallbackHandler
    {
        void OnAppInviteComplete(string message);

        void OnFetchDeferredAppLinkComplete(string message);
    }
}
