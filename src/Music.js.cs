using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Music : MonoBehaviour
{
    [System.NonSerialized]
    public static bool playing;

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
        if ((Music.playing == false))
        {
            this.audio.Play();
            Music.playing = true;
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
