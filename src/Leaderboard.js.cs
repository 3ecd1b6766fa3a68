/*
 * Spawns a new copy of the LObject prefab on each click, so repeated clicks create repeated
 * copies.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Leaderboard : MonoBehaviour
{
    public GameObject LObject;

    public Leaderboard()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnMouseUp()
    {
        Object.Instantiate(this.LObject);
    }

    public virtual void Main()
    {
    }
}
