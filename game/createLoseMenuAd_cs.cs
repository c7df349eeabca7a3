/*
 * Starts an InMobi session and creates a banner ad at the bottom center of the screen when this
 * component starts.
 */
using UnityEngine;

public partial class createLoseMenuAd_cs : MonoBehaviour
{
    private string _appId;

    public createLoseMenuAd_cs()
    {
        // Both calls in Start reuse this ID.
        _appId = "YOUR_INMOBI_APP_ID";
    }

    // Use this for initialization
    void Start()
    {
        InMobiAndroid.startSession(_appId, null);
        InMobiAndroid.createBanner(InMobiAdPosition.BottomCenter, _appId, 1368422680055951L, 320, 48, 25);
    }
}
