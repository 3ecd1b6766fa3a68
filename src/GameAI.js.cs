/*
 * Runs one tap-to-score round. The trigger callbacks track the object tagged Point that is inside
 * the ring in the static pointInRing. A tap while one is there scores it, destroys it and spawns a
 * new one from the Point prefab. A tap with none there sets game to false, which Lose reads to
 * show its children, and a beaten best score is saved to prefs.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class GameAI : MonoBehaviour
{
    public GameObject Point;
    public GameObject Lose2;
    public GameObject Zone1;
    public GameObject Zone2;
    public GameObject Zone3;
    public GameObject Zone4;
    public GameObject Zone5;
    public bool change;
    [System.NonSerialized]
    public static GameObject pointInRing;
    public int _ads = 1;
    public bool a = true;
    public bool Sads = true;
    public int _Death;
    public bool Click;
    [System.NonSerialized]
    public static int Score;
    [System.NonSerialized]
    public static bool game = true;
    [System.NonSerialized]
    public static int ads = 1;

    public GameAI()
    {
    }

    public virtual void Start()
    {
        // Set here, then overwritten by loadstuff, so the stored value wins, or 0 when no value is
        // stored.
        ads = 1;
        this.loadstuff();
        this.change = false;
        GameAI.pointInRing = null;
        // Game and pointInRing are static and survive scene loads, so every load of this scene
        // resets them before the first tap.
        GameAI.game = true;
        this.a = true;
        this.Sads = true;
    }

    public virtual void Update()
    {
        // A touch while the round runs scores the point inside the ring, or ends the round when
        // there is none; the best score is kept only when beaten.
        if ((Input.GetMouseButtonDown(0) && GameAI.game))
        {
            if (!RuntimeServices.EqualityOperator(GameAI.pointInRing, null))
            {
                Global.Score++;
                Object.Destroy(GameAI.pointInRing);
                // Cleared here instead of waiting for OnTriggerExit2D, so the next tap counts only
                // a point that has entered the ring since.
                GameAI.pointInRing = null;
                Object.Instantiate(this.Point);
            }
            else
            {
                GameAI.game = false;
                // With Score 7 and HiScore 5, HiScore becomes 7 and is saved; with Score 5 nothing
                // changes.
                if ((Global.Score > Global.HiScore))
                {
                    Global.HiScore = Global.Score;
                    this.savestuff();
                }
            }
        }
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        // Only objects tagged "Point" are tracked, but any exit clears pointInRing whichever collider left.
        if (other.gameObject.tag == "Point")
        {
            GameAI.pointInRing = other.gameObject;
        }
    }

    public virtual void OnTriggerExit2D(Collider2D other)
    {
        GameAI.pointInRing = null;
    }

    public virtual void savestuff()
    {
        // Stored as a float under Score; loadstuff casts it back to int.
        PlayerPrefs.SetFloat("Score", Global.HiScore);
    }

    public virtual void loadstuff()
    {
        Global.HiScore = (int)PlayerPrefs.GetFloat("Score");
        GameAI.ads = (int)PlayerPrefs.GetFloat("ads");
    }

    public virtual void Collider()
    {
        // Removes the whole object this script is on, not only its collider.
        Destroy(base.gameObject);
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// Logs whether an achievement report succeeded; nothing else reads the result.
    /// </summary>
    internal void OnAchievementReported(bool result)
    {
        if (result)
        {
            Debug.Log("Successfully reported achievement progress");
        }
        else
        {
            Debug.Log("Failed to report achievement");
        }
    }
}
