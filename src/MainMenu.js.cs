/*
 * Starts a round from the menu. It zeroes Global.Score before loading the Game scene, because
 * GameAI.Start resets only its own state and not the score.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class MainMenu : MonoBehaviour
{
    public MainMenu()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnMouseUp()
    {
        Global.Score = 0;
        Application.LoadLevel("Game");
    }

    public virtual void Main()
    {
    }
}
