/// <summary>
/// Declares the platform identifiers, store type, language and version type as explicitly numbered
/// enums. PlatformDataEnum and PlatformId reuse many member names with different numbers, so
/// casting a value from one enum to the other by number lands on an unrelated member, and matching
/// them needs the member name. Within each enum, declared order does not follow numeric order.
/// </summary>
public enum PlatformDataEnum
{
    //未选择平台
    None = -1,

    /// <summary>
    /// ixdevikTest is 0, so it is also default(PlatformDataEnum).
    /// </summary>
    ixdevikTest = 0,

    //测试服
    ixdevikPublic = 2,

    //正式服
    ixdevikQa = 3,

    //审核服

    baker = 5,

    ixdevikWebGLSSL = 6,

    /// <summary>
    /// qy_and_new is 42 here but 35 in PlatformId.
    /// </summary>
    qy_and_new = 42,
    a7477_and = 55,

    ixdevik_VN = 400,

    //- 育碧 67
    jalvoria_and = 67,

    kr_and_release = 90,
    kr_and_debug = 91,

    en_and_release = 95,
    en_and_debug = 96,

    vn_ft21_and = 101,
    vn_ft21_and_test = 104,
    vn_ft21_and_banshu = 107,//童姥版本号

    en_and_qa = 120,
    kr_and_qa = 121,
    vn_ft21_and_qa = 122,

    //九游
    a7477sxjg_and_ks = 110,

    //vivo
    a7477sxjg_and_vivo = 111,

    //头条
    a7477sxjg_and_toutiao = 112,

    //竖屏九游
    a7477sxjg_and_jiuyou = 113,

    //小米
    a7477sxjg_and_xiaomi = 114,

    //oppo
    a7477sxjg_and_oppo = 200,

    //搜狐
    a7477sxjg_and_sliul = 201,

    //联想
    a7477sxjg_and_lianxiang = 202,

    //应用宝
    a7477sxjg_and_yingyongbao = 203,

    /// <summary>
    /// 205 is skipped, so the entry after this one is 206.
    /// </summary>
    a7477sxjg_and_taptap = 204,

    ///百度服
    a7477sxjg_and_baidu = 206,

    ///华为服
    a7477sxjg_and_huawei = 207,

    ///酷派服
    a7477sxjg_and_kupai = 208,

    ///联想服
    a7477sxjg_and_lianxiang1 = 209,

    ///应用宝服
    a7477sxjg_and_yingyongbao1 = 210,

    ///taptap服
    a7477sxjg_and_taptap1 = 211,
    ///魅族服
    a7477sxjg_and_meizu = 212,
    th_and_debug = 230,
    th_and_release = 231,
    yy_and = 233,

    /// <summary>
    /// The iOS entries are grouped here, but their values (66, 56, 73) fall among the Android ones.
    /// </summary>
    jalvoria_ios = 66,
    a7477_ios = 56,
    a7477sxjg_ios = 73,

    kr_ios_release = 92,
    kr_ios_debug = 93,

    en_ios_release = 98,
    en_ios_debug = 99,

    ///越南版
    vn_ft21_ios=102,
    vn_ft21_ios_test=105,

    th_ios_release = 232,

    /// <summary>
    /// WebGL values run mostly from 108 to 132, with some lower ones, and overseas_webgl sits apart
    /// at 2001.
    /// </summary>
    flash_webgl = 69,//闪爆掌游戏中心
    wan360_webgl = 74,//WebGL平台360
    fusion360 = 75,//局域网-flash小游戏对应安卓版,PC对应fusion360
    a602_webgl = 97,
    qzone_webgl = 108,//QQE空间
    xun_wan_webgl = 109,//迅玩
    xy_h5_webgl = 115,//兄弟玩
    yuewen_h5_webgl = 116,//悦玩浏览器
    diyi_h5_webgl = 117,//第一游戏
    baidu_h5_webgl = 118,//百度
    lenovo_webgl = 119,//联想
    //WebGL 25173
    ku25_webgl = 123,
    //H5WebGL 飞火
    feihuo_h5_wbgl = 124,
    //WebGL 多游
    duoyou_h5_webgl = 125,
    gg52_h5_webgl = 126,
    //WebGL 吾霞谷
    wuxiagu_h5_webgl = 127,
    //WebGL 游戏4
    game4_h5_webgl = 128,
    //WebGL 游戏4
    game4399_h5_webgl = 129,
    yaodou_h5_webgl = 130,
    //WebGL 游戏4
    game4_webgl = 131,
    gg52_webgl = 132,
    //WebGL 海外版
    overseas_webgl = 2001,

