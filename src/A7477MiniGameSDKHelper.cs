/// <summary>
/// Mini-game channel helper that adds nothing to SDKParent's inherited behavior.
/// </summary>
public class A7477MiniGameSDKHelper : SDKParent
{

}
