/*
 * Walks a menu character left and right at 1 unit per second. It sets the sign of its x scale so
 * the sprite faces the way it moves. Each contact tagged "dön" flips yon between 0 and 1.
 */
using UnityEngine;

public class anamenuhareket : MonoBehaviour 
{
/// <summary>
/// The value defaults to 0, so the character starts moving right.
/// </summary>
int yon;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	if(yon==0)
	{
	rigidbody2D.velocity = new Vector2(1,0);
	Vector3 olcek = gameObject.transform.localScale;
	// A positive x scale faces right, and the negative of the same value faces left.
	olcek.x = 0.6121985f;
	gameObject.transform.localScale = olcek;
	}
	
	if(yon==1)
	{
	rigidbody2D.velocity = new Vector2(-1,0);
		Vector3 olcek = gameObject.transform.localScale;
	olcek.x = -0.6121985f;
	gameObject.transform.localScale = olcek;
	}
	}
	
void OnTriggerEnter2D(Collider2D other){
				if(other.tag == "dön"){
						switch(yon)
			{
			
			case 0:
			yon = 1;
			break;
			case 1:
			yon = 0;
			break;
			}
				}
}

void OnCollisionEnter2D(Collision2D coll) {
		if(coll.gameObject.tag == "dön")
		{
			switch(yon)
			{
			
			case 0:
			yon = 1;
			break;
			case 1:
			yon = 0;
			break;
			}
		}
                   }
}
