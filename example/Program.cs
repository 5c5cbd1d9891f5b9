// Does Unity's part for the game and no more: builds each scene's objects in code as its scene file would,
// plays frames through the stand-in, sends the triggers that the physics would, and presses buttons by
// calling their handlers. Every result it prints is computed by the game's scripts.
// dotnet run --project example -- D    (D: the language button pressed, 1 Turkish, 2 English)
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Registers builders for scenes "0", "1" and "2", then runs them in order: the language scene, the
// menu with its room toggle and walking figure, a reload of the menu, and a served match against a
// bot. The match loop ends when oyunislemci reports a winner or after 999 frames. Frames advance
// only through Kare, which also keeps per-body state in the three dictionaries across calls.
int dil = args.Length > 0 ? int.Parse(args[0]) : 1;
// Per moving body: onceki is its x after the previous frame, son is the marker it last entered,
// and zemin is its y on the latest frame its vertical velocity was exactly zero.
var onceki = new Dictionary<GameObject, float>();
var son = new Dictionary<GameObject, GameObject>();
var zemin = new Dictionary<GameObject, float>();

GameObject Nesne(string ad, float x = 0, float y = 0, string tag = null)
{
    var g = new GameObject(ad) { tag = tag };
    g.transform.position = new Vector3(x, y, 0);
    return g;
}
// Kare treats every object holding a Collider2D as a marker, and only the marker's x matters.
void Isaret(string tag, float x) => Nesne(tag, x, 0, tag).AddComponent<Collider2D>();
Text Yazi(string ad) { var t = Nesne(ad).AddComponent<Text>(); t.text = ad; return t; }
// A Text for each public Text field, wired as in the editor.
void Yazilar(object m) { foreach (var f in m.GetType().GetFields()) if (f.FieldType == typeof(Text)) f.SetValue(m, Yazi(f.Name)); }
void Yaz(object m)
{
    foreach (var f in m.GetType().GetFields()) if (f.GetValue(m) is Text t) Console.WriteLine($"  {f.Name}: {t.text} ({t.fontSize})");
}
GameObject Kapali(GameObject g) { g.active = false; return g; }
// Builds an inactive runner template whose Hareket starts disabled; only the second runner also
// gets a Bot, likewise disabled, so whatever spawns a clone decides which script to enable.
GameObject Kosucu(string ad, bool ilk)
{
    var g = Kapali(Nesne(ad));
    g.AddComponent<Rigidbody2D>();
    g.AddComponent<NetworkView>();
    g.AddComponent<NetworkKarakter>();
    g.AddComponent<kontrol>();
    var h = g.AddComponent<Hareket>();
    h.enabled = false;
    h.ilkkarakter = ilk;
    h.speedz = 5;
    h.benmiyim = Kapali(Nesne(ad + " benmiyim"));
    h.particle = Kapali(Nesne(ad + " particle"));
    if (ilk) return g;
    var b = g.AddComponent<Bot>();
    b.enabled = false;
    b.speedz = 5;
    return g;
}
void Buton(string ad, bool ikinci, bool zipla)
{
    var g = Nesne(ad);
    g.AddComponent<Image>().sprite = new Sprite { name = ad + " 1" };
    g.AddComponent<Button>();
    var k = g.AddComponent<kosu>();
    k.ss = new Sprite { name = ad + " 2" };
    (k.ikincimi, k.ziplami) = (ikinci, zipla);
    k.zs = k.zt = Yazi(ad);
    k.skillinki = Nesne(ad + " icon");
    k.skillinki.AddComponent<Image>();
}

// One frame, then what the physics would send: a moving body that passes a marker's x enters it (once,
// until it enters another), and entering "yer" sets it down on the height it last ran at.
void Kare()
{
    Sahne.Kare(0.1f);
    var isaretler = Sahne.nesneler.Where(m => m.GetComponent<Collider2D>() != null).ToList();
    foreach (var g in Sahne.nesneler.Where(g => g.active && g.GetComponent<Rigidbody2D>() != null).ToList())
    {
        var p = g.transform.position;
        // A body seen for the first time has no previous x, so the swept span is just its current
        // x, and only a marker exactly there can be entered.
        float a = onceki.TryGetValue(g, out var o) ? o : p.x;
        onceki[g] = p.x;
        if (g.GetComponent<Rigidbody2D>().velocity.y == 0) zemin[g] = p.y;
        foreach (var m in isaretler)
        {
            float mx = m.transform.position.x;
            // A marker is entered when its x lies within the span swept this frame, say from 4.8
            // to 5.3 for a marker at 5; the same marker is not entered twice in a row.
            if (Math.Min(a, p.x) > mx || mx > Math.Max(a, p.x) || son.GetValueOrDefault(g) == m) continue;
            son[g] = m;
            // Needs an entry in zemin, which exists once the body has had a frame with zero
            // vertical velocity.
            if (m.tag == "yer") { p.y = zemin[g]; g.transform.position = p; }
            Console.WriteLine($"{g.name} enters \"{m.tag}\" at x={p.x:0.00}");
            g.SendMessage("OnTriggerEnter2D", m.GetComponent<Collider2D>());
        }
    }
}
int Muzik() => Sahne.nesneler.Count(g => g.GetComponent<SingletonMuzik>() != null);

