// Stand-ins for the outside services the game calls: the analytics SDK and the ad network. Nothing is sent or shown.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Cloud.Analytics
{
	public static class UnityAnalytics
	{
		static Dictionary<string, string> sent = new Dictionary<string, string>();

		public static void StartSDK(string projectId)
		{
			Console.WriteLine("Analytics started for " + projectId);
		}

		// Printed when its values differ from the last ones sent under that name.
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			List<string> values = new List<string>();
			foreach (KeyValuePair<string, object> p in eventData)
				values.Add(p.Key + " " + p.Value);
			string line = "Analytics event " + customEventName + ": " + string.Join(", ", values);
			if (sent.TryGetValue(customEventName, out string last) && last == line)
				return;
			sent[customEventName] = line;
			Console.WriteLine(line);
		}
	}
}

public static class AdmobVNTIS_Interstitial
{
	static int askedInLoad;

	// One line the first time it is asked in a scene; nothing is shown or earned.
	public static void _showInterstitialImmediately()
	{
		if (askedInLoad == Engine.loads)
			return;
		askedInLoad = Engine.loads;
		Console.WriteLine("Interstitial ad asked for");
	}
}
