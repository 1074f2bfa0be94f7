/*
 * Handles the car's pickups and the finish line, and keeps the car sounds muted in step with
 * fixVeriable.volume. Start loads the saved coin total into fixVeriable.CoinCollect and shows it.
 * Each collision with a coin or petrol object disables it as a pickup and passes it to removeCoin
 * or removePetrol, which play the pickup sound, update shared state and the UI, and tween the
 * object toward the "coinCollecter" point.
 */
using UnityEngine;
using UnityEngine.UI;


public class collision : MonoBehaviour {
	public AudioClip coinSoundClip;
	Transform coineCollector;
	public GameObject bonusimage;

	// Use this for initialization
	void Start () {

		if(!fixVeriable.volume){
			GameObject.Find("Chasis").GetComponent<AudioSource>().mute=true;
			GameObject.FindWithTag("CarSound").GetComponent<AudioSource>().mute=true;
		}else{
			GameObject.Find("Chasis").GetComponent<AudioSource>().mute=false;
			GameObject.FindWithTag("CarSound").GetComponent<AudioSource>().mute=false;
		}
		coineCollector=GameObject.Find("coinCollecter").transform;
		// GetInt returns 0 when the key has never been saved.
		fixVeriable.CoinCollect=PlayerPrefs.GetInt("hillclimb_Collection");
		GameObject.Find("TextScore").GetComponent<Text>().text=string.Empty+fixVeriable.CoinCollect;
	}
	// Update is called once per frame
	void Update () {
		if(!fixVeriable.volume){
			GameObject.Find("Chasis").GetComponent<AudioSource>().mute=true;
			GameObject.FindWithTag("CarSound").GetComponent<AudioSource>().mute=true;
		}else{
			GameObject.Find("Chasis").GetComponent<AudioSource>().mute=false;
			GameObject.FindWithTag("CarSound").GetComponent<AudioSource>().mute=false;
		}
	}
	void OnTriggerEnter2D(Collider2D other){
	}
	void OnCollisionEnter2D(Collision2D other){

		if(other.gameObject.name.Equals("finishBoundari")){
			GameObject.Find("uicontroller").GetComponent<UiScript>().showLevelUpPanal();
		}
		if(other.gameObject.tag.Equals("coine")){
		// Untagging the object and making its collider a trigger stop it from being collected
		// twice and from blocking the car while it flies off.
		other.gameObject.tag="Untagged";
		other.collider.isTrigger=true;
		removeCoin(other.gameObject);
		
		}
		if(other.gameObject.tag.Equals("petrol")){
		other.gameObject.tag="Untagged";
		other.collider.isTrigger=true;
		removePetrol(other.gameObject);
		
		}
	}
	
	
	void removePetrol(GameObject petrol){
		GameObject.FindWithTag("CarSound").GetComponent<AudioSource>().PlayOneShot(coinSoundClip);
		// fuelCount goes back to 0 and the bar is shown full.
		fixVeriable.fuelCount=0;
		GameObject.Find("Bar").GetComponent<Image>().fillAmount=1;
		iTween.MoveTo(petrol,iTween.Hash("position",coineCollector,"time", 6f));
		iTween.FadeTo(petrol,iTween.Hash("time",2f,"alpha",0f));
	}
	void removeCoin(GameObject coin){
		GameObject.FindWithTag("CarSound").GetComponent<AudioSource>().PlayOneShot(coinSoundClip);
		// Names are matched by substring in this order, and a name with none of them is worth 5,
		// so a total of 120 becomes 620 for a "coin500" and 125 for a plain coin.
		if(coin.name.Contains("coin100")){
			fixVeriable.CoinCollect=fixVeriable.CoinCollect+100;
		}else if(coin.name.Contains("coin500")){
			fixVeriable.CoinCollect=fixVeriable.CoinCollect+500;
		}
		else if(coin.name.Contains("coin25")){
			fixVeriable.CoinCollect=fixVeriable.CoinCollect+25;
		}else{
			fixVeriable.CoinCollect=fixVeriable.CoinCollect+5;
		}
		GameObject.Find("TextScore").GetComponent<Text>().text=string.Empty+fixVeriable.CoinCollect;
		iTween.MoveTo(coin,iTween.Hash("position",coineCollector,"time", 20f));
		iTween.FadeTo(coin,iTween.Hash("time",2f,"alpha",0f));
	}
}
