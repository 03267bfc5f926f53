public class KrEnAndSDKHelper : AndroidSDKParent
{

}
