public class QuLeDouPCSDKParent : PCSDKParent
{

}
