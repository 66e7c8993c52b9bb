/*
 * Queues a callback on the .NET thread pool. Dispose does nothing.
 */
using System.Threading;
using UnityEngine;

public static class ThreadManager
{
	public static void BeginThread(WaitCallback callback) {
		ThreadPool.QueueUserWorkItem((o) => {
			callback(o);
		});
	}
	public static void Dispose() {}
}
