/*
 * Turns on each terrain piece once the petrolGenrator object reaches its x. It turns the piece off
 * again after the coinCollecter object passes 500 units beyond.
 */
using UnityEngine;

public class terrainController : MonoBehaviour {

    public GameObject[] Terrain;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        for (int i = 0; i < Terrain.Length; i++)
        {
            Vector3 playerPostion = GameObject.Find("petrolGenrator").transform.position;
            if (playerPostion.x >= Terrain[i].transform.position.x )
            {
                Terrain[i].SetActive(true);
            }
            else
            {
                Terrain[i].SetActive(false);
		}
		Vector3 coinPosition = GameObject.Find("coinCollecter").transform.position;
		// This check runs after the first, so it overrides activation.
		if (coinPosition.x >= Terrain[i].transform.position.x+500)
		{
			Terrain[i].SetActive(false);
				}
			}

}
}
