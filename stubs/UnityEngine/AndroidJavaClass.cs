// Stand-in for the Unity engine's AndroidJavaClass: the player class hands out the game's Android
// activity, itself a stand-in (AndroidJavaObject).
namespace UnityEngine
{
	public class AndroidJavaClass
	{
		public AndroidJavaClass(string className)
		{
		}

		/// <summary>"currentActivity" gives the activity stand-in.</summary>
		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)AndroidJavaObject.activity;
		}
	}
}
