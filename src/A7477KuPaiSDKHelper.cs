/// <summary>
/// Channel helper that inherits everything from AndroidSDKParent unchanged.
/// </summary>
public class A7477KuPaiSDKHelper : AndroidSDKParent
{
}
