// Stand-in for the Unity engine's Mathf.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static int Clamp(int value, int min, int max)
		{
			return Math.Clamp(value, min, max);
		}
	}
}
