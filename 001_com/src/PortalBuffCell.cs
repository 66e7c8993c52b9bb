/// <summary>
/// Fills one grid cell from a PortalBuffData: a localized buff name, a "+N%" label tinted green
/// when the value is positive, and, for four spot types, a research icon.
/// </summary>
public class PortalBuffCell : valvanor.ngui.UIGridCell {
	public UILabel buffName;
	public UILabel buffPer;
	public valvanor.ngui.TexLoader tex;
	protected override void InitCell (object val)
	{
		var data = val as PortalBuffData;

		buffName.SetText (Message.Get (data.buffType));
		buffPer.SetText (string.Format ("+{0}%", data.buffPer));
		// Only values above zero are green; zero or less gets the pale cyan color.
		buffPer.color = data.buffPer > 0 ? UnityEngine.Color.green : new UnityEngine.Color (0.8235294f, 1f, 1f);

		// The icon is optional, and any other buff type leaves the texture unchanged.
		if (tex != null) {
			if (data.buffType == "SPOT_CAMP") {
				tex.SetResearchIcon ("104");
			} 

			if (data.buffType == "SPOT_BASE") {
				tex.SetResearchIcon ("111");
			} 

			if (data.buffType == "SPOT_CABIN") {
				tex.SetResearchIcon ("105");
			} 

			if (data.buffType == "SPOT_THIEF") {
				tex.SetResearchIcon ("122");
			}
		}
	}
}

public partial class PortalBuffData 
{
	public string buffType;
	public double buffPer;

	public PortalBuffData(string name, double per)
	{
		this.buffType = name;
		this.buffPer = per;
	}
}
