/*
 * Offers a harvest button for a portal spot and animates what the harvest yields. Start wires the
 * tap and hides the button, and ShowButton records the spot id and picks an icon from the spot
 * type. Harvest hides the button and sends the request for that spot. When the response arrives it
 * shows the amount, replays the animation, and tints the label and plays a particle chosen by
 * reward type.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.log;

[RequireComponent(typeof (Animation))]
public class PortalHarvestNotice:MonoBehaviour
{
	private const string ICON_GOLD = "icon_gold";
	private const string ICON_FOOD = "icon_food";
	private const string ICON_RUNE = "icon_diamond";
	private const string ICON_SWORD = "icon_sword_on";

	public UILabel value;
	public UIButton button;
	public UISprite icon;
	public Animation harvestAnim;
	public com.evlalix.effect.ParticleLoader foodParticle;
	public com.evlalix.effect.ParticleLoader goldParticle;
	public com.evlalix.effect.ParticleLoader runeParticle;
	public com.evlalix.effect.ParticleLoader boomParticle;
	/// <summary>
	/// These fields are public, so values saved on the component in the editor replace these
	/// initializers.
	/// </summary>
	public Color FOOD_EFFECT_COLOR = new Color32(246, 188, 17, 255);
	public Color GOLD_EFFECT_COLOR = new Color32(255, 219, 13, 255);
	public Color RUNE_EFFECT_COLOR = new Color32(246, 33, 39, 255);
	public Color SWORD_EFFECT_COLOR = new Color32(246, 33, 246, 255);

	private string spotId;

	private void Start()
	{
		button.SetCallback(Harvest);
		HideButton();
	}

	public void ShowButton(string spotId, string rewardType)
	{
		this.spotId = spotId;
		if (rewardType == "SPOT_FARM")
		{
			icon.spriteName = ICON_FOOD;
		}
		else if (rewardType == "SPOT_MINE")
		{
			icon.spriteName = ICON_GOLD;
		}
		else if (rewardType == "SPOT_RUNEMINE")
		{
			icon.spriteName = ICON_RUNE;
		}
		else if (rewardType == "SPOT_SHELL")
		{
			icon.spriteName = ICON_SWORD;
		}
		else
		{
			// An unknown type is only logged; the button is still shown, with whatever sprite was
			// set before.
			UnityEngine.Debug.LogError("Is this new reward type coming?");
		}
		button.SetActiveEx(true);
	}

	public void HideButton()
	{
		button.SetActiveEx(false);
	}

	private void Harvest()
	{
		// Hiding the button before the request keeps it from being tapped again until ShowButton
		// runs.
		HideButton();
		if (spotId == null)
		{
			Assert.log.Error(this, "Null SpotId");
			return;
		}
		Net.Instance.HarvestPortal(spotId, (MsgPortalHarvestResponse res) =>
		{
			value.SetPlainNumber(res.Reward.Amount);
			// Rewind restarts the animation from its start even if the previous harvest's playback
			// is still running.
			harvestAnim.Rewind();
			harvestAnim.Play();
			string rewardType = res.Reward.Type_reward;
			if (rewardType == "FOOD")
			{
				value.color = FOOD_EFFECT_COLOR;
				foodParticle.Play();
			}
			else if (rewardType == "GOLD")
			{
				value.color = GOLD_EFFECT_COLOR;
				goldParticle.Play();
			}
			else if (rewardType == "RUNE")
			{
				value.color = RUNE_EFFECT_COLOR;
				runeParticle.Play();
			}
			else if (rewardType == "MORALE")
			{
				value.color = SWORD_EFFECT_COLOR;
				boomParticle.Play();
			}
			else
			{
				UnityEngine.Debug.LogError("Is this new reward type coming?");
			}
		}, PortalScene.PortalErrorCallback);
	}
}
