using UnityEngine;

/// <summary>
/// The game's video-for-reward flow. SetupNewVCAd asks an initialised ad network for a video;
/// the network's answer sets the success or failure flag, which the game polls with
/// DidVCAdSucceed / DidVCAdFail and clears with the Reset calls.
/// </summary>
public class QuizAds : MonoBehaviour
{
	private const string Supersonic = "Supersonic";
	private const string UnityAds = "UnityAds";
	private const string Vungle = "Vungle";

	private static readonly string[] networks = new string[] { Supersonic, UnityAds, Vungle };

	private static bool viewAdSuccess;
	private static bool viewAdFailed;

	void Awake()
	{
		VideoAdNetwork.videoFinishedEvent += OnVideoFinished;
		VideoAdNetwork.videoFailedEvent += OnVideoFailed;
	}

	private static void OnVideoFinished(string network)
	{
		viewAdSuccess = true;
	}

	private static void OnVideoFailed(string network)
	{
		viewAdFailed = true;
	}

	// The first initialised network that has a video, or null.
	private static string NetworkWithVideo()
	{
		foreach (string network in networks)
		{
			if (VideoAdNetwork.IsVideoAvailable(network))
			{
				return network;
			}
		}
		return null;
	}

	public static bool isAdAvailable()
	{
		return NetworkWithVideo() != null;
	}

	public static void SetupNewVCAd()
	{
		viewAdSuccess = false;
		viewAdFailed = false;
		string network = NetworkWithVideo();
		if (network == null)
		{
			viewAdFailed = true;
			return;
		}
		VideoAdNetwork.ShowVideo(network);
	}

	public static bool DidVCAdSucceed()
	{
		return viewAdSuccess;
	}

	public static bool DidVCAdFail()
	{
		return viewAdFailed;
	}

	public static void ResetAdReward()
	{
		viewAdSuccess = false;
		viewAdFailed = false;
	}

	public static void ResetViewAdSuccess()
	{
		viewAdSuccess = false;
	}

	public static void ResetViewAdFailed()
	{
		viewAdFailed = false;
	}

	public static bool HaveSupersonicAdsBeenInitialized()
	{
		return VideoAdNetwork.IsInitialised(Supersonic);
	}

	public static void InitQuizAdsSupersonic()
	{
		VideoAdNetwork.Initialise(Supersonic);
	}

	public static bool HaveUnityAdsBeenInitialized()
	{
		return VideoAdNetwork.IsInitialised(UnityAds);
	}

	public static void InitQuizAdsUnity()
	{
		VideoAdNetwork.Initialise(UnityAds);
	}

	public static bool HaveVungleAdsBeenInitialized()
	{
		return VideoAdNetwork.IsInitialised(Vungle);
	}

	public static void InitQuizAdsVungle()
	{
		VideoAdNetwork.Initialise(Vungle);
	}
}
