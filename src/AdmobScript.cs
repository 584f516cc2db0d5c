using UnityEngine;

using GoogleMobileAds.Api;

public class AdmobScript : MonoBehaviour
{

    private BannerView bannerView;

    // Start is called before the first frame update
    void Start()
    {

        // The banner is created and requested once at startup, docked at the bottom with a
        // SmartBanner size.
        bannerView = new BannerView("ca-app-pub-0000000000000000/0000000000", AdSize.SmartBanner, AdPosition.Bottom);

        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        ShowAd();

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ShowAd()
    {
        bannerView.Show();
    }
}
