/*
 * Controls the city intro's presentation: the story label, a speech bubble with the hero skeleton,
 * building visibility, and the grayscale effect for the destroyed city. Speech and story are
 * exclusive. Showing one clears the other, and showing story releases the hero.
 */
using UnityEngine;
using valvanor.ngui;
using UnityStandardAssets.ImageEffects;

public class IntroCityEventListener : MonoBehaviour {
	public const string HERO_ID = "HEL_HC_0001";
	public UILabel story;
	public HeroSkeleton skel;
	public HeroSkeletonView hero;
	public TextTypingAnim speechBubble;
	public GameObject speechBubbleObj;
	public Grayscale grayscale;

	private void Start() {
        SetSpeech(null);
        story.SetText(null);
	}
	
	private void SetSpeech(string text) {
        // The bubble object is hidden whenever the text is null or empty.
        speechBubbleObj.SetActive(text.IsNotEmpty());
        speechBubble.SetText(text);		
	}

	public void PlaySpeech(string lexicon) {
		SetSpeech(Message.Get(lexicon));
		story.SetText(null);
		ShowHero();
	}

	public void PlayStory(string lexicon) {
        GameEx.SetMessage(story, lexicon);
		SetSpeech(null);
		HideHero();
	}

	public void ShowAllBuildings() {
		FindObjectOfType<CityScene>().ShowAllBuildings(true);
	}

	public void HideAllBuildings() {
		FindObjectOfType<CityScene>().ShowBuildings();
	}

	public void ShowDestroyedCity() {
		grayscale.enabled = true;
	}

	public void HideDestroyedCity() {
		grayscale.enabled = false;
	}

	public void ShowHero() {
		// Reloads the hero when it is not loaded or its current animation is not idle.
		if (!hero.IsLoaded() || hero.GetSkeleton().GetCurAnimName() != AnimId.IDLE.ToString()) {
			hero.Load(HERO_ID, true);
		}
	}
	
	public void HideHero() {
		hero.Release();
	}

	public void PlayHeroClip(string clip) {
		// Plays the clip once, then returns the hero to looping idle.
		hero.PlayClip(clip, false, delegate() {
			hero.PlayClip((string)AnimId.IDLE, true);
		});
	}
}
