/*
 * Splash screen that spins this object and loads the scene at build index 1 once its countdown
 * ends.
 */
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Teaser : MonoBehaviour
{
    public float time;

    public Teaser()
    {
        // Counted down by Time.deltaTime, so the delay is about 2 seconds at any frame rate. The
        // spin of 3 degrees per frame runs faster at higher frame rates.
        this.time = 2;
    }

    public virtual void Start()
    {
        // Keeps the screen on for the whole session.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    public virtual void Update()
    {
        this.gameObject.transform.Rotate(0, 0, -3);
        this.time -= Time.deltaTime;
        if ((this.time <= 0))
        {
            Application.LoadLevel(1);
        }
    }

    public virtual void Main()
    {
    }
}
