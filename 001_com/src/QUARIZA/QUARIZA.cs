/*
 * Shared status codes, a read-only lookup of strings by name, and a callback delegate that
 * receives a Result. Status values are pinned explicitly, so their numbers stay fixed even if
 * members are reordered.
 */
namespace QUARIZA
{
    /// <summary>
    /// Every code is assigned explicitly from 0 to 20 with no gaps. Success shares 0 with OK, so
    /// the two compare equal, and casting 0 or calling ToString on it can yield either name.
    /// </summary>
    public enum Status
    {
        OK                          = 0,
        Failed                      = 1,
        NetworkFailed               = 2,
        NotSupported                = 3,
        UserCancelled               = 4,
        Busy                        = 5,
        AlreadyLinked               = 6,
        AlreadyMoved                = 7,
        ProviderDuplicated          = 8,
        WrongCode                   = 9,
        WrongUser                   = 10,
        Maintenance                 = 11,
        HasUpdate                   = 12,
        InReview                    = 13,
        NotGranted                  = 14,
        GameCenterAuthFailed        = 15,
        HasUpdateSoft               = 16,
        NotSupportedOs              = 17,
        MsgDisallowed               = 18,
        MsgSenderReceiverMonthly    = 19,
        MsgSenderDaily              = 20,

        // The game files name a successful call Success as well as OK.
        Success                     = OK,
    }

    public interface ThirdPartyInfo
    {
        string this[string name] { get; }
    }

    public delegate void Callback(Result result);
}
