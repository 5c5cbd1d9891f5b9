using UnityEngine;

public class dilsecim : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void dil(int d)
	{
	// Saved before loading scene "1", whose Start reads it.
	PlayerPrefs.SetInt("dil",d);
	Application.LoadLevel("1");
	}
}
