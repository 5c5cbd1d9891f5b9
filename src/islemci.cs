/*
 * Spawns the players when the scene starts, based on the network role.
 */
using UnityEngine;

public class islemci : MonoBehaviour 
{
	public GameObject Player;
	public GameObject player2;
	
	public Transform sp;
	public Transform sp1;
	// Use this for initialization
	void Start () 
	{
		if(Network.isServer)
		{
		// Network.Instantiate makes this runner exist for all peers, but Hareket is enabled only
		// on the copy made here.
		GameObject p = Network.Instantiate(Player,sp.position,Quaternion.identity,0) as GameObject;
		p.GetComponent<Hareket>().enabled = true;
		
		if(PlayerPrefs.GetInt("botvarmi") == 1)
		{
		// This uses plain Instantiate, so the bot exists only in the server's scene. Resetting
		// "botvarmi" means the bot is added for this match only.
		GameObject bot = Instantiate(player2,sp1.position,Quaternion.identity) as GameObject;
		bot.GetComponent<Bot>().enabled = true;
		PlayerPrefs.SetInt("botvarmi",0);
		}
		}
		
		
		else if (Network.isClient)
			{
			// A client spawns player2 at sp1, the same point where the server would put the bot.
			GameObject p = Network.Instantiate(player2,sp1.position,Quaternion.identity,0) as GameObject;
			p.GetComponent<Hareket>().enabled = true;
			}
		
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
