public class FlashWebGLSDKHelper : WebGLSDKHelperParent
{

}
