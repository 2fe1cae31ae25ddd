/*
 * Turns the hoMove component on or off by distance and sight: past 20 units from the Player it is
 * re-enabled with Chalo, and a forward ray hitting the player calls Ruko and pins this object in
 * place.
 */
using UnityEngine;

public class homovecontroller : MonoBehaviour {
	RaycastHit hit;
	Transform playerObj;
	float dist;
	bool move = true;

	// Use this for initialization
	void Start () {
		// Needs an object tagged Player in the scene at start.
		playerObj = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (!move) {
			// While stopped, the object is reset each frame to the saved stop position.
			transform.position=GetComponent<hoMove>().StopPos;
		
		}
		dist = Vector3.Distance (transform.position, playerObj.position);
		if (dist > 20) {
			if(GetComponent<hoMove>().enabled ==false){
			GetComponent<hoMove>().enabled = true;
			GetComponent<hoMove>().Chalo();
			if(move!=true){
					move=true;
				}
			}
		} else if (Physics.Raycast (transform.position + new Vector3 (0, 2, 0), transform.forward, out hit, 100) && GetComponent<hoMove>().enabled==true && hit.collider.transform.root.tag == "Player") {
			GetComponent<hoMove> ().Ruko();
			GetComponent<hoMove>().enabled = false;
			if(move==true){
				// Saved only on the first stopping frame, because move becomes false here.
				GetComponent<hoMove>().StopPos=transform.position;
				move=false;
			}
		
		}
	}
}
