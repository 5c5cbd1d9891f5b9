/*
 * Logs to the console the tag of anything entering this object's 2D trigger or colliding with it.
 */
using UnityEngine;
public class kontrol : MonoBehaviour {
    void Start () {
	}
	
	void Update () {
		
	}
    void OnTriggerEnter2D(Collider2D other) { 
        Debug.Log(other.tag); 
    }
    void OnCollisionEnter2D(Collision2D coll) {
        Debug.Log(coll.gameObject.tag); 
    }
}
