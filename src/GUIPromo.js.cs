using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class GUIPromo : MonoBehaviour
{
    public string promotext;
    [System.NonSerialized]
    public static int isPromo;
    public int _isPromo;
    [System.NonSerialized]
    public static bool vis;
    public int month;
    public int day;
    public int year;

    public GUIPromo()
    {
        this.promotext = "Enter promo";
        // The date is taken here and again in Start, and OnMouseUp compares against these fields,
        // not the live clock.
        this.month = System.DateTime.Now.Month;
        this.day = System.DateTime.Now.Day;
        this.year = System.DateTime.Now.Year;
    }

    static GUIPromo()
    {
    }

    public virtual void Start()
    {
        this.month = System.DateTime.Now.Month;
        this.day = System.DateTime.Now.Day;
        this.year = System.DateTime.Now.Year;
    }

    public virtual void OnMouseUp()
    {
        // Only these four exact spellings are accepted, and only inside a fixed date window; any
        // other input is ignored silently.
        if ((((((this.promotext == "appoftheday") || (this.promotext == "Appoftheday")) || (this.promotext == "AppOfTheDay")) || (this.promotext == "APPOFTHEDAY")) && ((((this.day >= 11) && (this.day <= 14)) && (this.month == 2)) && (this.year == 2015))))
        {
            GUIPromo.isPromo = 1;
            this.savestuff();
        }
    }

    public virtual void OnGUI()
    {
        // The text field is drawn only while vis is true; Promo sets it and PromoUnlock clears it on start.
        bool shown = true;
        if ((GUIPromo.vis == shown))
        {
            this.promotext = GUI.TextArea(new Rect((float)0, ((float)((Screen.height / 2) - 30)), ((float)Screen.width), (float)30), this.promotext);
        }
    }

    public virtual void savestuff()
    {
        // Saved as a float; PromoUnlock reads it back with GetFloat and casts it to int.
        PlayerPrefs.SetFloat("isPromo", ((float)GUIPromo.isPromo));
    }

    public virtual void Update()
    {
        this._isPromo = GUIPromo.isPromo;
    }

    public virtual void Main()
    {
    }
}
