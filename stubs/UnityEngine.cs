// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members that the game's
// scripts call, written from those calls, plus Sahne, the host's side that builds scenes and plays frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool yok;
        static bool Bos(Object o) => (object)o == null || o.yok;
        // A destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => Bos(a) ? Bos(b) : (object)a == b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Bos(o);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object o)
        {
            // Unity's Destroy takes effect after the current frame's updates; here the object
            // reads as null and leaves the scene at once.
            o.yok = true;
            if (o is GameObject g) { Sahne.nesneler.Remove(g); g.bilesenler.ForEach(c => c.yok = true); }
        }
        public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kalici = true;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var o = (GameObject)original;
            // Unity's clone of an inactive original is inactive too, but here every clone starts
            // active. Its scripts also get Awake at the next Sahne.Kare rather than during the
            // call.
            var g = new GameObject(o.name + "(Clone)") { tag = o.tag };
            g.transform.position = position;
            g.transform.rotation = rotation;
            g.transform.localScale = o.transform.localScale;
            foreach (var c in o.bilesenler.Where(c => !(c is Transform)))
            {
                var k = (Component)c.MemberwiseClone();
                k.gameObject = g;
                if (k is MonoBehaviour m) m.basladi = false;
                g.bilesenler.Add(k);
            }
            return g;
        }
    }

    public class GameObject : Object
    {
        public string tag;
        // An inactive object gets no Start or Update and Find skips it; a prefab is one.
        public bool active = true;
        internal bool kalici;
        internal List<Component> bilesenler = new List<Component>();
        public Transform transform;
        public GameObject gameObject => this;
        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); Sahne.nesneler.Add(this); }
        public T GetComponent<T>() => bilesenler.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; bilesenler.Add(c); return c; }
        public static GameObject Find(string name) => Sahne.nesneler.FirstOrDefault(g => g.active && g.name == name);
        /// <summary>
        /// Unity's SendMessage passes at most one argument and by default logs an error when no
        /// component has the method; here every argument is passed and a missing method is ignored.
        /// </summary>
        public void SendMessage(string methodName, params object[] args) { foreach (var c in bilesenler.ToArray()) Sahne.Cagir(c, methodName, args); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
        public Camera camera => GetComponent<Camera>();
    }
    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour
    {
        internal bool basladi;
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Sahne.Cagir(this, methodName));
        public void StartCoroutine(IEnumerator routine) => Sahne.Ilerlet(new Sahne.Is { sahip = this, it = routine });
    }
    public class Transform : Component
    {
        public Vector3 position, localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;
    }
    public enum ForceMode2D { Impulse }
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        // Mass 1: an impulse adds itself to the velocity.
        public void AddForce(Vector2 force, ForceMode2D mode) { velocity.x += force.x; velocity.y += force.y; }
    }
    public class Collider2D : Component { }
    public class Collision2D { public GameObject gameObject; }
    public class Sprite : Object { }
    // Orthographic, 10 units high, 16:9.
    public class Camera : Component
    {
        const float Boy = 10, En = Boy * 16 / 9;
        public Vector3 WorldToViewportPoint(Vector3 p) { var d = p - transform.position; return new Vector3(d.x / En + 0.5f, d.y / Boy + 0.5f, d.z); }
        public Vector3 ViewportToWorldPoint(Vector3 v) => transform.position + new Vector3((v.x - 0.5f) * En, (v.y - 0.5f) * Boy, v.z);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
        // A critically damped spring that settles on the target in about smoothTime seconds.
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            float w = 2 / smoothTime, e = MathF.Exp(-w * Time.deltaTime);
            var fark = current - target;
            var t = (currentVelocity + fark * w) * Time.deltaTime;
            currentVelocity = (currentVelocity - t * w) * e;
            return target + (fark + t) * e;
        }
    }
    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            var q = System.Numerics.Quaternion.Lerp(new(a.x, a.y, a.z, a.w), new(b.x, b.y, b.z, b.w), Math.Clamp(t, 0, 1));
            return new Quaternion(q.X, q.Y, q.Z, q.W);
        }
    }
    public struct Color { public float r, g, b, a; }

    // Kept in memory; an unset key reads 0.
    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> degerler = new Dictionary<string, object>();
        public static int GetInt(string key) => degerler.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => degerler[key] = value;
        public static float GetFloat(string key) => degerler.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static void SetFloat(string key, float value) => degerler[key] = value;
    }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    public static class Time { public static float deltaTime, time; }
    public class WaitForSeconds { internal float saniye; public WaitForSeconds(float seconds) { saniye = seconds; } }
    public static class Application
    {
        public static void LoadLevel(string name)
        {
            foreach (var g in Sahne.nesneler.ToArray()) if (!g.kalici) Object.Destroy(g);
            Sahne.sahneler[name]();
        }
    }

    // Legacy networking, for one peer.
    public static class Network
    {
        public static bool isServer, isClient;
        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group) => Object.Instantiate(prefab, position, rotation);
    }
    public class NetworkView : Behaviour
    {
        public bool isMine = true;
        /// <summary>
        /// Unity runs only methods marked [RPC] and sends them over the network; here any method of
        /// that name on the object runs at once, locally.
        /// </summary>
        public void RPC(string name, RPCMode mode, params object[] args) => gameObject.SendMessage(name, args);
    }
    public enum RPCMode { All }
    public class RPCAttribute : Attribute { }
    public struct NetworkMessageInfo { }
    // A reading stream gives back, in order, what a writing one took.
    public class BitStream
    {
        public bool isWriting = true;
        readonly Queue<object> sira = new Queue<object>();
        public void Serialize(ref Vector3 value) => Tasi(ref value);
        public void Serialize(ref Quaternion value) => Tasi(ref value);
        void Tasi<T>(ref T v) { if (isWriting) sira.Enqueue(v); else v = (T)sira.Dequeue(); }
    }

    // The host's side: the loaded scene, the scenes LoadLevel builds, and one frame's play.
    public static class Sahne
    {
        public static List<GameObject> nesneler = new List<GameObject>();
        public static Dictionary<string, Action> sahneler = new Dictionary<string, Action>();
        internal class Is { public MonoBehaviour sahip; public IEnumerator it; public float zaman; public int kare; }
        static List<Is> isler = new List<Is>();
        static int kare;

        internal static object Cagir(object o, string ad, params object[] a) =>
            o.GetType().GetMethod(ad, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(o, a);

        // Runs a coroutine to its next yield and books when it resumes: after a WaitForSeconds, or next frame.
        internal static void Ilerlet(Is i)
        {
            if (!i.it.MoveNext()) return;
            i.zaman = Time.time + (i.it.Current is WaitForSeconds w ? w.saniye : 0);
            i.kare = kare + 1;
            isler.Add(i);
        }

        static bool Calisir(MonoBehaviour m) => !m.yok && m.enabled && m.gameObject.active;
        static List<MonoBehaviour> Davranislar() => nesneler.SelectMany(g => g.bilesenler.OfType<MonoBehaviour>()).Where(Calisir).ToList();

        public static void Kare(float dt)
        {
            Time.deltaTime = dt;
            Time.time += dt;
            kare++;
            // In Unity, Awake runs as soon as a script is added to an active object, even a
            // disabled script; here it waits for the next frame and skips disabled scripts.
            var yeni = Davranislar().Where(m => !m.basladi).ToList();
            foreach (var m in yeni) { m.basladi = true; Cagir(m, "Awake"); }
            foreach (var m in yeni) if (Calisir(m)) Cagir(m, "Start");
            foreach (var m in Davranislar()) if (m.basladi && Calisir(m)) Cagir(m, "Update");
            foreach (var i in isler.ToArray())
                if (i.kare <= kare && i.zaman <= Time.time + 1e-4f) { isler.Remove(i); if (!i.sahip.yok && i.sahip.gameObject.active) Ilerlet(i); }
            // Unlike Unity there is no gravity or collision: a body moves only by its velocity,
            // which changes through AddForce or the scripts.
            foreach (var g in nesneler.Where(g => g.active))
                if (g.GetComponent<Rigidbody2D>() is Rigidbody2D r) g.transform.position += new Vector3(r.velocity.x, r.velocity.y, 0) * dt;
        }

        // A fresh scene, PlayerPrefs and clock.
        public static void Temizle()
        {
            foreach (var g in nesneler.ToArray()) Object.Destroy(g);
            sahneler.Clear();
            isler.Clear();
            PlayerPrefs.degerler.Clear();
            Network.isServer = Network.isClient = false;
            Time.time = 0;
        }
    }
}
