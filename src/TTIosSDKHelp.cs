using BELMETO.LitJson;
using UnityEngine;
using UnityEngine.Networking;
///TapTap
public class TTIosSDKHelp : IOSSDKParent
{
}