    /// <summary>
    /// PC values are mostly in the 60s to 80s, with 3000 to 3002 used for three more entries
    /// further down.
    /// </summary>
    qld_pc = 61,

    a360_pc = 62,

    ///游戏阵营科技版
    a360_pc_ytjh = 3000,

    shunwan_pc = 63,

    flash_pc = 65,

    yy_game_pc = 70,

    liebao_pc = 72,

    fusion360_PC = 76,

    b360_pc = 81,

    /// <summary>
    /// Listed among PC entries, but jalvoria_and is a different value (67).
    /// </summary>
    jalvoria_tj_and = 71,

    ///第壹版
    diyi_game_pc = 3001,
    ///赤羽游戏版
    chiyu_game_pc = 3002,

    ///微信小游戏
    minigame = 68,
}

public enum PType
{
    /// <summary>
    /// Default is 0, so an unset PType reads as Default.
    /// </summary>
    Default = 0,
    OneStore = 1,
    Google = 2
}

public enum Language
{
    /// <summary>
    /// Numbering starts at 1, so default(Language), which is 0, matches no member.
    /// </summary>
    CN = 1,
    TC = 2,
    VN = 3,
    EN = 4,
    KR = 5,
    TH = 6,
}

public enum PlatformId
{
    /// <summary>
    /// ixdevik is 0, which is also default(PlatformId).
    /// </summary>
    ixdevik = 0,
    tt = 4,
    tt_and = 8,
    bengcheng = 9,
    yx_and = 10,
    yx_ios_amount = 11,
    yx_ios = 12,
    qy_and = 15,
    yl = 17,
    a7477 = 20,
    a7477_ios = 22,
    qld = 21,
    a360 = 23,
    a360_dfsj = 25,
    flash = 24,
    jalvoria_ios = 26,
    jalvoria_and = 27,
    shunwan = 28,
    minigame = 30,
    yy_game_pc = 32,
    jalvoria_tj_and = 33,
    liebao_pc = 34,
    //眠魔AS3 runtime 去除无用sdk
    qy_and_new = 35,
    fusion360 = 36,
    flash_webgl = 37,
    wan360_webgl = 38,
    /// <summary>
    /// These are the only negative values in this enum, and they are separate from kr_and and
    /// kr_ios at 40 and 41.
    /// </summary>
    gad_wuxia_ios = -40,
    gad_wuxia_and = -41,
    a602 = 42,
    vn_ft21_and = 43,
    vn_ft21_ios = 44,
    en_and = 52,
    en_ios = 53,
    kr_and = 40,
    kr_ios = 41,
    qzone_webgl = 45,
    xun_wan_webgl = 54,
    xy_h5_webgl = 55,
    yuewen_h5_webgl = 56,
    diyi_h5_webgl = 57,
    baidu_h5_webgl = 58,
    lenovo_webgl = 59,
    ku25_webgl = 60,
    feihuo_h5_webgl = 61,
    duoyou_h5_webgl = 62,
    gg52_h5_webgl = 63,
    wuxiagu_h5_webgl = 64,
    game4_h5_webgl = 65,
    game4399_h5_webgl = 66,
    yaodou_h5_webgl = 67,
    overseas_webgl = 68,
    game4_webgl = 69,
    chiyu_kr_pc = 70,
    a360_ytjh = 80,
    gg52_webgl = 81,

    /// <summary>
    /// th_and_release and th_ios_release are 90 and 91 here but 231 and 232 in PlatformDataEnum.
    /// </summary>
    th_and_release = 90,
    th_ios_release = 91,

    /// <summary>
    /// yy_and is 100 here and 233 in PlatformDataEnum.
    /// </summary>
    yy_and = 100,
}

public enum VersionType
{
    /// <summary>
    /// developer is 0, so default(VersionType) is developer.
    /// </summary>
    developer = 0,
    release = 1
}
