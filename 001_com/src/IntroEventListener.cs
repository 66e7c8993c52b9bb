/*
 * Intro listener that writes a message to the shared label from an id.
 */
using UnityEngine;
using valvanor.ngui;

public class IntroEventListener : MonoBehaviour
{
	public UILabel text;
	
	public void PlaySpeech(string id) {
		GameEx.SetMessage(text, id);
	}
}
