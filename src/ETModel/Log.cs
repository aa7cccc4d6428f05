/*
 * Thin static wrapper that forwards log messages and exceptions to the Unity console at the
 * matching Log, LogWarning or LogError level.
 */
namespace ETModel
{
	public static class Log
	{
		public static void Trace(string msg)
		{
			UnityEngine.Debug.Log(msg);
		}

		public static void Warning(string msg)
		{
			UnityEngine.Debug.LogWarning(msg);
		}

		public static void Info(string msg)
		{
		}

		public static void Error(System.Exception e)
		{
			UnityEngine.Debug.LogError(e.ToString());
		}

		public static void Error(string msg)
		{
			UnityEngine.Debug.LogError(msg);
		}

		/// <summary>
		/// Uses the same Unity call as Trace.
		/// </summary>
		public static void Debug(string msg)
		{
			UnityEngine.Debug.Log(msg);
		}
	}
}
