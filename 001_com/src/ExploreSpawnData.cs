/*
 * Immutable pairing of a spawn's network object, its message, and its link flag.
 */
using com.evlalix.network;

public class ExploreSpawnData {
	public readonly NetSpawn net;
	public readonly MsgSpawn msg; 
	public readonly bool onLink;
	public ExploreSpawnData(NetSpawn net, MsgSpawn msg, bool onLink) {
		this.net = net;
		this.msg = msg;
		this.onLink = onLink;
	}
}
