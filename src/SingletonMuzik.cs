using System;
using UnityEngine;

[Serializable]
public partial class SingletonMuzik : MonoBehaviour
{
    public static SingletonMuzik obje;
    public virtual void Awake()
    {
        // The UnityEngine.Object cast makes a destroyed instance compare equal to null, so it gets
        // replaced.
        if ((UnityEngine.Object) obje == (UnityEngine.Object) null)
        {
            obje = this;
            DontDestroyOnLoad((UnityEngine.Object) this);
        }
        else if ((UnityEngine.Object) this != (UnityEngine.Object) obje) Destroy((UnityEngine.Object) gameObject);
    }
    public virtual void Main()
    {
    }
}
