/*
 * Runs a computer-driven runner that moves on its own, with no camera or menu setup. Start sets
 * its height from ilkkarakter and starts art, which raises speedz without end. Update pushes the
 * body sideways at speedz only while yerdemi is true. The trigger and collision handlers apply the
 * same tag rules: "yer" grounds it, "bitti" sends the "bitti" RPC, "kutu" slows it for a while
 * through hzln, and "atla" makes it jump.
 */
using UnityEngine;
using System.Collections;

public class Bot : MonoBehaviour 
{
	public GameObject particle;
	public GameObject benmiyim;
	private GameObject kamera;
	private GameObject bittimenu;
	private GameObject oyunicimenu;
		
	public float speedz;
		
	/// <summary>
	/// Holds the amount taken off by the last "kutu" hit, so hzln can add exactly that amount back.
	/// </summary>
	private float eksilen;
		
	public bool yerdemi;
	public bool ilkkarakter;
	
	/// <summary>
	/// Blocks a second "kutu" slowdown until hzln finishes, so eksilen is not overwritten before it
	/// is restored.
	/// </summary>
	bool yavasladimi;
		
	Rigidbody2D s;
		
	public NetworkView nt;
		
	Vector3 konum;
	
	int sd;
	
	// Use this for initialization
	void Start () 
	{
		
				// The first character starts at y -3.4 and any other at y 2. The x and z values
				// are kept.
				if(ilkkarakter)
				{
				
				konum = gameObject.transform.position;
				konum.y = -3.4f;
				gameObject.transform.position = konum;
				}
				
				if(!ilkkarakter)
				{
				konum = gameObject.transform.position;
				konum.y = 2;
				gameObject.transform.position = konum;
				}
				
				StartCoroutine("art");
				
				
	}
	
	// Update is called once per frame
	void Update () 
	{	
			
			// While grounded, this sets vertical velocity to zero every frame, so gravity and
			// jumps only act once yerdemi is cleared.
			if(yerdemi){
			
			rigidbody2D.velocity = new Vector2(speedz,0);
			}
			
				
	}
	
		
	void OnTriggerEnter2D(Collider2D other){
				if(other.tag == "yer"){
						
						yerdemi = true;
				}
				
				// This sends this object's name to every peer through the NetworkView on the
				// object named "islem".
				if(other.tag == "bitti")
				{
				nt = GameObject.Find("islem").GetComponent<NetworkView>();
				nt.RPC("bitti",RPCMode.All,gameObject.name);
				}
				
				if(other.tag == "kutu" && !yavasladimi){
				yerdemi = true;
				
				yavasladimi = true;
						// This halves the speed. For example, speedz 6 gives eksilen 3 and speedz
						// 3, and after 2 s hzln adds 3 back.
						eksilen = speedz/2;
						speedz -= eksilen;
						StartCoroutine("hzln");
						
				}
				
				if(other.tag == "atla")
						{
						zipla();
						}
		
		
	}
	
	void OnCollisionEnter2D(Collision2D coll) {
		if(coll.gameObject.tag == "yer")
		{
												yerdemi = true;
		}
		
		if(coll.gameObject.tag == "bitti")
												{
												nt = GameObject.Find("islem").GetComponent<NetworkView>();
												nt.RPC("bitti",RPCMode.All,gameObject.name);
												}
		
		if(coll.gameObject.tag == "kutu" && !yavasladimi)
		{
				yerdemi = true;
				
				yavasladimi = true;
						eksilen = speedz/2;
						speedz -= eksilen;
						StartCoroutine("hzln");
		}
		
		if(coll.gameObject.tag == "atla")
						{
						zipla();
						}
                    
    }
    
	/// <summary>
	/// Every 0.4 s this adds 0.03 and then starts itself again, so speed rises about 0.075 per
	/// second for as long as the object lives.
	/// </summary>
	IEnumerator art(){
	yield return new WaitForSeconds(0.4f);
	speedz+=0.03f;
    StartCoroutine("art");
	
	}
	
	public void hizlan(){
	speedz+= 0.02f;	
	}
	
	public void zipla(){
	if(yerdemi){
	// Clearing yerdemi after the impulse stops Update from zeroing the upward velocity on the next
	// frame.
	rigidbody2D.AddForce(new Vector2(0,4),ForceMode2D.Impulse);
	yerdemi = false;
	}
	}
	
	IEnumerator yavasla(){
	yield return new WaitForSeconds(3);
	particle.active = false;
	speedz-=5;
	}
	
	/// <summary>
	/// This adds back only eksilen, so speed gained from art during the 2 s is kept.
	/// </summary>
	IEnumerator hzln(){
	yield return new WaitForSeconds(2);
	speedz+=eksilen;
	yavasladimi = false;
	}
	
}
