/*
 * Declares a WebGL helper base that adds no members to SDKParent.
 */
using UnityEngine;
using BELMETO.LitJson;

public class WebGLSDKHelperParent : SDKParent
{
}
