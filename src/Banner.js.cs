/*
 * Shows RevMob banner ads at the bottom of the screen, only on Android and only while GameAI.ads
 * is 1. Awake keeps a single persistent instance, and Start loads the ads setting from prefs. Each
 * Update shows a banner on the first frame that StartRevMob.revmob is available, then a fresh one
 * whenever time passes 30 seconds.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Banner : MonoBehaviour
{
    public float time;
    /// <summary>
    /// Cleared after the first banner, so that block runs once per instance and time paces every
    /// later banner.
    /// </summary>
    public bool one;
    [System.NonSerialized]
    public static Banner instance;

    public Banner()
    {
        this.one = true;
    }

    public virtual void Start()
    {
        this.loadstuff();
    }

    public virtual void Update()
    {
        if ((GameAI.ads == 1))
        {
            if ((Application.platform == RuntimePlatform.Android))
            {
                RevMobBanner banner;
                if (!RuntimeServices.EqualityOperator(StartRevMob.revmob, null))
                {
                    if (this.one)
                    {
                        // The banner spans the full width and the bottom fifteenth of the screen:
                        // with a height of 1920, integer division gives 128, so it starts at y
                        // 1792.
                        banner = StartRevMob.revmob.CreateBanner(RevMob.Position.BOTTOM, 0, Screen.height - (Screen.height / 15), Screen.width, (Screen.height / 15));
                        banner.Show();
                        this.one = false;
                    }
                }
                if ((!RuntimeServices.EqualityOperator(StartRevMob.revmob, null)))
                {
                    if ((this.time > 30))
                    {
                        banner = StartRevMob.revmob.CreateBanner(RevMob.Position.BOTTOM, 0, Screen.height - (Screen.height / 15), Screen.width, (Screen.height / 15));
                        banner.Show();
                        // Reset to zero rather than reduced by 30, so the next banner comes a full
                        // 30 seconds after this one.
                        this.time = 0;
                    }
                }
                // Time advances only on Android with ads on, and also while revmob is still null.
                this.time += Time.deltaTime;
            }
        }
    }

    public virtual void loadstuff()
    {
        // GetFloat returns 0 for a missing key, so banners stay off unless 1 is stored under ads.
        GameAI.ads = (int)PlayerPrefs.GetFloat("ads");
    }

    public virtual void Awake()
    {
        // Persists across scenes, so the timer and the one flag are not reset; the copy that a reload
        // of its scene makes is destroyed, so only one banner timer runs.
        if (!RuntimeServices.EqualityOperator(Banner.instance, null))
        {
            Object.Destroy(this.transform.gameObject);
        }
        else
        {
            Banner.instance = this;
            Object.DontDestroyOnLoad(this.transform.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
