using UnityEngine;

public class oyunislemci : MonoBehaviour 
{
	public bool bittiz;
	public string kazanan;
	
	// Sent by every runner that reaches the finish, with its own name. Only the first one wins.
	[RPC]
	void bitti(string ad)
	{
	if(!bittiz)
	{
	kazanan = ad;
	bittiz = true;
	}
	}
}
