/// <summary>
/// Pairs a gain message with its spawn so both travel as VisitorDiscoverPopup's seed.
/// </summary>
public class VisitorDiscoverData {
	public MsgPioneerGain gain;
	public MsgSpawn spawn;
	
	public VisitorDiscoverData(MsgPioneerGain gain, MsgSpawn spawn) {
		this.gain = gain;
		this.spawn = spawn;
	}
}
