using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is static: one class, so the tests run one at a time, each from a fresh scene.
public class OyunTestleri
{
    public OyunTestleri() => Sahne.Temizle();

    static GameObject Nesne(string ad, string tag = null) => new GameObject(ad) { tag = tag };
    static T Ekle<T>(string ad) where T : Component, new() => Nesne(ad).AddComponent<T>();
    static void Kare(int kac = 1) { for (int i = 0; i < kac; i++) Sahne.Kare(0.1f); }
    static void Carp(GameObject g, string tag) => g.SendMessage("OnTriggerEnter2D", Nesne(tag, tag).AddComponent<Collider2D>());
    static void Vur(GameObject g, string tag) => g.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Nesne(tag, tag) });
    static Text Yazi() { var t = Ekle<Text>("yazi"); t.text = "t"; return t; }
    static StringWriter Cikti() { var w = new StringWriter(); Console.SetOut(w); return w; }

    /// <summary>
    /// Every public Text field starts as "t", so any field the script leaves alone still reads "t".
    /// </summary>
    static dilislemci Menu()
    {
        var m = Ekle<dilislemci>("menu");
        foreach (var f in typeof(dilislemci).GetFields()) if (f.FieldType == typeof(Text)) f.SetValue(m, Yazi());
        return m;
    }
    // The match scene: islem with its NetworkView and match state, the camera with its menus and texts.
    static kamera Mac()
    {
        var islem = Nesne("islem");
        islem.AddComponent<NetworkView>();
        islem.AddComponent<oyunislemci>();
        var k = Ekle<kamera>("Main Camera");
        k.gameObject.AddComponent<Camera>();
        k.gameObject.AddComponent<SmoothCamera2D>();
        (k.s, k.szs) = (Yazi(), Yazi());
        k.oyunicimenu = Nesne("oyunicimenu");
        k.bittimenu = Nesne("bittimenu");
        k.bittimenu.active = false;
        return k;
    }
    static Hareket Kosucu(bool ilk = true)
    {
        var h = Ekle<Hareket>("Player(Clone)");
        h.gameObject.AddComponent<Rigidbody2D>();
        (h.ilkkarakter, h.speedz) = (ilk, 4);
        h.benmiyim = Nesne("benmiyim");
        h.particle = Nesne("particle");
        h.benmiyim.active = h.particle.active = false;
        return h;
    }
    static oyunislemci Islem() => GameObject.Find("islem").GetComponent<oyunislemci>();

    [Fact]
    public void Dil_secimi_kaydedilir_ve_menu_yuklenir()
    {
        Sahne.sahneler["1"] = () => Nesne("menu");
        var d = Ekle<dilsecim>("diller");
        Kare();
        d.dil(2);
        Assert.Equal(2, PlayerPrefs.GetInt("dil"));
        Assert.NotNull(GameObject.Find("menu"));
        // The language object is gone because LoadLevel destroys every object not kept with
        // DontDestroyOnLoad.
        Assert.Null(GameObject.Find("diller"));
    }

    [Theory]
    [InlineData(1, "Oyna", 23, 20)]
    [InlineData(2, "Play", 25, 17)]
    [InlineData(0, "t", 0, 0)]
    public void Menu_yazilari_dile_gore(int dil, string oyna, int arkadasBoyu, int mailBoyu)
    {
        // Language 0 matches neither language, so the texts keep "t" and the font sizes stay 0; in
        // every case Start resets durum from 2 to 1.
        PlayerPrefs.SetInt("dil", dil);
        PlayerPrefs.SetInt("durum", 2);
        var m = Menu();
        Kare();
        Assert.Equal(oyna, m.oyun.text);
        Assert.Equal(arkadasBoyu, m.oyunark.fontSize);
        Assert.Equal(mailBoyu, m.mail.fontSize);
        Assert.Equal(1, PlayerPrefs.GetInt("durum"));
    }

    [Theory]
    [InlineData(1, true, "Oda Kur", 1)]
    [InlineData(1, false, "Odaya Gir", 2)]
    [InlineData(2, true, "Create Room", 1)]
    [InlineData(2, false, "Join Room", 2)]
    public void Oda_secimi_toggle_ile(int dil, bool acik, string yazi, int durum)
    {
        PlayerPrefs.SetInt("dil", dil);
        // durum starts at the other value, so the assert proves toggledegis wrote it: on gives 1,
        // off gives 2.
        PlayerPrefs.SetInt("durum", 3 - durum);
        var m = Menu();
        var t = Ekle<Toggle>("toggle");
        t.isOn = acik;
        m.toggledegis(t.gameObject);
        Assert.Equal(yazi, m.okt.text);
        Assert.Equal(durum, PlayerPrefs.GetInt("durum"));
    }

    [Fact]
    public void Muzik_sahneler_arasi_tek_kalir()
    {
        Sahne.sahneler["1"] = () => Ekle<SingletonMuzik>("ikinci");
        var ilk = Ekle<SingletonMuzik>("ilk");
        Kare();
        Application.LoadLevel("1");
        Kare();
        Assert.Same(ilk, SingletonMuzik.obje);
        // The music object built by the loaded scene is removed, and the first one, kept across
        // the load, stays in SingletonMuzik.obje.
        Assert.Equal(new[] { "ilk" }, Sahne.nesneler.Where(g => g.GetComponent<SingletonMuzik>() != null).Select(g => g.name));
    }

    [Fact]
    public void Menu_yuruyeni_don_ile_yon_degistirir()
    {
        var g = Nesne("yuruyen");
        g.AddComponent<Rigidbody2D>();
        g.AddComponent<anamenuhareket>();
        Kare(10);
        // 10 frames move the walker 1 unit. A "dön" trigger turns it back and mirrors its scale,
        // and a collision with "dön" turns it again.
        Assert.Equal(1, g.transform.position.x, 3);
        Assert.Equal(0.6121985f, g.transform.localScale.x);
        Carp(g, "dön");
        Kare(10);
        Assert.Equal(0, g.transform.position.x, 3);
        Assert.Equal(-0.6121985f, g.transform.localScale.x);
        Vur(g, "dön");
        Kare(10);
        Assert.Equal(1, g.transform.position.x, 3);
    }

    [Fact]
    public void Reklam_her_ikinci_baslangicta_gosterilir_ve_yenisi_yuklenir()
    {
        var cikti = Cikti();
        int Gosterilen() => cikti.ToString().Split("Interstitial shown").Length - 1;
        Ekle<ReklamInterstitial>("reklam");
        Kare();
        Assert.Equal(1, PlayerPrefs.GetFloat("say"));
        Assert.Equal(0, Gosterilen());
        Ekle<ReklamInterstitial>("reklam 2");
        Kare(2);
        Assert.Equal(1, Gosterilen());
        Assert.Equal(0, PlayerPrefs.GetFloat("say"));
        PlayerPrefs.SetFloat("say", 2);
        Kare();
        Assert.Equal(2, Gosterilen());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Mac_kurulumu_sunucu_ve_istemci(bool sunucu)
    {
        GameObject Prefab(string ad)
        {
            var p = Nesne(ad);
            p.active = false;
            p.AddComponent<Hareket>().enabled = false;
            p.AddComponent<Bot>().enabled = false;
            return p;
        }
        PlayerPrefs.SetInt("botvarmi", 1);
        (Network.isServer, Network.isClient) = (sunucu, !sunucu);
        var ic = Ekle<islemci>("islem");
        (ic.Player, ic.player2) = (Prefab("Player"), Prefab("player2"));
        (ic.sp, ic.sp1) = (Nesne("sp").transform, Nesne("sp1").transform);
        ic.sp.position = new Vector3(1, -3, 0);
        ic.sp1.position = new Vector3(2, 2, 0);
        Kare();
        var p = GameObject.Find("Player(Clone)");
        var p2 = GameObject.Find("player2(Clone)");
        // player2 always spawns at sp1, x 2. On the server a Bot drives it, the first character
        // spawns at sp, x 1, under Hareket, and botvarmi resets to 0. On the client no first
        // character spawns and Hareket drives player2.
        Assert.Equal(2, p2.transform.position.x);
        Assert.Equal(!sunucu, p2.GetComponent<Hareket>().enabled);
        Assert.Equal(sunucu, p2.GetComponent<Bot>().enabled);
        Assert.Equal(sunucu ? 0 : 1, PlayerPrefs.GetInt("botvarmi"));
        if (!sunucu) { Assert.Null(p); return; }
        Assert.Equal(1, p.transform.position.x);
        Assert.True(p.GetComponent<Hareket>().enabled);
    }

    [Theory]
    [InlineData(true, -3.4f)]
    [InlineData(false, 2)]
    public void Oyuncu_seridini_alir_kosar_ve_bitisi_bildirir(bool ilk, float y)
    {
        var k = Mac();
        var h = Kosucu(ilk);
        Kare();
        // The first frame puts the runner in its lane, y -3.4 or 2, makes it the camera's runner
        // and follow target, and shows its marker.
        Assert.Equal(y, h.transform.position.y);
        Assert.Same(h.gameObject, k.ben);
        Assert.Same(h.transform, k.GetComponent<SmoothCamera2D>().target);
        Assert.True(h.benmiyim.active);
        Carp(h.gameObject, "yer");
        Kare(10);
        // Once a "yer" trigger grounds the runner, 10 frames at speed 4 carry it 4 units.
        Assert.Equal(4, h.transform.position.x, 3);
        Carp(h.gameObject, "bitti");
        // The winner is set at once, but the menus swap only on the next frame.
        Assert.Equal("Player(Clone)", Islem().kazanan);
        Assert.True(k.oyunicimenu.active);
        Kare();
        Assert.False(k.oyunicimenu.active);
        Assert.True(k.bittimenu.active);
    }

    [Fact]
    public void Oyuncu_yalnizca_yerdeyken_ziplar()
    {
        Mac();
        var h = Kosucu();
        var govde = h.GetComponent<Rigidbody2D>();
        Kare();
        // A jump before any "yer" does nothing. After landing, two presses in one frame give a
        // vertical speed of 4, not 8, and the horizontal velocity equals the speed of 4.
        h.zipla();
        Assert.Equal(0, govde.velocity.y);
        Carp(h.gameObject, "yer");
        Kare();
        h.zipla();
        h.zipla();
        Kare();
        Assert.Equal(4, govde.velocity.y);
        Assert.Equal(4, govde.velocity.x);
    }

    [Fact]
    public void Kutu_hizi_iki_saniye_yariya_indirir_ve_ust_uste_binmez()
    {
        Mac();
        var h = Kosucu();
        Kare();
        Carp(h.gameObject, "kutu");
        Vur(h.gameObject, "kutu");
        // A trigger and a collision with boxes halve the speed only once, from 4 to 2 and not 1.
        // After 19 frames it is still 2; the 20th frame restores 4, 2 s after the hit.
        Assert.Equal(2, h.speedz);
        Kare(19);
        Assert.Equal(2, h.speedz);
        Kare();
        Assert.Equal(4, h.speedz);
    }

    [Fact]
    public void Bot_seridini_alir_hizlanir_kutuda_yavaslar_atlada_ziplar()
    {
        Mac();
        var b = Ekle<Bot>("player2(Clone)");
        var govde = b.gameObject.AddComponent<Rigidbody2D>();
        b.speedz = 4;
        Kare(9);
        // After nine frames the bot is in lane y 2 and its speed has grown to 4.06. An "atla"
        // trigger does not jump, a box halves 4.06 to 2.03, and a collision with "atla" gives a
        // vertical speed of 4.
        Assert.Equal(2, b.transform.position.y);
        Assert.Equal(4.06f, b.speedz, 4);
        Carp(b.gameObject, "atla");
        Assert.Equal(0, govde.velocity.y);
        Carp(b.gameObject, "kutu");
        Assert.Equal(2.03f, b.speedz, 4);
        Vur(b.gameObject, "atla");
        Assert.Equal(4, govde.velocity.y);
        Carp(b.gameObject, "bitti");
        Assert.Equal("player2(Clone)", Islem().kazanan);
    }

    [Fact]
    public void Ilk_bitiren_kazanir()
    {
        var islem = Nesne("islem");
        var ag = islem.AddComponent<NetworkView>();
        var o = islem.AddComponent<oyunislemci>();
        Assert.False(o.bittiz);
        // The second report finds the match over and leaves "bot" as the winner.
        ag.RPC("bitti", RPCMode.All, "bot");
        ag.RPC("bitti", RPCMode.All, "oyuncu");
        Assert.True(o.bittiz);
        Assert.Equal("bot", o.kazanan);
    }

    [Fact]
    public void Oyun_ici_dugmeler_oyuncunun_kosucusuna_etki_eder()
    {
        var k = Mac();
        var h = Kosucu();
        Kare();
        Carp(h.gameObject, "yer");
        PlayerPrefs.SetInt("skill", 300);
        // At skill 300, Run adds 0.015 to the speed. The skill button adds 5, costs 200 skill and
        // shows the particle; 30 frames later the 5 is taken back and the particle hidden.
        k.hizarttir();
        Assert.Equal(4.015f, h.speedz, 4);
        k.hizarttir2();
        Assert.Equal(9.015f, h.speedz, 4);
        Assert.Equal(100, PlayerPrefs.GetInt("skill"));
        Assert.True(h.particle.active);
        Kare(30);
        Assert.Equal(4.015f, h.speedz, 4);
        Assert.False(h.particle.active);
        k.zipla();
        Assert.Equal(4, h.GetComponent<Rigidbody2D>().velocity.y);
    }

    [Theory]
    [InlineData(1, true, "Kazandın!", "Yükleniyor...")]
    [InlineData(1, false, "Kaybettin!", "Yükleniyor...")]
    [InlineData(2, true, "You Win!", "Loading...")]
    [InlineData(2, false, "You Lose!", "Loading...")]
    public void Sonuc_ekrani_kazanani_dilde_gosterir(int dil, bool kazandi, string sonuc, string yukleniyor)
    {
        var k = Mac();
        var h = Kosucu();
        Kare();
        PlayerPrefs.SetInt("dil", dil);
        PlayerPrefs.SetInt("skill", 5);
        if (kazandi) Carp(h.gameObject, "bitti");
        else GameObject.Find("islem").GetComponent<NetworkView>().RPC("bitti", RPCMode.All, "player2(Clone)");
        k.kontrol();
        Assert.Equal(sonuc, k.s.text);
        Assert.Equal(yukleniyor, k.szs.text);
        Assert.Equal(7, PlayerPrefs.GetInt("skill"));
    }

    static kosu Dugme(bool ikinci, bool zipla)
    {
        var k = Ekle<kosu>("dugme");
        k.gameObject.AddComponent<Image>().sprite = new Sprite();
        k.gameObject.AddComponent<Button>();
        (k.ss, k.ikincimi, k.ziplami, k.zs, k.zt) = (new Sprite(), ikinci, zipla, Yazi(), Yazi());
        k.skillinki = Ekle<Image>("simge").gameObject;
        return k;
    }

    [Fact]
    public void Dugme_yarim_saniyede_bir_resim_degistirir()
    {
        PlayerPrefs.SetInt("dil", 2);
        var k = Dugme(false, false);
        var resim = k.GetComponent<Image>();
        var ilk = resim.sprite;
        // The first frame sets the English Run text. The sprite swaps on the fifth frame after
        // that and swaps back five frames later.
        Kare();
        Assert.Equal("Run", k.zs.text);
        Kare(4);
        Assert.Same(ilk, resim.sprite);
        Kare();
        Assert.Same(k.ss, resim.sprite);
        Kare(5);
        Assert.Same(ilk, resim.sprite);
    }

    [Theory]
    [InlineData(false, 1, "Koş", "t")]
    [InlineData(true, 1, "t", "Zıpla")]
    [InlineData(true, 2, "t", "Jump")]
    [InlineData(false, 0, "t", "t")]
    public void Dugme_yazilari_dile_gore(bool zipla, int dil, string kos, string ziplaYazi)
    {
        // A jump button writes into zt and a run button into zs; language 0 writes neither, so
        // both keep "t".
        PlayerPrefs.SetInt("dil", dil);
        var k = Dugme(false, zipla);
        Kare();
        Assert.Equal(kos, k.zs.text);
        Assert.Equal(ziplaYazi, k.zt.text);
    }

    [Theory]
    [InlineData(150, false, 0.5f)]
    [InlineData(250, true, 1)]
    public void Yetenek_dugmesi_200_altinda_kapali_ve_yari_saydam(int yetenek, bool acik, float saydamlik)
    {
        // Below 200 skill the button is not interactable and its icon's alpha is 0.5, and the
        // skill button's zs keeps "t" at either value.
        PlayerPrefs.SetInt("skill", yetenek);
        var k = Dugme(true, false);
        Kare(2);
        Assert.Equal(acik, k.GetComponent<Button>().interactable);
        Assert.Equal(saydamlik, k.skillinki.GetComponent<Image>().color.a);
        Assert.Equal("t", k.zs.text);
    }

    [Fact]
    public void Kamera_hedefin_x_ine_yumusakca_gider_yuksekligini_korur()
    {
        var kam = Nesne("Main Camera");
        kam.transform.position = new Vector3(0, 1, -10);
        kam.AddComponent<Camera>();
        var hedef = Nesne("hedef");
        hedef.transform.position = new Vector3(10, -3, 0);
        kam.AddComponent<SmoothCamera2D>().target = hedef.transform;
        Kare();
        // The camera moves only partway on the first frame and has settled on x 10 after 30 more,
        // while its y of 1 and z of -10 never follow the target.
        Assert.InRange(kam.transform.position.x, 1, 9);
        Kare(30);
        Assert.Equal(10, kam.transform.position.x, 2);
        Assert.Equal(1, kam.transform.position.y, 4);
        Assert.Equal(-10, kam.transform.position.z, 4);
    }

    [Fact]
    public void Ag_kopyasi_sahibin_konumuna_yuzde_on_yaklasir()
    {
        var sahip = Nesne("sahip");
        sahip.AddComponent<NetworkView>();
        sahip.AddComponent<NetworkKarakter>();
        sahip.transform.position = new Vector3(10, 20, 0);
        sahip.transform.rotation = new Quaternion(0, 0, 1, 0);
        var kopya = Nesne("kopya");
        kopya.AddComponent<NetworkView>().isMine = false;
        kopya.AddComponent<NetworkKarakter>();
        // The owner's state goes through the stream to the copy. One frame later the copy is a
        // tenth of the way there, at 1 and 2, with its rotation turned partway.
        Kare();
        var akis = new BitStream();
        sahip.SendMessage("OnSerializeNetworkView", akis, new NetworkMessageInfo());
        akis.isWriting = false;
        kopya.SendMessage("OnSerializeNetworkView", akis, new NetworkMessageInfo());
        Kare();
        Assert.Equal(1, kopya.transform.position.x, 4);
        Assert.Equal(2, kopya.transform.position.y, 4);
        Assert.InRange(kopya.transform.rotation.z, 0.05f, 0.2f);
        Assert.Equal(10, sahip.transform.position.x);
    }

    [Fact]
    public void Kontrol_girdigi_ve_carptigi_seyin_etiketini_yazar()
    {
        var cikti = Cikti();
        var g = Ekle<kontrol>("k").gameObject;
        Carp(g, "kutu");
        Vur(g, "yer");
        Assert.Equal(new[] { "kutu", "yer" }, cikti.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
    }
}
