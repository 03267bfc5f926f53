/*
 * iOS channel helper that inherits everything from IOSSDKParent unchanged.
 */
using BELMETO.LitJson;
using UnityEngine;
using UnityEngine.Networking;



public class AoFeiIOSHelper : IOSSDKParent
{

}
