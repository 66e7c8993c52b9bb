/*
 * Share dialog modes; IMobileFacebook exposes one of them as its settable ShareDialogMode
 * property.
 */
namespace Facebook.Unity
{
    public enum ShareDialogMode
    {
        AUTOMATIC,
        NATIVE,
        WEB,
        FEED,
    }
}
