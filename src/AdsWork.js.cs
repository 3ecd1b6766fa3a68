/*
 * Empty component: its Start and Main methods do nothing, so attaching it has no visible effect.
 */
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class AdsWork : MonoBehaviour
{
    public AdsWork()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Main()
    {
    }
}
