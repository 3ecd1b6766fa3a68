/*
 * Starts the RevMob session that Banner reads through the static revmob field. Update tries again
 * on every frame while revmob is null, so a start that returns null is retried on the next frame.
 * Once revmob is set, no further start happens, and environment info is printed only after a start
 * that succeeds.
 */
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class StartRevMob : MonoBehaviour
{
    private Dictionary<string, string> APP_IDS;
    [System.NonSerialized]
    public static RevMob revmob;

    public StartRevMob()
    {
        this.APP_IDS = new Dictionary<string, string>();
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (RuntimeServices.EqualityOperator(StartRevMob.revmob, null))
        {
            UnityEngine.Debug.Log("[RevMob Sample App - JavaScript] Starting Session");
            StartRevMob.revmob = RevMob.Start(this.APP_IDS, "StartRevMob");
            if (!RuntimeServices.EqualityOperator(StartRevMob.revmob, null))
            {
                StartRevMob.revmob.PrintEnvironmentInformation();
            }
        }
    }

    public virtual void Main()
    {
        // Fills the per-platform entries of APP_IDS; RevMob.Start receives the map with whatever
        // entries it holds when Update runs.
        this.APP_IDS["Android"] = "ANDROID_APP_ID";
        this.APP_IDS["IOS"] = "App id here";
    }
}
