public class FlashPCSDKHelper : PCSDKParent
{

}
