using UnityEngine;
/// <summary>
/// Stays across scene loads so every screen finds it (a copy in a scene loaded again removes
/// itself), and hands each ad, Play Games, sharing and rating call with its arguments to the
/// Android activity, where those services run.
/// </summary>
public class JalvaTecAdCaller : MonoBehaviour
{
	private void Awake()
	{
		if (FindObjectsOfType(typeof(JalvaTecAdCaller)).Length > 1)
		{
			Destroy(gameObject);
			return;
		}
		DontDestroyOnLoad(gameObject);
	}
	public void Call7seasGoogleAd(string type, string callTo)
	{
		CallActivity("Call7seasGoogleAd", type, callTo);
	}
	public void Call7seasMoreGames()
	{
		CallActivity("Call7seasMoreGames");
	}
	public void Call7seasGPSService(string type)
	{
		CallActivity("Call7seasGPSService", type);
	}
	public void Call7seasGPSPushScore(string type, int value)
	{
		CallActivity("Call7seasGPSPushScore", type, value);
	}
	public void Call7seasFBLogin(string type)
	{
		CallActivity("Call7seasFBLogin", type);
	}
	public void Call7seasRatePage()
	{
		CallActivity("Call7seasRatePage");
	}
	private void CallActivity(string method, params object[] args)
	{
		new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").Call(method, args);
	}
}
