/*
 * Loads and shows ads from AdMob, Facebook Audience Network, Unity Ads and Chartboost, on Android
 * and iOS only. Awake copies the ids for the current platform into static fields. Start then
 * initializes each network and requests a banner, interstitials and rewarded videos. The static
 * ShowNonIncentiveAd and ShowIncentiveAd methods try the networks in an order set by a priority
 * string and show the first ad that is ready. Closed AdMob interstitials, closed Facebook
 * interstitials and closed AdMob rewarded videos each start a new request. Every completed
 * rewarded view raises the static IncentiveAdReward event.
 */
using System;
using UnityEngine.Advertisements;  //Unity
using AudienceNetwork;             //Facebook
using GoogleMobileAds.Api;         //Admob
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;               //Chartboost

public class AdsNetwork : MonoBehaviour {
	// Admob variable
	private string admobAppId_Android = "YOUR_ADMOB_APP_ID";
	private string admobBannerId_Android = "YOUR_ADMOB_BANNER_ID";
	private string admobInterstitialId_Android = "YOUR_ADMOB_INTERSTITIAL_ID";
	private string admobRewardedVideolId_Android = "YOUR_ADMOB_REWARDED_VIDEO_ID";
	
	private string admobAppId_iOS= "";
	private string admobBannerId_iOS = "";
	private string admobInterstitialId_iOS = "";
	private string admobRewardedVideolId_iOS = "";
	//--------------------------
	
	private static string admobAppId;
	/// <summary>
	/// Awake fills these with the current platform's ids. They are static so that the static show
	/// methods and handlers can reach them.
	/// </summary>
	private static string admobBannerId;
	private static string admobInterstitialId;
	private static string admobRewardedVideolId;
	

	//Unity advertisement variable
	private static String unityGameId;
	private static String unityGameId_Android = "YOUR_UNITY_GAME_ID";
	private static String unityGameId_iOS = "";



	// Facebook variable
	private string fbBannerId_Android = "YOUR_FB_BANNER_ID";
	private string fbInterstitialId_Android = "YOUR_FB_INTERSTITIAL_ID";
	
	private string fbBannerId_iOS= "";
	private string fbInterstitialId_iOS = "";
	
	
	private string fbBannerId;
	private  static string fbInterstitialId;
	//-----------------------------------
	
	
	//Admob Varibales
	private static  BannerView bannerView;
	/// <summary>
	/// This is replaced by a new object after each close. ShowNonIncentiveAd calls IsLoaded on it,
	/// so Start must have created it before any show request.
	/// </summary>
	private static GoogleMobileAds.Api.InterstitialAd admobInterstitial;
	/// <summary>
	/// This is taken from RewardBasedVideoAd.Instance, which is one shared object, so each reload
	/// reuses it instead of creating a new one.
	/// </summary>
	private static RewardBasedVideoAd admobRewardedVideo;
	//-----------------------

	//Facebook variable
	private AdView adView;
	private static AudienceNetwork.InterstitialAd fbInterstitial;
	/// <summary>
	/// Tracks whether fbInterstitial is ready. Its load callback sets this true, and it is cleared
	/// right after Show so the same ad is not shown twice. It stays false until the replacement ad
	/// loads.
	/// </summary>
	private static bool fbInterstitialLoaded = false;
	//-------------------------

	public delegate void AdReward();
	/// <summary>
	/// All three rewarded-video handlers raise this event: AdMob, Unity Ads only on a Finished
	/// result, and Chartboost. Subscribers get no amount, only the notification. Because the event
	/// is static, a subscription stays in place until the subscriber removes it.
	/// </summary>
	public static event AdReward IncentiveAdReward;

	/// <summary>
	/// Awake runs before Start, so the static ids are chosen before any network is initialized. On
	/// platforms other than Android or iPhone the ids stay unset, and Start then skips all ad
	/// setup.
	/// </summary>
	void Awake()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			admobAppId = admobAppId_Android;
			admobBannerId = admobBannerId_Android;
			admobInterstitialId = admobInterstitialId_Android;
			admobRewardedVideolId = admobRewardedVideolId_Android;
			
			unityGameId = unityGameId_Android;
			
			fbBannerId = fbBannerId_Android;
			fbInterstitialId = fbInterstitialId_Android;
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			admobAppId = admobAppId_iOS;
			admobBannerId = admobBannerId_iOS;
			admobInterstitialId = admobInterstitialId_iOS;
			admobRewardedVideolId = admobRewardedVideolId_iOS;
			
			unityGameId = unityGameId_iOS;
			
