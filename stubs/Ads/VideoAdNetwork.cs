// Stand-in for the rewarded-video ad networks (Supersonic, Unity Ads, Vungle).
// Nothing is shown: a requested video "plays" at once and finishes by default.
// The static setting videoFinishes = false makes a video fail part way. The result comes back through videoFinishedEvent or
// videoFailedEvent, naming the network.
using System;
using System.Collections.Generic;

public static class VideoAdNetwork
{
	// Settings.
	public static bool videoFinishes = true;

	// Results, with the network name.
	public static event Action<string> videoFinishedEvent;
	public static event Action<string> videoFailedEvent;

	// What the game asked for.
	public static readonly List<string> initialisedNetworks = new List<string>();
	public static readonly List<string> shownVideos = new List<string>();

	public static void Initialise(string network)
	{
		if (!initialisedNetworks.Contains(network))
		{
			initialisedNetworks.Add(network);
		}
	}

	public static bool IsInitialised(string network)
	{
		return initialisedNetworks.Contains(network);
	}

	public static bool IsVideoAvailable(string network)
	{
		return IsInitialised(network);
	}

	public static void ShowVideo(string network)
	{
		shownVideos.Add(network);
		if (videoFinishes)
		{
			videoFinishedEvent?.Invoke(network);
		}
		else
		{
			videoFailedEvent?.Invoke(network);
		}
	}
}
