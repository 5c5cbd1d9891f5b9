using UnityEngine; 
using UnityEngine.UI; 
using System.Collections; 
using GoogleMobileAds.Api;

public class ReklamInterstitial :MonoBehaviour { 
 

InterstitialAd reklamObjesi; 


public float say;

void Start () { 
// The launch counter is kept in PlayerPrefs as a float and goes up by one on every Start. Two
// starts in a row bring it to 2.
say = PlayerPrefs.GetFloat("say");
say++;
PlayerPrefs.SetFloat("say",say);

        // Interstitial ad unit used for the full-screen ad.
        reklamObjesi = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");

        //yeni bir reklam objesi oluştur. 

        reklamObjesi.AdClosed += YeniReklamAl;
        //reklam kapandığı zaman Yenireklamal fonksiyonunu çağır.

        YeniReklamAl(null, null); //YeniReklamAl fonksiyonunu çağır.


    } 
 

// Update is called once per frame 
void Update () {
say = PlayerPrefs.GetFloat("say");
if(say>=2)
{
StartCoroutine(ReklamiGoster());
// Resetting to 0 right after starting the coroutine lets it start only once per two counts.
PlayerPrefs.SetFloat("say",0);

}
 
    } 

IEnumerator ReklamiGoster ()
{
// Waits frame by frame until the ad is loaded, with no time limit.
while (!reklamObjesi.IsLoaded()) { yield return null; }
 
            reklamObjesi.Show(); 

    }
 


    public void YeniReklamAl(object sender, System.EventArgs args) 

    { 

        //yeni bir reklam için request objesi oluştur.
        AdRequest reklam = new AdRequest.Builder().Build();

        reklamObjesi.LoadAd(reklam);
    } 

} 