			fbBannerId = fbBannerId_iOS;
			fbInterstitialId = fbInterstitialId_iOS;
		}
	}


	// Use this for initialization
	void Start () {
		// This is the same platform test as Awake, so no SDK call is made with unset ids, for
		// example in the editor.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			InitializeAdmob();
			// The banner goes through LoadBannerAd so the RemoveAds preference is honored.
			// Interstitials and rewarded videos are still loaded here either way.
			LoadBannerAd("admob");
			LoadAdmobInterstitial();
			LoadAdmobRewardedVideo();
			
			InitializeUnityAdvertisement();
			
			LoadFBInterstitial();
			CacheChartboostInterstitial();
			CacheChartboostRewardedVideo();
			// The Chartboost reward handler is attached once, here. The two cache calls above
			// prepare ads at the HomeScreen location, which the show methods later query.
			SetupChartboostDelegate();
	
		}
	}
	
	/*-----------------------------------Admob Code Started Here----------------------------------*/
	
	private void InitializeAdmob(){
		MobileAds.Initialize(admobAppId);
	}
	
	/// <summary>
	/// Creates a new smart banner anchored at the top and requests an ad for it. bannerView keeps
	/// only the latest banner.
	/// </summary>
	private void LoadAdmobBanner(){
		//Create a singleBanner View
		bannerView = new BannerView(admobBannerId, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
		AdRequest request = new AdRequest.Builder().Build();
		//Load Banner Ad
		bannerView.LoadAd(request);
	}
	
	/// <summary>
	/// This works only after LoadAdmobBanner has run, because no other method here assigns
	/// bannerView.
	/// </summary>
	public static void DestroyAdmobBanner(){
		bannerView.Destroy();
	}
	
	//Inerstitial
	private void LoadAdmobInterstitial(){
		//Create a singleInterstitial instance
		admobInterstitial = new GoogleMobileAds.Api.InterstitialAd(admobInterstitialId);
		AdRequest request = new AdRequest.Builder().Build();
        //Load Interstitial
		admobInterstitial.LoadAd(request);
        // The close handler is attached to each new object, so every replacement interstitial also
        // reloads itself when closed.
        admobInterstitial.OnAdClosed += HandleAdmobInterstitialOnAdClosed;
	}
	
	/// <summary>
	/// An Admob interstitial object is single use, so a closed one is destroyed and replaced with
	/// a fresh request.
	/// </summary>
	private void HandleAdmobInterstitialOnAdClosed(object sender, EventArgs args){
		admobInterstitial.Destroy();
		LoadAdmobInterstitial();
		
	}
	//---------------

	private void LoadAdmobRewardedVideo(){
		admobRewardedVideo = RewardBasedVideoAd.Instance;
		AdRequest request = new AdRequest.Builder().Build();
		admobRewardedVideo.LoadAd(request, admobRewardedVideolId);
		// Removing the handlers before adding them keeps exactly one subscription each on the
		// shared instance. This matters because the method runs again after every close. Without
		// the removal, each reload would add another handler, and a single view would raise
		// IncentiveAdReward several times.
		admobRewardedVideo.OnAdRewarded -= HandleAdmobVideoOnAdRewarded;
		admobRewardedVideo.OnAdClosed -= HandleAdmobRewardedVideoOnAdClosed;
		admobRewardedVideo.OnAdRewarded += HandleAdmobVideoOnAdRewarded;
		admobRewardedVideo.OnAdClosed += HandleAdmobRewardedVideoOnAdClosed;
	}
	
	/// <summary>
	/// Requests the next rewarded video as soon as the current one closes, which also re-runs the
	/// subscription step above.
	/// </summary>
	private void HandleAdmobRewardedVideoOnAdClosed (object sender, EventArgs args){
		LoadAdmobRewardedVideo();
	}
	
	/*-----------------------------------Admob Code Ended Here--------------------------------------*/
	
	
	
	/*--------------------------------------Facebook Code Started---------------------------------*/
	
	
	
	public void LoadFBBanner() {
		// Disposes the previous banner view so only one Facebook banner exists at a time.
		if(adView){
			adView.Dispose();
		}
		// Create a banner's ad view with the placement ID.
		adView = new AdView(fbBannerId, AudienceNetwork.AdSize.BANNER_HEIGHT_50);

		// Register the ad view to your game's root object, so that the Facebook SDK can send ad 
		// events using Unity SendMessage API.
		adView.Register(this.gameObject);
		
		// Implement AdViewDidLoad
		adView.AdViewDidLoad = delegate() {
			// Show the ad when it's done loading.
			adView.Show(AudienceNetwork.AdPosition.TOP);
		};
		
		// Send out an ad request to initiate the ad view loading process.
		adView.LoadAd();
	}
	//Interstitial
	private void LoadFBInterstitial(){
		// Create an interstitial instance
		fbInterstitial = new AudienceNetwork.InterstitialAd(fbInterstitialId);
		
		// Register the ad view to your game's root object, so that the Facebook SDK can send ad 
		// events using Unity SendMessage API.
		fbInterstitial.Register(this.gameObject);
		
		// Implement AdViewDWillLoad
		fbInterstitial.InterstitialAdDidLoad = delegate() {
			// Marks the ad as ready for ShowNonIncentiveAd.
			fbInterstitialLoaded = true;
		};
		
		//Implement AdViewDidClose delegte
		fbInterstitial.InterstitialAdDidClose = delegate() {
			// Disposes the shown instance before replacing it. LoadFBInterstitial then overwrites
			// fbInterstitial and registers new callbacks, so closing each ad starts the next
			// request.
			if(fbInterstitial != null){
				fbInterstitial.Dispose();
			}
			LoadFBInterstitial();
		};
		
		
		// Initiate the request to load the ad.
		fbInterstitial.LoadAd();
	}
	
	/*------------------------------------------Facebook Ends-------------------------*/
	
	
	
	/*----------------------------------Unity Ad Code Started Here-------------------*/
	
	private void InitializeUnityAdvertisement(){
		// Unity Ads is initialized only where the SDK reports support. The second argument, false,
		// turns test mode off.
		if(Advertisement.isSupported){
			Advertisement.Initialize(unityGameId, false);
		}
	}
	/*-------------------Unity Ad Code Ended Here-------------------*/

	
	
	/*-------------------Chartboost Code Started Here-------------------*/
	private void CacheChartboostInterstitial(){
		// Both cache calls and all show checks use CBLocation.HomeScreen, so a change of location
		// has to be made in all of them together.
		Chartboost.cacheInterstitial(CBLocation.HomeScreen);
	}
	
	//Load Video Ads
	private void CacheChartboostRewardedVideo(){
		Chartboost.cacheRewardedVideo(CBLocation.HomeScreen);
	}
	
	//To give reward when user watches 30 seconds of video
	private void SetupChartboostDelegate () {
		// Subscribes a static handler to the static Chartboost event for completed rewarded
		// videos.
		Chartboost.didCompleteRewardedVideo += HandleChartboostVideoReward;
	}
	/*-------------------Chartboost Code Ended Here-------------------*/
	
	
	//Parameter Passed value is algorithm
	private void LoadBannerAd(string priority){
		// The priority parameter picks the banner network. Only "admob" and "facebook" are
		// recognized; any other value loads nothing.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			// RemoveAds defaults to "No", and any other stored value suppresses banners. The same
			// check guards interstitials in ShowNonIncentiveAd.
			if(PlayerPrefs.GetString("RemoveAds","No").Equals("No")){
				if(priority.Equals("admob")){
					LoadAdmobBanner();
				}else if(priority.Equals("facebook")){
					LoadFBBanner();
				}
			}
		}
	}
	//Show Non Video Ads
	public static void ShowNonIncentiveAd(string priority){

		
		// The platform test also keeps admobInterstitial from being used where Start never created
		// it.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			if(PlayerPrefs.GetString("RemoveAds","No").Equals("No")){
                // Each branch tries the named network first, then falls back in a fixed order, and
                // shows at most one ad. For example, with priority "unity", if Unity Ads is not
                // ready but AdMob is loaded, the AdMob interstitial is shown and Facebook and
                // Chartboost are not checked. An unknown priority shows nothing.
                if (priority.Equals ("admob")) {
                    if (admobInterstitial.IsLoaded ()) {
                        admobInterstitial.Show ();
                    } else if (Advertisement.IsReady ()) {
                        // Show() with no placement id uses the Unity Ads default placement,
                        // whereas rewarded views use the rewardedVideo placement.
                        Advertisement.Show ();
                    } else if (fbInterstitialLoaded) {
                        fbInterstitial.Show ();
                        // The flag is cleared at once so that a second call, made before the
                        // replacement loads, falls through to the next network instead of showing
                        // the same object again.
                        fbInterstitialLoaded = false;
                    } else if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
                        Chartboost.showInterstitial (CBLocation.HomeScreen);
                    }
				}else if (priority.Equals ("unity")) {
					
					if(Advertisement.IsReady()){
						Advertisement.Show();
					}
					else if(admobInterstitial.IsLoaded()){
						admobInterstitial.Show();					
					}else if(fbInterstitialLoaded){
						fbInterstitial.Show();
						fbInterstitialLoaded = false;
					}else if(Chartboost.hasInterstitial(CBLocation.HomeScreen)){
						Chartboost.showInterstitial(CBLocation.HomeScreen);
					}
				
				}else if(priority.Equals("facebook")){
					
					// For "facebook" the order is Facebook, AdMob, Unity Ads, then Chartboost.
					if(fbInterstitialLoaded){
						fbInterstitial.Show();
						fbInterstitialLoaded = false;
					}else if(admobInterstitial.IsLoaded()){
						admobInterstitial.Show();					
					}else if(Advertisement.IsReady()){
						Advertisement.Show();
					}else if(Chartboost.hasInterstitial(CBLocation.HomeScreen)){
						Chartboost.showInterstitial(CBLocation.HomeScreen);
					}
				}else if(priority.Equals("chartboost")){
					// For "chartboost" the order is Chartboost, AdMob, Unity Ads, then Facebook.
					if(Chartboost.hasInterstitial(CBLocation.HomeScreen)){
						Chartboost.showInterstitial(CBLocation.HomeScreen);
					}else if(admobInterstitial.IsLoaded()){
						admobInterstitial.Show();					
					}else if(Advertisement.IsReady()){
						Advertisement.Show();
					}else if(fbInterstitialLoaded){
						fbInterstitial.Show();
						fbInterstitialLoaded = false;
					}
				}
            }
		}
	}
	
	//Show Video Ads
	public static void ShowIncentiveAd(string priority){
		// Unlike ShowNonIncentiveAd, this method does not check RemoveAds, so rewarded videos stay
		// available after banners and interstitials are turned off. Facebook is not among the
		// rewarded fallbacks and there is no "facebook" branch, so that priority shows nothing
		// here.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			if(priority.Equals("admob")){
				if(admobRewardedVideo.IsLoaded()){
                	admobRewardedVideo.Show();
				}else if(Advertisement.IsReady("rewardedVideo")){
					// The Unity Ads result callback decides whether to reward, while AdMob and
					// Chartboost report through their own events.
					ShowOptions options = new ShowOptions {
						resultCallback = HandleUnityAdvertisementReward
					};
					Advertisement.Show("rewardedVideo",options);
				}else if(Chartboost.hasRewardedVideo(CBLocation.HomeScreen)){
					Chartboost.showRewardedVideo(CBLocation.HomeScreen);
				}
			}else if(priority.Equals("unity")){

				if(Advertisement.IsReady("rewardedVideo")){
					ShowOptions options = new ShowOptions {
						resultCallback = HandleUnityAdvertisementReward
					};
					Advertisement.Show("rewardedVideo",options);
				}else if(admobRewardedVideo.IsLoaded()){
	                	admobRewardedVideo.Show();					
				}else if(Chartboost.hasRewardedVideo(CBLocation.HomeScreen)){
					Chartboost.showRewardedVideo(CBLocation.HomeScreen);
				}
			}else if(priority.Equals("chartboost")){
				if(Chartboost.hasRewardedVideo(CBLocation.HomeScreen)){
					Chartboost.showRewardedVideo(CBLocation.HomeScreen);
				}else if(admobRewardedVideo.IsLoaded()){
                	admobRewardedVideo.Show();
				}else if(Advertisement.IsReady("rewardedVideo")){
					ShowOptions options = new ShowOptions {
						resultCallback = HandleUnityAdvertisementReward
					};
					Advertisement.Show("rewardedVideo",options);
				}
			}
		}	
	}
	
	/*-----------------------Handling Events for Video Ads----------------------------------------*/
	private void HandleAdmobVideoOnAdRewarded(object sender, GoogleMobileAds.Api.Reward args)
	{
		string type = args.Type;
		double amount = args.Amount;
		// The amount and type are only logged. IncentiveAdReward takes no arguments, so listeners
		// never see the amount.
		MonoBehaviour.print(
			"HandleRewardBasedVideoRewarded event received for " + amount + " " + type);
		// The event is null when nothing has subscribed.
		if (IncentiveAdReward != null)
		{
			IncentiveAdReward.Invoke();
		}
	}
	
	
	private static void HandleUnityAdvertisementReward(ShowResult showResult){
		// Skipped and Failed results give no reward.
		if(showResult == ShowResult.Finished){
			if (IncentiveAdReward != null)
			{
				IncentiveAdReward.Invoke();
			}
		}
	}
	
	/// <summary>
	/// The location and reward amount are ignored. Each completed Chartboost rewarded video raises
	/// the event once.
	/// </summary>
	private static void HandleChartboostVideoReward (CBLocation location, int reward) {
		if (IncentiveAdReward != null)
		{
			IncentiveAdReward.Invoke();
		}
	}
}
