/*
 * Sound toggle button. A press switches AudioListener.volume between 1 and 0, saves the volume and
 * the first flag to prefs, and the sprite is kept in line with the volume every frame.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Volume : MonoBehaviour
{
    [System.NonSerialized]
    public static int first = 1;
    public Sprite on;
    public Sprite off;

    public Volume()
    {
    }

    public virtual void Start()
    {
        // first is kept in prefs and stays 1 until the sound is first toggled: such a load forces sound
        // on, which is then also the saved volume, and saves it; later loads load the saved volume.
        Volume.first = PlayerPrefs.GetInt("first", 1);
        if ((Volume.first == 1))
        {
            AudioListener.volume = 1f;
            this.savestuff();
            Volume.first = 0;
        }
        else
        {
            // A stored first value other than 0 or 1 loads nothing and leaves the volume as it is.
            if ((Volume.first == 0))
            {
                this.loadstuff();
            }
        }
    }

    public virtual void OnMouseDown()
    {
        // Only the exact values 1 and 0 are toggled; at any other volume, such as 0.5, a press
        // does nothing.
        if ((AudioListener.volume == 1))
        {
            AudioListener.volume = 0f;
            ((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.off;
            this.savestuff();
        }
        else
        {
            if ((AudioListener.volume == 0))
            {
                AudioListener.volume = 1f;
                ((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.on;
                this.savestuff();
            }
        }
    }

    public virtual void Update()
    {
        // No sprite is set for volumes between 0 and 1, so the last sprite stays.
        if ((AudioListener.volume == 0))
        {
            ((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.off;
        }
        if ((AudioListener.volume == 1))
        {
            ((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.on;
        }
    }

    public virtual void loadstuff()
    {
        // GetInt returns 0 for a missing key, so loading with no saved volume mutes the sound.
        AudioListener.volume = PlayerPrefs.GetInt("volume");
    }

    public virtual void savestuff()
    {
        // The cast truncates, so a volume of 0.5 would be saved as 0.
        PlayerPrefs.SetInt("volume", ((int)AudioListener.volume));
        PlayerPrefs.SetInt("first", Volume.first);
    }

    public virtual void Main()
    {
    }
}
