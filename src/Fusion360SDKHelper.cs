public class Fusion360SDKHelper : WebGLSDKHelperParent
{

}
