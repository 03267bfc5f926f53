/*
 * Declares a WebGL SDK helper that adds no members to SDKParent.
 */
using UnityEngine;
using BELMETO.LitJson;
using Core;

public class Wan360WebGLSDKHelper : SDKParent
{
}
