/*
 * iOS implementation of IPlatformMethods; both no-backup flag overloads have empty bodies.
 */
using UnityEngine;
using core.ex;

public class IOSPlatformMethods : IPlatformMethods {
	public void SetNoBackupFlag(string path) {
	}
	
	public void SetNoBackupFlag(string path, int version) {
	}
}
