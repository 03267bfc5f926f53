/*
 * Declares an Android SDK helper that adds no members to AndroidSDKParent.
 */
using BELMETO.LitJson;
using UnityEngine;
public class YXSDKHelper : AndroidSDKParent
{
}
