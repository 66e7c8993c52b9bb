/*
 * Declares a request contract: implementers start work in Send, and callers poll IsOver for
 * completion.
 */
using UnityEngine;

namespace com.evlalix.network
{
	public interface Request
	{
		void Send();
		bool IsOver();
	}
}
