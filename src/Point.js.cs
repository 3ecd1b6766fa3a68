/*
 * Gives each spawned point a random facing. On start it turns the object about the z axis by an
 * angle from 0 to 360 degrees and keeps that angle in rotation.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Point : MonoBehaviour
{
    public float y;
    public float rotation;

    public Point()
    {
    }

    public virtual void Start()
    {
        this.rotation = Random.Range(0f, 360f);
        this.gameObject.transform.localRotation = Quaternion.Euler(0, 0, this.rotation);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
