/// <summary>
/// PC 渠道 using static 引入的工具类，窗口相关方法在 PCSDKParent
/// </summary>
public static class Solara
{
}
