// Stand-in for the ad service: shows no ad, only counts what is asked for.
public class AdManager
{
    public static AdManager Instance;
    public int RewardedVideos, Interstitials;
    public void RequestRewardBasedVideo() { RewardedVideos++; }
    public void RequestInterstitial() { Interstitials++; }
}
