// Stand-in for the ad SDK's AdSize: the ad client interfaces name it, nothing calls a member.
namespace GoogleMobileAds.Api {
    public class AdSize {
    }
}
