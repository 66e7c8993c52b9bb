/*
 * Network error with a numeric code and a message key, wrapping the cause. The constructor does
 * not set callback.
 */
using System;

public class NetException : System.Exception
{
	public int code;
	public string msg_code;
	public System.Action callback;

	public NetException(Exception ex, int code, string msg_code, string message) : base(message, ex)
	{
		this.code = code;
		this.msg_code = msg_code;
	}
}
