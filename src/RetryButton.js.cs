/*
 * Restarts the round: zeroes Global.Score, then reloads the Game scene, where GameAI.Start resets
 * the round state.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class RetryButton : MonoBehaviour
{
    public RetryButton()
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
