/*
 * Lazily creates one QUARIZABridge on first Inst access and keeps it; inReview is set by the login
 * scene.
 */
using UnityEngine;

public static class PlatformBridge
{
    public static valvanor.log.Loggerx log = valvanor.log.LogManager.GetLogger(typeof(PlatformBridge));
	static IPlatformBridge bridge;
	public static IPlatformBridge Inst
	{
		get {
			if(bridge == null) {
				bridge = new QUARIZABridge();
			}
			return bridge;
		}
	}
	
    public static bool inReview = false;
}
