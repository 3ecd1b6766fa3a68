/*
 * Opens a fixed external web page through the platform's URL handler when the object is clicked.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class VK : MonoBehaviour
{
    public VK()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnMouseUp()
    {
        Application.OpenURL("http://vk.com/dalvoro");
    }

    public virtual void Main()
    {
    }
}
