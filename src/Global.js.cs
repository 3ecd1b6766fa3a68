using UnityEngine;
using UnityScript.Lang;
/// <summary>
/// The round's score and the best score, kept in statics so that they outlive scene loads.
/// </summary>
[System.Serializable]
public class Global : MonoBehaviour
{
    [System.NonSerialized]
    public static int Score;
    [System.NonSerialized]
    public static int HiScore;

    public Global()
    {
    }

    static Global()
    {
    }

    public virtual void Main()
    {
    }
}
