// Stand-in for the engine's video ad service: there is no ad network; a shown ad is only printed.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady ()
		{
			return true;
		}

		public static void Show ()
		{
			Debug.Log("[ads] video ad shown");
		}
	}
}
