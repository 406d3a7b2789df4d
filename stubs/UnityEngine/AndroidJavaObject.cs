// Stand-in for the game's Android activity with its ad and analytics services, reached through the
// Unity engine's AndroidJavaObject. Each call is printed as "[activity] method(args)", kept in calls,
// and answered from the stand-in's own state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal static AndroidJavaObject activity = new AndroidJavaObject();
		public List<string> calls = new List<string>();
		/// <summary>The stand-in ad service always has an ad; only a test sets this false.</summary>
		public bool hasAd = true;
		private bool fakeLoadingShowing = true;
		private bool fullScreenSmallShowing;

		public void Call(string methodName, params object[] args)
		{
			Answer(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)Convert.ChangeType(Answer(methodName, args), typeof(T));
		}

		private object Answer(string methodName, object[] args)
		{
			List<string> shown = new List<string>();
			foreach (object arg in args)
				shown.Add(arg is int[] numbers ? "[" + string.Join(", ", numbers) + "]" : arg.ToString());
			string call = methodName + "(" + string.Join(", ", shown) + ")";
			Console.WriteLine("[activity] " + call);
			calls.Add(call);
			switch (methodName)
			{
				case "GetServeTime":
					return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				case "internalGetLeftTime":
					return Time.realtimeSinceStartup * 1000f;
				case "isFakeLoadingShowing":
					return fakeLoadingShowing;
				case "internalHideFakeLoading":
					fakeLoadingShowing = false;
					break;
				case "internalShowFullScreenSmall":
				case "internalShowFullScreenExitSmall":
					fullScreenSmallShowing = true;
					break;
				case "internalHideFullScreenSmall":
					fullScreenSmallShowing = false;
					break;
				case "internalIsFullScreenSmallShowing":
					return fullScreenSmallShowing;
				case "internalGetIsTvMode":
					return Environment.GetEnvironmentVariable("TV_MODE") == "1";
				case "internalIsFulScreenSmallReady":
				case "UnityAdsIsReady":
					return hasAd;
				case "CanShowAdsVersion":
					return true;
			}
			return null;
		}
	}
}
