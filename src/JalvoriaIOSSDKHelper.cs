public class JalvoriaIOSSDKHelper : IOSSDKParent
{

}
