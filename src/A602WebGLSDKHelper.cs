/// <summary>
/// WebGL channel helper that adds nothing to SDKParent's inherited behavior.
/// </summary>
public class A602WebGLSDKHelper : SDKParent
{

}
