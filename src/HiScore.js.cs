/*
 * Shows Global.HiScore on the TextMesh of object f. It rewrites the text every frame, so the
 * display follows changes made while the scene runs.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class HiScore : MonoBehaviour
{
    public GameObject f;

    public HiScore()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        ((TextMesh)f.GetComponent(typeof(TextMesh))).text = Global.HiScore.ToString();
    }

    public virtual void Main()
    {
    }
}
