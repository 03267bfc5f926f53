/*
 * iOS channel helper deriving from SDKParent with no overrides.
 */
using UnityEngine;
using UnityEngine.Networking;
using static Solara;


public class A7477IosSDKHelper : SDKParent
{

}
