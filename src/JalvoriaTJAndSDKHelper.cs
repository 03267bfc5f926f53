using BELMETO.LitJson;
using UnityEngine;
using UnityEngine.Networking;

///波克
public class JalvoriaTJAndSDKHelper : AndroidSDKParent
{
}
