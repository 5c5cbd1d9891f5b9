/*
 * Drives the player's own runner. Start marks it with benmiyim, caches the "islem" NetworkView and
 * registers the object as kamera.ben and as the SmoothCamera2D target. The "Main Camera" and
 * "islem" objects must exist at that point, or Find returns null. After that, kamera's buttons
 * call hizlan, hizlan2 and zipla. Update swaps in the end menu once oyunislemci.bittiz is set.
 * Ground, "bitti" and "kutu" contacts behave as in Bot, with no "atla" rule and no automatic
 * speed-up.
 */
using UnityEngine;
using System.Collections;

public class Hareket : MonoBehaviour 
{
	public GameObject particle;
	public GameObject benmiyim;
	private GameObject kamera;
	private GameObject bittimenu;
	private GameObject oyunicimenu;
		
	public float speedz;
		
	private float eksilen;
		
	public bool yerdemi;
	public bool ilkkarakter;
	
	bool yavasladimi;
		
	Rigidbody2D s;
		
	public NetworkView nt;
		
		Vector3 konum;
	// Use this for initialization
	void Start () 
	{
			benmiyim.active = true;
				nt = GameObject.Find("islem").GetComponent<NetworkView>();
				kamera = GameObject.Find("Main Camera");
				kamera.GetComponent<kamera>().ben = gameObject;
				kamera.GetComponent<SmoothCamera2D>().target = gameObject.transform;
				if(ilkkarakter)
				{
				
				// The first character starts at y -3.4 and any other at y 2.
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
	}
	
	// Update is called once per frame
	void Update () 
	{	
		// This is looked up every frame. Once bittiz is true, each frame hides the in-game menu
		// and shows the end menu, both read from kamera.
		if(GameObject.Find("islem").GetComponent<oyunislemci>().bittiz)
			{
				oyunicimenu = kamera.GetComponent<kamera>().oyunicimenu;
				bittimenu = kamera.GetComponent<kamera>().bittimenu;
				
				oyunicimenu.active = false;
				bittimenu.active = true;
			}
			
			if(yerdemi){
			
			// While grounded, vertical velocity is forced to zero, and zipla clears yerdemi so the
			// jump impulse can act.
			rigidbody2D.velocity = new Vector2(speedz,0);
			}
			
				
	}
	
		
	void OnTriggerEnter2D(Collider2D other){
				if(other.tag == "yer"){
						
						yerdemi = true;
				}
				
				if(other.tag == "bitti")
				{
				nt = GameObject.Find("islem").GetComponent<NetworkView>();
				nt.RPC("bitti",RPCMode.All,gameObject.name);
				}
				
				
				if(other.tag == "kutu" && !yavasladimi){
				yerdemi = true;
				
				yavasladimi = true;
						// This halves the speed until hzln restores eksilen after 2 s. yavasladimi
						// stops overlapping slowdowns from changing eksilen.
						eksilen = speedz/2;
						speedz -= eksilen;
						StartCoroutine("hzln");
						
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
                   }
    
	
	public void hizlan(){
	// Each call adds a small fixed step to speed, which lasts until another change.
	speedz+= 0.015f;	
	}
	
	public void zipla(){
	if(yerdemi){
	rigidbody2D.AddForce(new Vector2(0,4),ForceMode2D.Impulse);
	yerdemi = false;
	}
	}
	
	public void hizlan2(){
	// This takes 200 from the "skill" value stored in PlayerPrefs, then gives +5 speed and the
	// particle effect for 3 s through yavasla.
	int skill = PlayerPrefs.GetInt("skill");
	skill-=200;
	PlayerPrefs.SetInt("skill",skill);
			speedz += 5;
		particle.active = true;
		StartCoroutine("yavasla");
	}
	IEnumerator yavasla(){
	yield return new WaitForSeconds(3);
	particle.active = false;
	// Each hizlan2 call starts its own coroutine, so two calls add 10 and later take off 5 each,
	// ending at net zero.
	speedz-=5;
	}
	
	IEnumerator hzln(){
	yield return new WaitForSeconds(2);
	speedz+=eksilen;
	yavasladimi = false;
	}
	
}
