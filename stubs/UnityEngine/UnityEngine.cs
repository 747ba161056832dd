// Stand-in for the Unity engine, which is not rebuilt here: only the members AIWaveFunction calls.
namespace UnityEngine
{
	public static class Mathf
	{
		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Random
	{
		// A float from 0 to 1.
		public static float value => System.Random.Shared.NextSingle();
	}
}
