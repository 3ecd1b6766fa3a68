/*
 * Handles the Escape key, which Android also sends for its back button: from the Menu scene it
 * quits the app, and from any other scene it loads Menu.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Back : MonoBehaviour
{
    public Back()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (Application.loadedLevelName == "Menu")
            {
                Application.Quit();
            }
            else
            {
                Application.LoadLevel("Menu");
            }
        }
    }

    public virtual void Main()
    {
    }
}
