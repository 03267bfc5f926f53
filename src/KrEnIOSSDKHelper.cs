public class KrEnIOSSDKHelper : IOSSDKParent
{

}
