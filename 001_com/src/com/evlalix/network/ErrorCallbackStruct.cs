/*
 * Error callback delegate taking a numeric code, the message text and a string message code.
 */
namespace com.evlalix.network
{
    public delegate void ErrorCallback(int code, string message, string msg_code);
}
