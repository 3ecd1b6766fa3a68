/*
 * Opens a fixed store page for the game through the platform's URL handler when the object is
 * clicked.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class StarsButton : MonoBehaviour
{
    public StarsButton()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnMouseUp()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.DalvoRo.StopTheRing");
    }

    public virtual void Main()
    {
    }
}
