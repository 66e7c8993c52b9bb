/*
 * Mobile-only extension of IFacebook with a readable and writable share dialog mode, plus app
 * invite and deferred app link calls that report back through typed callbacks.
 */
namespace Facebook.Unity.Mobile
{
    using System;

    internal interface IMobileFacebook : IFacebook
    {
        ShareDialogMode ShareDialogMode
        {
            get;
            set;
        }

        void AppInvite(
            Uri appLinkUrl,
            Uri previewImageUrl,
            FacebookDelegate<IAppInviteResult> callback);

        void FetchDeferredAppLink(FacebookDelegate<IAppLinkResult> callback);
    }
}
