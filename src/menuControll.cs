/*
 * Runs the main menu. Start builds the feedback email body, sets the sound icons, slides buttons
 * when online, hides the exit dialog and keeps the screen awake. Menu buttons open and close
 * panels, open links or mail, and toggle the shared volume and music flags, which Update shows
 * again every frame. Quitting or pausing schedules three repeating local notifications, each with
 * a randomly picked message.
 */
using UnityEngine;
using UnityEngine.UI;

public class menuControll : MonoBehaviour {	
	public Sprite volumeOn;
	public Sprite volumeOff;
	public Sprite musicOn;
	public Sprite musicOff;
	public GameObject Options;
	public GameObject AboutUs;
	public GameObject moreApp;
	public GameObject Adscreen;
	private GameObject objPopUp;
	public string subject="Feedback on Hill Climbing - Car Racing";
	/// <summary>
	/// Replaced in Start by a body that holds device details.
	/// </summary>
	public static string Body = escape ("Feedback on Off Road Climbing – Car Racing\n\n\n\n\n\n\n \n\nDevice Type:\nDevice OS:\n");
	private string id="com.bradeza.Hillclimb";
	public GameObject[] buttons;
	public string sendshare;
    /// <summary>
    /// Index from the previous draw, used so the next draw differs.
    /// </summary>
    private int lastRandomNumber;
	// Use this for initialization
    void Awake()
    {
    }
	void Start () {
		// The body is escaped once here, so onMail can join it into the link unchanged.
		Body=escape (" \n\n\n\n\n\n\n\n \n_____________________________\nDevice Type: "+SystemInfo.deviceModel+"\nDevice OS: "+SystemInfo.operatingSystem+"\nApp Version : "+fixVeriable.currentversion);
		sendshare = "feedback@app.example";
		if (GameObject.Find ("Volume") != null) {
			if (fixVeriable.volume) {
				GameObject.Find ("Volume").GetComponent<Image> ().sprite = volumeOn;
			} else {
				GameObject.Find ("Volume").GetComponent<Image> ().sprite = volumeOff;
			}
			if (fixVeriable.music) {
				GameObject.Find ("Music").GetComponent<Image> ().sprite = musicOn;
			} else {
				GameObject.Find ("Music").GetComponent<Image> ().sprite = musicOff;
			}
		}
		// The buttons move only when a connection exists. Each one slides up 32 units over 2
		// seconds.
		if (CheckForInternetConnection()) {
			for(int i=0;i<buttons.Length;i++){
				iTween.MoveBy (buttons [i], new Vector3 (0, 32, 0), 2f);
			}
		}
		// Looked up while it is still active, because Find cannot reach inactive objects.
		objPopUp = GameObject.Find ("DialogExit").gameObject;
		objPopUp.SetActive (false);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
    //Cecks for internet connection
    public static bool CheckForInternetConnection()
    {
        // Any carrier or local network link counts as online. All other cases return false.
        switch (Application.internetReachability)
        {
            //If we have a connection via cell
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                return true;
            //If we have a connection via wire or wifi
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                return true;
            //If we have no connection
            case NetworkReachability.NotReachable:
                return false;
            }
        return false;
    }
	/// <summary>
	/// Slides the popup to the menu controller position over 2 seconds. A second tween waits 2
	/// seconds and then returns it to RetrunPoint. The flag lets PopupGo end this early.
	/// </summary>
	public void popupComes(){
		iTween.MoveTo(GameObject.Find("Popup").gameObject,iTween.Hash ("position",GameObject.Find("menuController").transform.position, "time",2f));
		iTween.MoveTo (GameObject.Find ("Popup").gameObject, iTween.Hash ("name", "pop", "position", GameObject.Find("RetrunPoint").transform.position, "time", 2f, "Delay", 2.0f));
		showAdComplete = true;
    }
	/// <summary>
	/// Uses the same in-and-out motion on the AdsNotFound object. It also sets the flag, although
	/// PopupGo only moves Popup.
	/// </summary>
	public void AdsNotFound(){
		iTween.MoveTo(GameObject.Find("AdsNotFound").gameObject,iTween.Hash ("name", "popIn","position",GameObject.Find("menuController").transform.position, "time",2f));
		iTween.MoveTo (GameObject.Find ("AdsNotFound").gameObject, iTween.Hash ("name", "pop", "position", GameObject.Find("RetrunPoint").transform.position, "time", 2f, "Delay", 2.0f));
		showAdComplete = true;
    }
	private bool showAdComplete=false;
	/// <summary>
	/// Cancels the running popup tweens and sends the popup straight back, but only after
	/// popupComes or AdsNotFound has armed it.
	/// </summary>
	public void PopupGo(){
		if (showAdComplete) {
			iTween.Stop(GameObject.Find("Popup").gameObject);
			iTween.MoveTo (GameObject.Find ("Popup").gameObject, iTween.Hash ("name", "pop", "position", GameObject.Find("RetrunPoint").transform.position, "time", 2f));
			showAdComplete=false;
		}
		

	}
	// Update is called once per frame
	void Update () {
		// The icons are refreshed every frame, so onVolume and onMusic only flip the flags.
		if (GameObject.Find ("Volume") != null) {
			if (fixVeriable.volume) {
				GameObject.Find ("Volume").GetComponent<Image> ().sprite = volumeOn;
			} else {
				GameObject.Find ("Volume").GetComponent<Image> ().sprite = volumeOff;
			}
			if (fixVeriable.music) {
				GameObject.Find ("Music").GetComponent<Image> ().sprite = musicOn;
			} else {
				GameObject.Find ("Music").GetComponent<Image> ().sprite = musicOff;
			}
		}
		// Escape closes every menu panel at once. The exit dialog is left as it is.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			Options.SetActive(false);
			AboutUs.SetActive(false);
			moreApp.SetActive(false);
			Adscreen.SetActive(false);
		}

	}
	public void OpenExit(){
    	objPopUp.SetActive (true);

    }    

