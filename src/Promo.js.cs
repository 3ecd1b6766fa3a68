/*
 * On click, switches the view from cam1 to cam2 and sets GUIPromo.vis, which makes GUIPromo draw
 * its promo text field.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Promo : MonoBehaviour
{
    public GameObject cam1;
    public GameObject cam2;

    public Promo()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnMouseUp()
    {
        this.cam1.SetActive(false);
        this.cam2.SetActive(true);
        GUIPromo.vis = true;
    }

    public virtual void Main()
    {
    }
}
