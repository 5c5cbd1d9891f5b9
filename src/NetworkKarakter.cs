using UnityEngine;

public class NetworkKarakter : MonoBehaviour {
	
	NetworkView nView;
	
	Vector3 gercekKonum = Vector3.zero;
	
	Quaternion gercekRotasyon = Quaternion.identity;
	
	// Use this for initialization
	void Start () {
		
		nView = GetComponent<NetworkView>();		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The owner's transform is left to its own scripts.
		if( nView.isMine )
		{
			//ben bu oyun nesnesinin sahibiyim! Haraket et!
		}
		else
		{
			// Non-owned copies close 10% of the gap to the last received state each frame.
			transform.position = Vector3.Lerp(transform.position, gercekKonum, 0.1f);
			transform.rotation = Quaternion.Lerp(transform.rotation, gercekRotasyon, 0.1f);
		}
	}
	
	void OnSerializeNetworkView( BitStream stream, NetworkMessageInfo info )
	{
		//ben yaziyorsam(write).
		if( stream.isWriting ) 
		{
			Vector3 aktifKonum = transform.position;
			
			// Position is written before rotation. The read branch must keep that same order.
			stream.Serialize(ref aktifKonum);
			
			Quaternion aktifRotasyon = transform.rotation;
			
			stream.Serialize(ref aktifRotasyon);
		}
		else
		{
			// ben okuyorsam read
			Vector3 okunan = Vector3.zero;
			
			stream.Serialize(ref okunan);
			
			Quaternion okunanQuaternion = Quaternion.identity;
			
			stream.Serialize(ref okunanQuaternion);
			
			// Received values are only stored here; Update eases toward them.
			gercekKonum = okunan;
			gercekRotasyon = okunanQuaternion;
		}
	}
	
	
}
