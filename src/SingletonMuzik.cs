using System;
using UnityEngine;

[Serializable]
public partial class SingletonMuzik : MonoBehaviour
{
    public static SingletonMuzik obje;
    public virtual void Awake()
    {
        // Unity's == makes a destroyed instance compare equal to null, so it gets replaced.
        if (obje == null)
        {
            obje = this;
            DontDestroyOnLoad(this);
        }
        else if (this != obje) Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
