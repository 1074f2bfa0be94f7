/*
 * Wraps a background tile sideways to stay near a reference tile. Its height is fixed by the
 * offset vectors set in Start.
 */
using UnityEngine;

public class repositioning : MonoBehaviour {

    public Transform positonreffrence;
    public Vector3 positionPluse;
    public Vector3 positionMinus;
	// Use this for initialization
	void Start () {
        positionPluse = new Vector3(0, 2, 0);
        positionMinus = new Vector3(0, 2, 0);
	}   
	// Update is called once per frame
	void Update () {
        Vector3 pos = (transform.localPosition);
        // Example: with width 20 and reference x 0, a tile at x -20 jumps to x 20. A tile at x 20
        // jumps to x -20.
        if (pos.x <=(-1)* GetComponent<Renderer>().bounds.size.x)
        {
            positionPluse.x = positonreffrence.localPosition.x + GetComponent<Renderer>().bounds.size.x;
            positionPluse.z = positonreffrence.localPosition.z;
            transform.localPosition = positionPluse;
        }  
            pos = (transform.localPosition);
        if(pos.x >= GetComponent<Renderer>().bounds.size.x)
        {
            positionMinus.x = positonreffrence.localPosition.x-GetComponent<Renderer>().bounds.size.x;
            positionMinus.z = positonreffrence.localPosition.z;
            transform.localPosition = positionMinus;
        }   
	
	}
}
