/// <summary>
/// Tutorial talk kinds as strings with a T_ prefix: talk, blink box and feedback.
/// </summary>
public static class TutorialTalkType {
	public const string TALK 		= "T_Talk";
	public const string BLINK 		= "T_BlinkBox";
	public const string FEEDBACK 	= "T_Feedback";
}
