public class QYSDKHelper : AndroidSDKParent
{

}
