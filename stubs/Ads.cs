// A plain stand-in for the ad services, not the services: each method logs what was asked and shows no ad.
[System.Serializable]
public class InterstitialAds : UnityEngine.MonoBehaviour {
    public void RequestInterstitial() => UnityEngine.Debug.Log("ads stand-in: interstitial requested");
    public void ShowInterstitial() => UnityEngine.Debug.Log("ads stand-in: interstitial asked for");
}

[System.Serializable]
public class VideoAds : UnityEngine.MonoBehaviour {
    public void ShowAd() => UnityEngine.Debug.Log("ads stand-in: video ad asked for");
}
