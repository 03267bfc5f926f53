/*
 * Channel helper that answers only the two privacy meta keys and returns empty for every other
 * key. Its sub-channel ID comes from the loaded GameConfig platform data.
 */
using UnityEngine.Networking;
using UnityEngine;
using BELMETO.LitJson;
using static Solara;
using UnityEngine.SocialPlatforms;

public class IxdevikSDKHelper : SDKParent
{
    public override string GetMeta(string key)
    {
        string ret = "";

        switch (key)
        {
            case "PrivacyDefault":
                ret = "yes";
                break;
            case "PrivacyURL":
                ret = "http://res.gamestudio.example/def/privacy/privacy.txt";
                break;
            default:
                break;
        }

        return ret;
    }

    public override int GetSubChannelId()
    {
        return GameConfig.instance.platformData.channelId;
    }
}
