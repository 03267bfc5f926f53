public class LieBaoGamePCSDKHelper : PCSDKParent
{

}
