using BELMETO.LitJson;
using UnityEngine;
using UnityEngine.Networking;
///鱼乐
public class YLAndSDKHelper : AndroidSDKParent
{
}
