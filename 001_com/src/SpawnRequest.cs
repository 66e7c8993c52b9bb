
/// <summary>
/// Carries either a spawn reward with a premium flag, or a pioneer landing request with its
/// previous one; fields the chosen constructor skips stay null or false.
/// </summary>
public class SpawnRequest {
	public readonly MsgLandPioneerRequest req;
	public readonly MsgLandPioneerRequest oldReq;
	public readonly MsgSpawnReward reward;
	public readonly bool premium;

	public SpawnRequest(MsgSpawnReward reward, bool premium) {
		this.reward = reward;
		this.premium = premium;
		this.req = null;
	}

	public SpawnRequest(MsgLandPioneerRequest req, MsgLandPioneerRequest oldReq) {
		this.reward = null;
		this.premium = false;
		this.req = req;
		this.oldReq = oldReq;
	}
}
