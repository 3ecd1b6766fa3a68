/*
 * On start, loads the saved promo flag and hides GUIPromo's text field.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class PromoUnlock : MonoBehaviour
{
    public GameObject gg;

    public PromoUnlock()
    {
    }

    public virtual void Start()
    {
        GUIPromo.isPromo = (int)PlayerPrefs.GetFloat("isPromo");
        GUIPromo.vis = false;
    }

    public virtual void Update()
    {
        // Checked every frame, so gg turns on in the same scene where a code is accepted. Nothing
        // here turns it back off.
        if ((GUIPromo.isPromo == 1))
        {
            this.gg.SetActive(true);
        }
    }

    public virtual void Main()
    {
    }
}
