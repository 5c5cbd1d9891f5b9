/*
 * Connects the in-game buttons to the player's Hareket through ben, which Hareket.Start sets.
 * kontrol adds 2 to the stored "skill". It then compares oyunislemci.kazanan with ben's object
 * name and writes a win or lose text in the language set by "dil".
 */
using UnityEngine;
using UnityEngine.UI;
public class kamera : MonoBehaviour 
{
public GameObject ben;
public GameObject oyunicimenu;
public GameObject bittimenu;
	
	public GameObject oyunis;
			
public Text s;

public Text szs;

public string zs;

public string ss;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void hizarttir(){
	ben.GetComponent<Hareket>().hizlan();
	}
	
	public void hizarttir2(){
	ben.GetComponent<Hareket>().hizlan2();
	}
	
	public void zipla(){
	ben.GetComponent<Hareket>().zipla();
	}
	
	
		public void kontrol(){
				
		Debug.Log("kontrol çalıştı");
			int skill = PlayerPrefs.GetInt("skill");
			skill+= 2;
				PlayerPrefs.SetInt("skill",skill);
			
			// kazanan is compared with the object's name, which is the same name Hareket and Bot
			// send in the "bitti" RPC.
			ss = GameObject.Find("islem").GetComponent<oyunislemci>().kazanan;
			zs = ben.gameObject.name;
			
			if(zs == ss)
			{
			// If "dil" is neither 1 nor 2, s and szs keep their current text.
			if(PlayerPrefs.GetInt("dil")==1)
			{
			s.text = "Kazandın!";
			szs.text = "Yükleniyor...";
			}
			
			if(PlayerPrefs.GetInt("dil")==2)
			{
			s.text = "You Win!";
			szs.text = "Loading...";
			}
			}
			
			else
			{
			if(PlayerPrefs.GetInt("dil")==1)
			{
			s.text = "Kaybettin!";
			szs.text = "Yükleniyor...";
			}
			
			if(PlayerPrefs.GetInt("dil")==2)
			{
			s.text = "You Lose!";
			szs.text = "Loading...";
			}
			}
	}
}
