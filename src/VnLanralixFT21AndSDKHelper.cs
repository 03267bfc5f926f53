using BELMETO.LitJson;
using UnityEngine;
using UnityEngine.Networking;
///lanralix
class VnLanralixFT21AndSDKHelper : AndroidSDKParent
{
}
