public class IOSSDKParent : SDKParent
{

}
