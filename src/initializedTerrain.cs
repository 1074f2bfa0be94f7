/*
 * Spawns coin prefabs as this object moves right. Start picks which slice of the coine array the
 * scene may use from its build index, and Update drops a row of coins at most every 3 s and only
 * after 40 units of travel.
 */
using UnityEngine;
using System.Collections.Generic;

public class initializedTerrain : MonoBehaviour {
	List<e2dCurveNode> listNode;
	public GameObject[] coine;
	float lastX;
	float count;
	float delay;
	float minDistance;
	int maxCoin;
	int minCoin;
	Vector3 position;
	// Use this for initialization
	void Start () {
		lastX=transform.position.x;
		count=0;
		delay=3;
		minDistance=40;
		position=new Vector3(transform.position.x, transform.position.y,0);
		if( Application.loadedLevel<=7
		   || Application.loadedLevel>=20 && Application.loadedLevel<=22
		   ||Application.loadedLevel>=33 && Application.loadedLevel<=37
		   ||Application.loadedLevel>=50 && Application.loadedLevel<=52){
			// Random.Range with ints excludes maxCoin, so with 5 prefabs this allows indices 3 and
			// 4; the third group allows the last three and needs at least 3 prefabs.
			minCoin=coine.Length-2;
			maxCoin=coine.Length;
		}else if(Application.loadedLevel<=10 
		         || Application.loadedLevel>=23 && Application.loadedLevel<=25
		  ||Application.loadedLevel>=38 && Application.loadedLevel<=40
		  ||Application.loadedLevel>=53 && Application.loadedLevel<=55){
			minCoin=coine.Length-2;
			maxCoin=coine.Length;
		}else if(Application.loadedLevel<=13
		         || Application.loadedLevel>=26 && Application.loadedLevel<=28
		  ||Application.loadedLevel>=41 && Application.loadedLevel<=43
		  ||Application.loadedLevel>=56 && Application.loadedLevel<=58){
			minCoin=coine.Length-3;
			maxCoin=coine.Length;
		}else {
			minCoin=0;
			maxCoin=coine.Length;
		}
	}
	// Update is called once per frame
	void Update () {
		count+=Time.deltaTime;
		if(count>delay){
			if(transform.position.x>lastX){
				// Spawns one to four coins, 2 units apart; lastX then moves 40 units past this
				// point.
				int noOfCoin=Random.Range(1,5);
				for(int i=0;i<noOfCoin;i++){
					position.x=transform.position.x+i*2;
					position.y=transform.position.y;
					int choice=Random.Range(minCoin,maxCoin);
					Instantiate(coine[choice],position,Quaternion.identity);
				}
				count=0;
				lastX=transform.position.x+minDistance;
			}
		}
	}

}
