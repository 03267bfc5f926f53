public class QQZoneWebGLSDKHelper : WebGLSDKHelperParent
{

}
