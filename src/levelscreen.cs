/*
 * Drives the vehicle, world and level selection screens. Awake first clears expired temporary
 * unlocks, then hides the lock overlays that saved unlocks cover, shows the coin total and
 * collects and hides every dialog. Purchases happen in two steps: a button first stores the
 * overlay to unlock, then calls the overload that takes a coin price. Update shows an interstitial
 * ad on a timer and maps Escape to the previous scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class levelscreen : MonoBehaviour {
	/// <summary>
	/// Seconds accumulated since the last interstitial ad.
	/// </summary>
	private float count;	
	/// <summary>
	/// Serves as 15 seconds for the ad timer in Update, and as 15 hundredths of a day (3.6 hours)
	/// for temporary unlocks in Awake.
	/// </summary>
	private float delay = 15.0f;
    private GameObject unlockPlayer, unlockWorld;
    private GameObject[] dilog;
    public bool isDrage;
    /// <summary>
    /// The ad banner is hidden before a gameplay banner is requested.
    /// </summary>
    void Awake(){
			GameObject.Find("Donotdestroy").GetComponent<AdmobAds>().HideBanner();
			GameObject.Find("Donotdestroy").GetComponent<AdmobAds>().RequestBannerGamePlay();
		if (Application.loadedLevelName.Equals ("worldChoose")) {
			// ToOADate counts days, so times 100 counts hundredths of a day. A timestamp 15 or
			// more units old is expired and reset to 0.
			float tempNow = (float)(System.DateTime.Now.ToOADate () * 100);
			// Index 0 is skipped, so only entries from 1 upward have unlock keys.
			for (int i=1; i<GetComponent<SwipeScreen>().objectsMove.Length;i++) {
				if(PlayerPrefs.GetFloat("tempUnlockWorld"+i)>0){
					if(tempNow-PlayerPrefs.GetFloat("tempUnlockWorld"+i)>=delay){
						PlayerPrefs.SetFloat("tempUnlockWorld"+i,0);
					}
				}
			}
            GameObject.Find("coincollection").GetComponent<Text>().text =""+PlayerPrefs.GetInt("hillclimb_Collection");
            
        } else if(Application.loadedLevelName.Equals("VehicleChoose")){
            float tempNow = (float)(System.DateTime.Now.ToOADate() * 100);
            for (int i = 1; i < GetComponent<SwipeScreen>().objectsMove.Length; i++) {
                if (PlayerPrefs.GetFloat("tempUnlockPlayer" + i) > 0) {
                    if (tempNow - PlayerPrefs.GetFloat("tempUnlockPlayer" + i) >= delay) {
                        PlayerPrefs.SetFloat("tempUnlockPlayer" + i, 0);
                    }
                }
            }
            GameObject.Find("coincollection").GetComponent<Text>().text = "" + PlayerPrefs.GetInt("hillclimb_Collection");
        }
		if (Application.loadedLevelName.Equals ("LevelChoose")) {
			// Lock objects from 2 up to the saved unlocked level of the current world are hidden.
			// For example, a saved value of 4 hides lock2 to lock4.
			for(int i=2;i<=PlayerPrefs.GetInt("levleUnlock"+fixVeriable.currentworld);i++){
				GameObject.Find("lock"+i).SetActive(false);
			}
		} else if (Application.loadedLevelName.Equals ("worldChoose")) {
			// An overlay hides if the world is bought (saved as 1) or has a running temporary
			// unlock.
			for(int i=1;i<GetComponent<SwipeScreen>().objectsMove.Length;i++){
				if(PlayerPrefs.GetInt("UnlockWorld"+i)==1){
					GameObject.Find("UnlockWorld"+i).SetActive(false);
				}
				if(PlayerPrefs.GetFloat("tempUnlockWorld"+i)>0){
					GameObject.Find("UnlockWorld"+i).SetActive(false);
				}
			}			
			GameObject.Find("coincollection").GetComponent<Text>().text =""+PlayerPrefs.GetInt("hillclimb_Collection");
		
        }else {
			// Every scene except LevelChoose and worldChoose falls here, so VehicleChoose uses the
			// car overlays.
			for(int i=1;i<GetComponent<SwipeScreen>().objectsMove.Length;i++){
				if(PlayerPrefs.GetInt("UnlockCar"+i)==1){
					GameObject.Find("UnlockCar"+i).SetActive(false);
				}
				if(PlayerPrefs.GetFloat("tempUnlockPlayer"+i)>0){
                    GameObject.Find("UnlockCar" + i).SetActive(false);
                }
            }			
            GameObject.Find("coincollection").GetComponent<Text>().text = "" + PlayerPrefs.GetInt("hillclimb_Collection");
        }
        // Unity finds only active objects by tag, so the dialogs are gathered before they are
        // hidden. The array keeps them reachable for the purchase and cancel methods.
        dilog = GameObject.FindGameObjectsWithTag("DialogBox");
        foreach(GameObject g in dilog)
        {
            g.SetActive(false);
        }
	}
	/// <summary>
	/// Hides one world or car overlay when a temporary unlock timestamp exists for index i.
	/// </summary>
	public void onAwake(int i){
		if (Application.loadedLevelName.Equals ("worldChoose")) {
			if(PlayerPrefs.GetFloat("tempUnlockWorld"+i)>0){
				GameObject.Find("UnlockWorld"+i).SetActive(false);
			}			
        }else {
			if(PlayerPrefs.GetFloat("tempUnlockPlayer"+i)>0){
				GameObject.Find("UnlockCar"+i).SetActive(false);
			}			
		}
	}

	
	void Start(){
		GameObject.Find("Donotdestroy").GetComponent<AdmobAds>().RequestInterstitial();
	}
	void Update(){
			// Example: after 15.2 seconds of frames, count passes delay, resets to 0 and one
			// interstitial is shown.
			count +=Time.deltaTime;
			if (count > delay) {
				count=0;	
			GameObject.Find("Donotdestroy").GetComponent<AdmobAds>().ShowInterstitial();
			}
        if(Input.GetKeyUp(KeyCode.Escape)){
            backButton();
        }
    }
	public void levelSelect(GameObject obj){
        // Example: world 2 and a button named 5 load scene Plateform_2_5.
        Application.LoadLevel ("Plateform_"+fixVeriable.currentworld+"_"+obj.name);
    }
    public void playerchoose(GameObject obj){
        fixVeriable.currentPlayer=obj.name;
		Application.LoadLevel ("worldChoose");
	}
	public void worldchoose(int worldNumber){
		fixVeriable.currentworld = worldNumber;
		Application.LoadLevel ("LevelChoose");
	}
    public void backButton(){
        // Relies on the screens being ordered one after another in the build list.
        Application.LoadLevel(Application.loadedLevel-1);

    }

    /// <summary>
    /// Must run before upgradecar(int), which reads this overlay.
    /// </summary>
    public void upgradecar(GameObject unlockPlayer)
    {
        this.unlockPlayer = unlockPlayer;
    }
    public void SetUnlockplayer(int number)
    {
        fixVeriable.unlocktempCar = number;
    }

    /// <summary>
    /// Set while a swipe is in progress, so the click that ends a swipe does not buy anything.
    /// </summary>
    public void drag()
    {
        isDrage = true;
    }
    /// <summary>
    /// Example: 500 coins and a price of 300 saves 200 coins.
    /// </summary>
    public void upgradecar(int requiredcoin)
    {
        if (isDrage == false)
        {
            isDrage = false;
            if (requiredcoin <= PlayerPrefs.GetInt("hillclimb_Collection"))
            {
                int coin = PlayerPrefs.GetInt("hillclimb_Collection") - requiredcoin;
                PlayerPrefs.SetInt("hillclimb_Collection", coin);
                PlayerPrefs.Save();
                // The overlay name is the unlock key, such as UnlockCar3, which Awake checks for
                // 1.
                PlayerPrefs.SetInt(unlockPlayer.name, 1);
                PlayerPrefs.Save();
                GameObject.Find("coincollection").GetComponent<Text>().text = "" + PlayerPrefs.GetInt("hillclimb_Collection");
                unlockPlayer.SetActive(false);
            }
            else
            {
                // UnlockCar3 maps to the dialog DialogCar3 from the array gathered in Awake.
                string dialogName = unlockPlayer.name.Replace("Unlock", "Dialog");
                foreach (GameObject g in dilog)
                {
                    if (g.name.Equals(dialogName))
                    {
                        g.SetActive(true);
                        break;
                    }
                }
            }
        }
        // Cleared on every path so the next click is judged fresh.
        isDrage = false;
    }
    
    public void upgradeWorld(GameObject unlockWorld){
        this.unlockWorld = unlockWorld;
	}
	/// <summary>
	/// Works the same way as the car purchase, but without the drag check. It requires
	/// upgradeWorld(GameObject) to be called first.
	/// </summary>
	public void upgradeWorld(int requiredcoin){
		if (requiredcoin <= PlayerPrefs.GetInt("hillclimb_Collection"))
		{
			int coin=PlayerPrefs.GetInt("hillclimb_Collection")-requiredcoin;
			PlayerPrefs.SetInt("hillclimb_Collection", coin);
			PlayerPrefs.Save();
            PlayerPrefs.SetInt(unlockWorld.name, 1);
            PlayerPrefs.Save();
            GameObject.Find("coincollection").GetComponent<Text>().text = "" + PlayerPrefs.GetInt("hillclimb_Collection");
			unlockWorld.SetActive(false);
        }
        else
        {
            string dialogName = unlockWorld.name.Replace("Unlock", "Dialog");
            foreach (GameObject g in dilog)
            {
                if (g.name.Equals(dialogName))
                {
                    g.SetActive(true);
                    break;
                }
            }
        }

    }

    /// <summary>
    /// Hides all dialogs and asks the persistent object to load a video ad.
    /// </summary>
    public void OnCancle()
    {
        foreach (GameObject g in dilog)
        {
            g.SetActive(false);
        }
        GameObject.Find("Donotdestroy").GetComponent<dontdestroy>().loadVideoAds();
    }

    public void OnVideoAds()
    {
        GameObject.Find("Donotdestroy").GetComponent<dontdestroy>().ShowVideoChoose();
    }
}
