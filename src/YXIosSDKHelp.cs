using BELMETO.LitJson;
using UnityEngine;
///越霄
public class YXIosSDKHelp : IOSSDKParent
{
}
