/*
 * Fills the main menu texts in Turkish when PlayerPrefs "dil" is 1, or in English when it is 2.
 * This is the value that dilsecim.dil stores. For any other value, Start leaves the texts as they
 * are. Start also resets "durum" to 1. toggledegis then sets "durum" to 1 with create-room wording
 * or 2 with join-room wording.
 */
using UnityEngine;
using UnityEngine.UI;
public class dilislemci : MonoBehaviour 
{
public Text oyun;
public Text oyunark;
public Text digeroyunlar;
public Text iletisim;
public Text mail;
public Text oky;
public Text okb;
public Text okt;
public Text hatatext;
 public Text hatatext2;
 public Text skillt;
	public Text gbt1;
	public Text gbt2;
	// Use this for initialization
	void Start () 
	{
	PlayerPrefs.SetInt("durum",1);
	if(PlayerPrefs.GetInt("dil")==1)
			{
			oyun.text = "Oyna";
			oyunark.text = "Arkadaşınla oyna";
			// Font sizes change per language so the texts of different lengths fit their fields.
			oyunark.fontSize = 23;
			digeroyunlar.text = "Diğer Oyunlar";
			iletisim.text = "İletişim";
			mail.text = "İstek ve önerileriniz için lütfen ; contact@studio.example adresine mail atınız.";
				mail.fontSize = 20;
			oky.text = "Oda adı:";
			okb.text = "Tamam";
			okt.text = "Oda Kur";
			hatatext.text = "Oda dolu ya da bulunamadı...";
			hatatext2.text = "Lütfen bekleyin...";
				skillt.text = "1 Kullanım için 100 adet gereklidir";
				gbt1.text = "Geri";
				gbt2.text = "Geri";
			}
			
			if(PlayerPrefs.GetInt("dil")==2)
			{
			oyun.text = "Play";
			oyunark.text = "Play with friend";
			oyunark.fontSize = 25;
			digeroyunlar.text = "Other Games";
			iletisim.text = "Contact";
			mail.text = "For requests and suggestions, please ; contact@studio.example send an email to the address.";
				mail.fontSize = 17;
			oky.text = "Room name:";
			okb.text = "Okey";
			okt.text = "Create Room";
			hatatext.text = "Room is full or not found...";
			hatatext2.text = "Please wait...";
				skillt.text = "100 pcs is required for one use";
				gbt1.text = "Back";
				gbt2.text = "Back";
			}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void toggledegis(GameObject toggle)
	{
	
	// When on, the toggle means create room: okt shows the create text and "durum" becomes 1.
	if(toggle.GetComponent<Toggle>().isOn)
	{
	
	if(PlayerPrefs.GetInt("dil")==1){
	okt.text = "Oda Kur";
	PlayerPrefs.SetInt("durum",1);
	}
	
	if(PlayerPrefs.GetInt("dil")==2){
	okt.text = "Create Room";
	PlayerPrefs.SetInt("durum",1);
	}
		}
		
		// When off, the toggle means join room: okt shows the join text and "durum" becomes 2. If
		// "dil" is neither 1 nor 2, neither text nor "durum" changes.
		if(!toggle.GetComponent<Toggle>().isOn)
	{
	if(PlayerPrefs.GetInt("dil")==1){
	okt.text = "Odaya Gir";
	PlayerPrefs.SetInt("durum",2);
	}
	
	if(PlayerPrefs.GetInt("dil")==2){
	okt.text = "Join Room";
	PlayerPrefs.SetInt("durum",2);
	}
	}
	}
}