    public void OnCancle(){
		objPopUp.SetActive (false);
	}



	public void exitApp(){
		// Notifications are scheduled before the app quits.
		notificationStart ();
		Application.Quit ();
	}
	void OnApplicationPause(bool pause)
	{
		
		// Only the move into the background schedules notifications, not the return.
		if (pause) {
			notificationStart();

		}
	}
	
	void notificationStart(){
        // Each call uses a different id and passes the same value twice for its timing. Messages
        // are picked with Random.Range, whose upper bound is excluded, so any array index can be
        // chosen.
        LocalNotification.SendRepeatingNotification(3,432000,432000,"Off Road Climbing -Car Racing", ""+PushMesseges.interactMesseges[generateRandomNumber(0,PushMesseges.interactMesseges.Length)], new Color32(0xff, 0x44, 0x44, 255), true, false, false, "app_icon");
        LocalNotification.SendRepeatingNotification(1,172800,172800,"Off Road Climbing -Car Racing", ""+PushMesseges.Dailymasseges[generateRandomNumber(0,PushMesseges.Dailymasseges.Length)], new Color32(0xff, 0x44, 0x44, 255), true, false, false, "app_icon");
        LocalNotification.SendRepeatingNotification(2,259200,259200,"Off Road Climbing -Car Racing", ""+PushMesseges.newMasseges[generateRandomNumber(0,PushMesseges.newMasseges.Length)], new Color32(0xff, 0x44, 0x44, 255), true, false, false, "app_icon");
	}
    public int generateRandomNumber(int min, int max)
    {
        int number = Random.Range(min, max);
        // Example: if the last draw was 2 and 2 comes up again, it draws anew. The three
        // notification calls share this state, so adjacent picks never use the same index.
        if (number == lastRandomNumber)
        {
            return generateRandomNumber(min,max);
        }
        lastRandomNumber = number;
        return number;
    }

    public void onPlay(){
        Application.LoadLevel("VehicleChoose");
	}
	public void onOption(){
		Options.SetActive (true);
	}
	public void onOptionBack(){	
		Options.SetActive (false);
	}
	public void onAboutus(){		
		AboutUs.SetActive (true);
	}
	public void onAboutusBack(){	
        GameObject.Find("Donotdestroy").GetComponent<dontdestroy>().loadVideoAds();
		AboutUs.SetActive (false);
	}
	public void onMore(){
		moreApp.SetActive (true);
	}
	public void onMoreBack(){	
		moreApp.SetActive (false);
	}
		public void onShare(){		
		string shareLink = "https://share.example";			
		// Only the text is escaped; the link is appended as it is.
		Application.OpenURL("mailto:?subject=Download Off Road Climbing – Car Racing&body="+escape("Download Off Road Climbing – Car Racing\n\n")+shareLink);


	}
	public void onFacebookLike(){
		Application.OpenURL (fixVeriable.likeOnFacebook);
	}
	public void onOurWebsite(){
		Application.OpenURL (fixVeriable.visitOurWebsite);
	}
	public void onRate(){		
		Application.OpenURL ("https://share.example");
	}
	public void onMail(){	
		Application.OpenURL("mailto:"+sendshare + "?subject="+subject+"&body="+Body+"");
	}
	public static string escape(string url){		
		// EscapeURL writes spaces as '+', which mail clients would show literally, so they become
		// %20.
		return WWW.EscapeURL(url).Replace("+","%20");
	}
	public void onVolume(){		
		fixVeriable.volume = !fixVeriable.volume;
	}
	public void onMusic(){		
		fixVeriable.music = !fixVeriable.music;
	}	
	public void showAdScreen(){
		Adscreen.SetActive(true);
	}
	public void hideAdScreen(){
		Adscreen.SetActive(false);
	}
	public void showVideo(int rewardedAmount){
		// Stored first so the video handler can read the reward amount.
		fixVeriable.rewardedAmount = rewardedAmount;
		GameObject.Find ("Donotdestroy").GetComponent<dontdestroy> ().ShowVideoChoose ();
	}
}
