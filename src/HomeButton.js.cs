/*
 * Returns to the scene named Menu when a click or touch is released over this object's collider.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class HomeButton : MonoBehaviour
{
    public HomeButton()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnMouseUp()
    {
        Application.LoadLevel("Menu");
    }

    public virtual void Main()
    {
    }
}
