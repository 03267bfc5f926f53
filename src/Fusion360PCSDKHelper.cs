public class Fusion360PCSDKHelper : PCSDKParent
{

}
