// Stand-in for the RevMob ads SDK, an ad service: no ad is fetched; a banner's Show prints where it
// would show.
using System.Collections.Generic;
using UnityEngine;

public class RevMob
{
    public enum Position { BOTTOM }

    private string appId;

    // A session starts only for an app id given under the running platform's name.
    public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
    {
        string id;
        return appIds.TryGetValue(Application.platform.ToString(), out id) ? new RevMob { appId = id } : null;
    }

    public void PrintEnvironmentInformation()
    {
        Debug.Log("RevMob session " + this.appId + " on " + Application.platform);
    }

    public RevMobBanner CreateBanner(Position position, int x, int y, int width, int height)
    {
        return new RevMobBanner(position + " " + x + "," + y + " " + width + "x" + height);
    }
}

public class RevMobBanner
{
    private string place;

    public RevMobBanner(string place)
    {
        this.place = place;
    }

    public void Show()
    {
        Debug.Log("RevMob banner at " + this.place);
    }
}