Sahne.sahneler["0"] = () =>
{
    Nesne("Muzik").AddComponent<SingletonMuzik>();
    Nesne("Diller").AddComponent<dilsecim>();
};
Sahne.sahneler["1"] = () =>
{
    Nesne("Muzik").AddComponent<SingletonMuzik>();
    Yazilar(Nesne("Menu").AddComponent<dilislemci>());
    var yuruyen = Nesne("Yuruyen");
    yuruyen.AddComponent<Rigidbody2D>();
    yuruyen.AddComponent<anamenuhareket>();
    Isaret("dön", -2);
    Isaret("dön", 2);
    Nesne("Reklam").AddComponent<ReklamInterstitial>();
    Nesne("OdaToggle").AddComponent<Toggle>();
};
Sahne.sahneler["2"] = () =>
{
    var islem = Nesne("islem");
    islem.AddComponent<NetworkView>();
    var ic = islem.AddComponent<islemci>();
    islem.AddComponent<oyunislemci>();
    var kam = Nesne("Main Camera");
    kam.transform.position = new Vector3(0, 0, -10);
    kam.AddComponent<Camera>();
    var k = kam.AddComponent<kamera>();
    Yazilar(k);
    k.oyunicimenu = Nesne("oyunicimenu");
    k.bittimenu = Kapali(Nesne("bittimenu"));
    kam.AddComponent<SmoothCamera2D>();
    Buton("Run", false, false);
    Buton("Skill", true, false);
    Buton("Jump", false, true);
    ic.sp = Nesne("sp").transform;
    ic.sp1 = Nesne("sp1").transform;
    ic.Player = Kosucu("Player", true);
    ic.player2 = Kosucu("player2", false);
    // Eight "yer" markers at x 0, 5, … 35 set a runner back down every 5 units; the finish is at
    // 40.
    for (int x = 0; x < 40; x += 5) Isaret("yer", x);
    Isaret("kutu", 12);
    Isaret("atla", 22);
    Isaret("bitti", 40);
};

Application.LoadLevel("0");
Kare();
Console.WriteLine($"Scene 0: language button {dil} pressed");
// dil stores the choice under "dil" and loads scene "1"; the next Kare runs the menu's Awake and
// Start.
GameObject.Find("Diller").GetComponent<dilsecim>().dil(dil);
Kare();
Console.WriteLine($"Scene 1: music objects: {Muzik()}; menu texts:");
var menu = GameObject.Find("Menu").GetComponent<dilislemci>();
Yaz(menu);
var toggle = GameObject.Find("OdaToggle");
toggle.GetComponent<Toggle>().isOn = false;
// With the toggle off, the tests show durum becoming 2 and the join-room text.
menu.toggledegis(toggle);
Console.WriteLine($"Room toggle off: {menu.okt.text}, durum {PlayerPrefs.GetInt("durum")}");
var yuruyen = GameObject.Find("Yuruyen");
// 60 frames of 0.1 s are printed every tenth frame, so the walker's turns at the "dön" markers at
// x -2 and 2 show in the log.
for (int f = 1; f <= 60; f++)
{
    Kare();
    if (f % 10 == 0) Console.WriteLine($"Walker x={yuruyen.transform.position.x:0.0} velocity={yuruyen.GetComponent<Rigidbody2D>().velocity.x} scale={yuruyen.transform.localScale.x}");
}
Console.WriteLine("Scene 1 loaded again");
// Reloading destroys everything not kept by DontDestroyOnLoad and builds a second music object;
// the count shows whether only one survives.
Application.LoadLevel("1");
Kare();
Console.WriteLine($"Music objects: {Muzik()}");

Console.WriteLine("Match: server with a bot");
// Both flags must be set before LoadLevel, because the scene's scripts read them in their first
// frame.
PlayerPrefs.SetInt("botvarmi", 1);
Network.isServer = true;
Application.LoadLevel("2");
var kam = GameObject.Find("Main Camera");
var kamera = kam.GetComponent<kamera>();
var oyun = GameObject.Find("islem").GetComponent<oyunislemci>();
Kare();
foreach (var ad in new[] { "Run", "Skill", "Jump" })
    Console.WriteLine($"{ad} button: {GameObject.Find(ad).GetComponent<kosu>().zs.text}, interactable {GameObject.Find(ad).GetComponent<Button>().interactable}");
float Hiz(GameObject g) => g.GetComponent<Bot>() is { enabled: true } b ? b.speedz : g.GetComponent<Hareket>().speedz;
for (int f = 1; !oyun.bittiz && f < 1000; f++)
{
    Kare();
    // Every 10th frame, once a second, the clones are logged and Run is pressed; every 30th frame
    // Jump is pressed as well.
    if (f % 10 > 0) continue;
    foreach (var g in Sahne.nesneler.Where(g => g.active && g.name.EndsWith("(Clone)")))
        Console.WriteLine($"{f / 10}s {g.name}: x={g.transform.position.x:0.00} y={g.transform.position.y:0.00} speed={Hiz(g):0.000}");
    Console.WriteLine($"Camera x={kam.transform.position.x:0.00} y={kam.transform.position.y:0.00}; Run pressed");
    kamera.hizarttir();
    if (f % 30 > 0) continue;
    Console.WriteLine("Jump pressed");
    kamera.zipla();
}
// One more frame lets the camera script swap the in-game menu for the finish menu.
Kare();
Console.WriteLine($"Winner: {oyun.kazanan}; in-game menu shown: {kamera.oyunicimenu.active}, finish menu shown: {kamera.bittimenu.active}");
// kontrol fills the result and loading texts in the chosen language and adds 2 to "skill".
kamera.kontrol();
Console.WriteLine($"Result: {kamera.s.text} {kamera.szs.text} skill {PlayerPrefs.GetInt("skill")}");
