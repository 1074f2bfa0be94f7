/*
 * Ad and reward hub that is kept across scene loads. Start requests an AdmobAds banner and
 * interstitial and preloads a StartAppWrapper rewarded video. When a video completes, the listener
 * messages the "Donotdestroy" object, and its rewaredVideo grants a reward chosen by the current
 * scene: a timed car or world unlock, or coins on the menu.
 */
using UnityEngine;
using System;

public class dontdestroy : MonoBehaviour {
    private int videoNetwork;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
	// Use this for initialization
	void Start () {
        gameObject.GetComponent<AdmobAds>().RequestBannerGamePlay();
        gameObject.GetComponent<AdmobAds>().RequestInterstitial();

        StartApp.StartAppWrapper.init();
        LoadStartApp();
	}

    /// <summary>
    /// onVideoCompleted finds the object by name and uses SendMessage, which can reach the private
    /// rewaredVideo.
    /// </summary>
    public class VideoListenerImplementation : StartApp.StartAppWrapper.VideoListener
    {
        public void onVideoCompleted()
        {
            GameObject.Find("Donotdestroy").SendMessage("rewaredVideo");
        }
    }
    public void LoadStartApp()
    {
        VideoListenerImplementation videoListener = new VideoListenerImplementation();
        StartApp.StartAppWrapper.setVideoListener(videoListener);
        StartApp.StartAppWrapper.loadAd(StartApp.StartAppWrapper.AdMode.REWARDED_VIDEO);
	}
    public void showStartApp()
    {
        // A new rewarded video is loaded right after showing, so one is ready for the next call.
        StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd(StartApp.StartAppWrapper.AdMode.REWARDED_VIDEO);
   
    }
    public void loadVideoAds()
    {
        gameObject.GetComponent<AdmobAds>().RequestInterstitial();
    }
    public void inMobiadsfinished()
    {
        Application.LoadLevel("VehicleChoose");
    }
    void rewaredVideo()
    {
		if(Application.loadedLevelName.Equals("VehicleChoose")){
            // The unlock time is stored as the OLE Automation date in days times 100, cast to
            // float, under a key suffixed with fixVeriable.unlocktempCar; the world branch uses
            // that same field.
            float now = (float)(DateTime.Now.ToOADate() * 100);
            PlayerPrefs.SetFloat("tempUnlockPlayer" + fixVeriable.unlocktempCar, now);
            PlayerPrefs.Save();
            GameObject.Find("controler").GetComponent<levelscreen>().OnCancle();
        
            GameObject.Find("controler").GetComponent<levelscreen>().onAwake(fixVeriable.unlocktempCar);
		}else if(Application.loadedLevelName.Equals("worldChoose")){
            float now = (float)(DateTime.Now.ToOADate() * 100);
            PlayerPrefs.SetFloat("tempUnlockWorld" + (fixVeriable.unlocktempCar), now);
            PlayerPrefs.Save();
            GameObject.Find("controler").GetComponent<levelscreen>().OnCancle();
            
            GameObject.Find("controler").GetComponent<levelscreen>().onAwake(fixVeriable.unlocktempCar);
		}else if(Application.loadedLevelName.Equals("menuScreen")){
		
			// fixVeriable.rewardedAmount is added to the saved coin total; a scene with none of
			// these three names gets no reward.
			int coins = PlayerPrefs.GetInt("hillclimb_Collection") + fixVeriable.rewardedAmount;
			PlayerPrefs.SetInt("hillclimb_Collection",coins); 
			PlayerPrefs.Save();
			
			GameObject.Find("menuController").GetComponent<menuControll>().popupComes();
		}

    }
	public void ShowVideoChoose()
    {
        // Range with int arguments excludes the upper bound, so this yields 1 or 2, and every
        // branch calls showStartApp.
        videoNetwork = UnityEngine.Random.Range(1, 3);
        switch(videoNetwork){
            case 1:
                showStartApp();
                break;
            case 2:
                showStartApp();
                break;
           
            default:
                showStartApp();
                break;
        }
    }
    void OnEnable()
    {
        SetupDelegates();
    }

    void SetupDelegates()
    {
				
    }

    void OnDisable()
    {
    }

    private void TrackIAP()
    {
        Debug.Log("TrackIAP");
    }
        // Update is called once per frame
	void Update () {
	
	}
}
