using UnityEngine;

/// <summary>
/// Removes the banner that the menu components created, once this scene starts.
/// </summary>
public class destroyBannerAd_cs : MonoBehaviour
{
    public destroyBannerAd_cs()
    {
    }

    // Use this for initialization
    void Start()
    {
        InMobiAndroid.destroyBanner();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
