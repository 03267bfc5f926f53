public class JalvoriaAndSDKHelper : AndroidSDKParent
{

}
