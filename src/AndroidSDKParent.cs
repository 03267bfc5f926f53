/*
 * Android base for channel helpers, adding no members to SDKParent.
 */
using UnityEngine;

public class AndroidSDKParent : SDKParent
{
}
