public class QYNewSDKHelper : AndroidSDKParent
{

}
