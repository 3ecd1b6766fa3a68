using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Music : MonoBehaviour
{
    [System.NonSerialized]
    public static bool A;

    public Music()
    {
    }

    static Music()
    {
    }

    public virtual void Start()
    {
        // The static flag survives scene loads: only the first instance plays, and later instances
        // stop their own audio and are destroyed.
        if ((Music.A == false))
        {
            this.audio.Play();
            Music.A = true;
        }
        else
        {
            this.audio.Stop();
            Object.Destroy(this.transform.gameObject);
        }
    }

    public virtual void Awake()
    {
        Object.DontDestroyOnLoad(this.transform.gameObject);
    }

    public virtual void Main()
    {
    }
}
