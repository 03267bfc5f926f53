/*
 * Maps a configured platform entry to the SDK bridge component the rest of the game talks to.
 * CreateSDKHelp finds the PlatformData for the requested enum value and switches on its
 * PlatformId. It adds the matching SDKParent subclass to the given GameObject, narrowing the
 * choice by entry id for a few platform ids and by runtime platform for yl. SDKHelper.Awake calls
 * it once, keeps the returned component and forwards its SDK calls to it.
 */
using Core;
using System;
using UnityEngine;

public class SDKFactory
{

    /// <summary>
    /// Attaches one SDKParent-derived component to gameObject and returns it; every branch calls
    /// AddComponent, so calling this twice on one GameObject leaves two helpers attached. The
    /// choice is made from the platformId stored in the PlatformDataAll.all entry, before
    /// SDKHelper.Awake updates the configured platformId, so that later update never changes which
    /// helper was built.
    /// </summary>
    public static SDKParent CreateSDKHelp(PlatformDataEnum platForm, GameObject gameObject)
    {
        SDKParent sdkHelp;
        // platForm is expected to have an entry in PlatformDataAll.all, because pd is used
        // directly on the next line; when ids repeat, Array.Find returns the first match.
        PlatformData pd = Array.Find(PlatformDataAll.all, it => it.id == platForm);
        // Platform ids without their own case fall to the default branch, which adds the same
        // helper the yl case uses off mobile.
        switch (pd.platformId)
        {
            case PlatformId.qy_and:
                sdkHelp = gameObject.AddComponent<QYSDKHelper>();
                break;
            case PlatformId.qy_and_new:
                sdkHelp = gameObject.AddComponent<QYNewSDKHelper>();
                break;
            case PlatformId.a7477:
                // For a7477 the concrete helper depends on the entry's id; for example,
                // a7477sxjg_and_vivo gives A7477VIVOSDKHelper. Any other entry whose platformId is
                // a7477, including a7477sxjg ids not tested here, gets A7477CSDKHelper from the
                // final else.
                if (pd.id == PlatformDataEnum.a7477_and)
                {
                    sdkHelp = gameObject.AddComponent<A7477SDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_ks)
                {
                    sdkHelp = gameObject.AddComponent<A7477KSSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_vivo)
                {
                    sdkHelp = gameObject.AddComponent<A7477VIVOSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_toutiao)
                {
                    sdkHelp = gameObject.AddComponent<A7477TTSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_jiuyou)
                {
                    sdkHelp = gameObject.AddComponent<A7477JiuYouSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_xiaomi)
                {
                    sdkHelp = gameObject.AddComponent<A7477XiaoMiSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_oppo)
                {
                    sdkHelp = gameObject.AddComponent<A7477OPPOSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_sliul)
                {
                    sdkHelp = gameObject.AddComponent<A7477SLIULSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_lianxiang)
                {
                    sdkHelp = gameObject.AddComponent<A7477LianXiangSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_lianxiang1)
                {
                    sdkHelp = gameObject.AddComponent<A7477LianXiang1SDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_yingyongbao)
                {
                    sdkHelp = gameObject.AddComponent<A7477YingYongBaoSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_yingyongbao1)
                {
                    sdkHelp = gameObject.AddComponent<A7477YingYongBao1SDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_taptap)
                {
                    sdkHelp = gameObject.AddComponent<A7477TapTapSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_taptap1)
                {
                    sdkHelp = gameObject.AddComponent<A7477TapTap1SDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_baidu)
                {
                    sdkHelp = gameObject.AddComponent<A7477BaiDuSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_huawei)
                {
                    sdkHelp = gameObject.AddComponent<A7477HuaWeiSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_kupai)
                {
                    sdkHelp = gameObject.AddComponent<A7477KuPaiSDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.a7477sxjg_and_meizu)
                {
                    sdkHelp = gameObject.AddComponent<A7477MeiZuSDKHelper>();
                }
                else
                {
                    sdkHelp = gameObject.AddComponent<A7477CSDKHelper>();
                }
                break;
            // a7477_ios is a separate platform id, so iOS entries never reach the id checks of the
            // a7477 case.
            case PlatformId.a7477_ios:
                sdkHelp = gameObject.AddComponent<A7477IosSDKHelper>();
                break;
            case PlatformId.yl:
                // Chosen by the device the build runs on rather than by configuration: Android and
                // iPhone get their own helpers, and the editor or a desktop player gets the
                // default helper.
                if (Application.platform == RuntimePlatform.Android)
                {
                    sdkHelp = gameObject.AddComponent<YLAndSDKHelper>();
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    sdkHelp = gameObject.AddComponent<YLIOSSDKHelper>();
                }
                else
                {
                    sdkHelp = gameObject.AddComponent<IxdevikSDKHelper>();
                }
                break;
            case PlatformId.qld:
                sdkHelp = gameObject.AddComponent<QuLeDouPCSDKParent>();
                break;
            case PlatformId.a360:
                sdkHelp = gameObject.AddComponent<A360PCSDKHelper>();
                break;
            case PlatformId.a360_ytjh:
                sdkHelp = gameObject.AddComponent<A360PCYTJHSDKHelper>();
                break;
            case PlatformId.flash:
                sdkHelp = gameObject.AddComponent<FlashPCSDKHelper>();
                break;
            case PlatformId.shunwan:
                sdkHelp = gameObject.AddComponent<ShunWanPCSDKHelper>();
                break;
            case PlatformId.jalvoria_ios:
                sdkHelp = gameObject.AddComponent<JalvoriaIOSSDKHelper>();
                break;
            case PlatformId.jalvoria_and:
                sdkHelp = gameObject.AddComponent<JalvoriaAndSDKHelper>();
                break;
            // kr_and, en_and and th_and_release all use KrEnAndSDKHelper, and kr_ios, en_ios and
            // th_ios_release all use KrEnIOSSDKHelper.
            case PlatformId.kr_and:
                sdkHelp = gameObject.AddComponent<KrEnAndSDKHelper>();
                break;
            case PlatformId.kr_ios:
                sdkHelp = gameObject.AddComponent<KrEnIOSSDKHelper>();
                break;
            case PlatformId.en_and:
                sdkHelp = gameObject.AddComponent<KrEnAndSDKHelper>();
                break;
            case PlatformId.th_and_release:
                sdkHelp = gameObject.AddComponent<KrEnAndSDKHelper>();
                break;
            case PlatformId.th_ios_release:
                sdkHelp = gameObject.AddComponent<KrEnIOSSDKHelper>();
                break;
            case PlatformId.en_ios:
                sdkHelp = gameObject.AddComponent<KrEnIOSSDKHelper>();
                break;
            case PlatformId.minigame:
                sdkHelp = gameObject.AddComponent<A7477MiniGameSDKHelper>();
                break;
            case PlatformId.flash_webgl:
                sdkHelp = gameObject.AddComponent<FlashWebGLSDKHelper>();
                break;
            case PlatformId.yy_game_pc:
                sdkHelp = gameObject.AddComponent<YYGamePCSDKHelper>();
                break;
            case PlatformId.jalvoria_tj_and:
                sdkHelp = gameObject.AddComponent<JalvoriaTJAndSDKHelper>();
                break;
            case PlatformId.liebao_pc:
                sdkHelp = gameObject.AddComponent<LieBaoGamePCSDKHelper>();
                break;
            case PlatformId.wan360_webgl:
                // Under wan360_webgl only the b360_pc entry gets B360SDKPCHelper; every other
                // entry with this platform id gets Wan360WebGLSDKHelper.
                if (pd.id == PlatformDataEnum.b360_pc)
                {
                    sdkHelp = gameObject.AddComponent<B360SDKPCHelper>();
                }
                else
                {
                    sdkHelp = gameObject.AddComponent<Wan360WebGLSDKHelper>();
                }
                break;
            case PlatformId.fusion360:
                // fusion360_PC gets the PC helper, while the fusion360 entry and any other entry
                // with this platform id both get Fusion360SDKHelper.
                if (pd.id == PlatformDataEnum.fusion360)
                {
                    sdkHelp = gameObject.AddComponent<Fusion360SDKHelper>();
                }
                else if (pd.id == PlatformDataEnum.fusion360_PC)
                {
                    sdkHelp = gameObject.AddComponent<Fusion360PCSDKHelper>();
                }
                else
                {
                    sdkHelp = gameObject.AddComponent<Fusion360SDKHelper>();
                }
                break;
            case PlatformId.a602:
                sdkHelp = gameObject.AddComponent<A602WebGLSDKHelper>();
                break;
            case PlatformId.vn_ft21_and:
                sdkHelp = gameObject.AddComponent<VnLanralixFT21AndSDKHelper>();
                break;
            case PlatformId.vn_ft21_ios:
                sdkHelp = gameObject.AddComponent<VnIOSSDKHelper>();
                break;
            case PlatformId.qzone_webgl:
                sdkHelp = gameObject.AddComponent<QQZoneWebGLSDKHelper>();
                break;
            case PlatformId.xun_wan_webgl:
                sdkHelp = gameObject.AddComponent<XunWanWebGLSDKHelper>();
                break;
            case PlatformId.xy_h5_webgl:
                sdkHelp = gameObject.AddComponent<XiYouWebGLSDKHelper>();
                break;
            case PlatformId.yuewen_h5_webgl:
                // Seven of the H5/WebGL ids from here to gg52_h5_webgl add the base
                // WebGLSDKHelperParent itself rather than a subclass; diyi_h5_webgl is the only
                // one in that run with its own helper.
                sdkHelp = gameObject.AddComponent<WebGLSDKHelperParent>();
                break;
            case PlatformId.diyi_h5_webgl:
                sdkHelp = gameObject.AddComponent<DiyiGamePCSDKHelper>();
                break;
            case PlatformId.baidu_h5_webgl:
                sdkHelp = gameObject.AddComponent<WebGLSDKHelperParent>();
                break;
            case PlatformId.lenovo_webgl:
                sdkHelp = gameObject.AddComponent<WebGLSDKHelperParent>();
                break;
            case PlatformId.ku25_webgl:
                sdkHelp = gameObject.AddComponent<WebGLSDKHelperParent>();
                break;
            case PlatformId.feihuo_h5_webgl:
                sdkHelp = gameObject.AddComponent<WebGLSDKHelperParent>();
                break;
            case PlatformId.duoyou_h5_webgl:
                sdkHelp = gameObject.AddComponent<WebGLSDKHelperParent>();
                break;
            case PlatformId.gg52_h5_webgl:
                sdkHelp = gameObject.AddComponent<WebGLSDKHelperParent>();
                break;
            case PlatformId.chiyu_kr_pc:
                sdkHelp = gameObject.AddComponent<ChiYuChiYuKrGamePCSDKHelper>();
                break;
            default:
                // Fallback for every PlatformId without its own case.
                sdkHelp = gameObject.AddComponent<IxdevikSDKHelper>();
                break;
        }
        // sdkHelp is assigned on every path, including the default one, before it is returned.
        return sdkHelp;
    }
}
