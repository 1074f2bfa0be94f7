/*
 * Animates a bonus popup with iTween, growing it to unit scale over 5 s, raising it 4 units over 6
 * s and fading it out in 2 s, then destroys it once it is more than 15 units left of the camera.
 */
using UnityEngine;
using System.Collections;

public class bonus : MonoBehaviour {
	Hashtable table;
	// Use this for initialization
	void Start () {
		table = new Hashtable();
		table.Add("x",1);
		table.Add("y",1);
		table.Add("z",1);
		table.Add("time",5f);
		iTween.ScaleTo(gameObject,table);
		table.Clear();

		table.Add("y",4);
		table.Add("time", 6f);
		iTween.MoveBy(gameObject, table);
		table.Clear();

		table.Add("time",2f);
		table.Add("alpha",0f);
		iTween.FadeTo(gameObject,table);

	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.x<GameObject.Find("Main Camera").transform.position.x-15){
			Destroy(gameObject);
		}
	}
}
