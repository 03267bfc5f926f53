/*
 * Declares an iOS SDK helper that adds no members to IOSSDKParent.
 */
using BELMETO.LitJson;
using UnityEngine;
public class VnIOSSDKHelper : IOSSDKParent
{
}
