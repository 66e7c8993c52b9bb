/*
 * Three action kinds, SEND, ASKFOR and TURN, numbered 0 to 2 by default.
 */
namespace Facebook.Unity
{
    public enum OGActionType
    {
        SEND,
        ASKFOR,
        TURN,
    }
}
