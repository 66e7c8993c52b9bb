/*
 * Treats Japanese, Korean and Chinese as eastern currency languages; every other language returns
 * false.
 */
namespace UnityEngine
{
	public static class SystemLanguageEx
	{
		public static bool IsEasternCurrency(this SystemLanguage lang)
		{
			switch(lang) {
				case SystemLanguage.Japanese:
				case SystemLanguage.Korean:
				case SystemLanguage.Chinese:
					return true;
			}
			return false;
		}
	}
}
