// Stand-in for the AdMob interstitial ad plug-ins, an ad service that is not rebuilt: no ad is
// fetched or shown; showInterstitial() records in the engine's log that an ad was shown.
using UnityEngine;

public abstract class AdmobInterstitial : MonoBehaviour
{
    public void showInterstitial()
    {
        Engine.Record("ad shown: " + GetType().Name + " on " + gameObject.name);
    }
}

public class AdmobVNTIS_Interstitial : AdmobInterstitial
{
}

public class AdmobMIRETRA_Interstitial : AdmobInterstitial
{
}
