using System;
using System.Runtime.InteropServices;

namespace gcloud_voice
{
    /// <summary>
    /// Pack = 1 removes padding, so fields lie back to back; with the default ANSI charset the
    /// struct is 4 + 128 + 4 = 136 bytes. The field order must match the native struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RoomMembers
    {
        public int memberid;
        /// <summary>
        /// openid is marshalled as a fixed 128-character inline buffer, so longer strings are cut
        /// to 127 characters plus a terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public String openid;
        public int micstatus;
    }

    /// <summary>
    /// Each module's codes start one above a multiple of 4096: 4097 is general, 8193 realtime,
    /// 12289 message, 20481 file, and so on.
    /// </summary>
    public enum GCloudVoiceErr
    {

        /// <summary>
        /// Success is 0 here, while GCloudVoiceCompleteCode uses 4096 for success.
        /// </summary>
        GCLOUD_VOICE_SUCC = 0,

        GCLOUD_VOICE_PARAM_NULL = 4097,    // 参数NULL
        GCLOUD_VOICE_NEED_SETAPPINFO = 4098,    // 需要先调用SetAppInfo
        GCLOUD_VOICE_INIT_ERR = 4099,    // 初始化失败
        GCLOUD_VOICE_RECORDING_ERR = 4100,    // 录音初始化失败
        GCLOUD_VOICE_POLL_BUFF_ERR = 4101,    // loop buff初始化失败
        GCLOUD_VOICE_MODE_STATE_ERR = 4102,    // 当前模式状态错误 （当前为RealTime 或者 message ）
        GCLOUD_VOICE_PARAM_INVALID = 4103,    // param is invalid
        GCLOUD_VOICE_OPENFILE_ERR = 4104,
        GCLOUD_VOICE_NEED_INIT = 4105,	// 没有初始化
        GCLOUD_VOICE_ENGINE_ERR = 4106,
        GCLOUD_VOICE_POLL_MSG_PARSE_ERR = 4107,
        GCLOUD_VOICE_POLL_MSG_NO = 4108,	// no message
        GCLOUD_VOICE_MODE_ERR = 4109,	// OpenMicrophone 模式出错
        GCLOUD_VOICE_FUNCTION_NOT_SUPPORT = 4110,	// 功能禁用

        // RealTime相关
        GCLOUD_VOICE_REALTIME_STATE_ERR = 8193,
        GCLOUD_VOICE_JOIN_ERR = 8194,	// JoinTeamRoom失败
        GCLOUD_VOICE_QUIT_ROOMNAME_ERR = 8195,	// JoinTeamRoom失败,退出传入的房间名与当前RoomName不匹配或未在房间中
        GCLOUD_VOICE_OPENMIC_NOTANCHOR_ERR = 8196,	// 不是主播 禁止打开麦克风
        GCLOUD_VOICE_CREATE_ROOM_ERR = 8197,	// 创建房间没有设置role
        GCLOUD_VOICE_NO_ROOM = 8198,	// 未在房间中 调用ChangeRole失败
        GCLOUD_VOICE_QUIT_ROOM_ERR = 8199,	// 退出房间失败 需要调用JoinTeamRoom
        GCLOUD_VOICE_ALREADY_IN_THE_ROOM = 8200,	// 重复调用JoinRoom

        // Message相关
        // Auth、上传下载
        GCLOUD_VOICE_AUTHKEY_ERR = 12289,	// 必要参数为NULL或空字符串		填写正确参数
        GCLOUD_VOICE_PATH_ACCESS_ERR = 12290,	// Path没有访问权限		修改Path为可访问路径
        GCLOUD_VOICE_PERMISSION_MIC_ERR = 12291,	// 没有录音权限		打开录音权限
        GCLOUD_VOICE_NEED_AUTHKEY = 12292,	// 没有成功申请AuthKey
        GCLOUD_VOICE_UPLOAD_ERR = 12293,
        GCLOUD_VOICE_HTTP_BUSY = 12294,	// 正在处理其他语音转文字请求，暂时不支持并行
        GCLOUD_VOICE_DOWNLOAD_ERR = 12295,
        GCLOUD_VOICE_SPEAKER_ERR = 12296,	// 没有播放设备
        GCLOUD_VOICE_TVE_PLAYSOUND_ERR = 12297,
        GCLOUD_VOICE_AUTHING = 12298,	// 正在申请authkey
        GCLOUD_VOICE_LIMIT = 12299,	// audiosize > 60KBs, 不支持

        // 语音文件相关
        GCLOUD_VOICE_INTERNAL_TVE_ERR = 20481,	// 引擎内部错误
        GCLOUD_VOICE_INTERNAL_VISIT_ERR = 20482,	// 引擎内部错误
        GCLOUD_VOICE_INTERNAL_USED = 20483,	// 引擎内部错误

        // Report 上报
        GCLOUD_VOICE_BADSERVER = 24577,	// 服务端数据格式异常

        // Setting相关 
        GCLOUD_VOICE_STTING = 28673,	// 正在设置

        // role
        GCLOUD_VOICE_CHANGE_ROLE = 32769,	// 没必要重复设置role
        GCLOUD_VOICE_CHANGING_ROLE = 32770,	// 正在设置role （******可以请求下一个，会将上一个冲了********）
        GCLOUD_VOICE_NOT_IN_ROOM = 32771,	// 没有加入房间

        // coordinatesRoom相关
        GCLOUD_VOICE_COORDINATE = 36865,	// 正在协调
        GCLOUD_VOICE_SMALL_ROOMNAME = 36866,	// RoomName的长度小于2  必须在2以上
        GCLOUD_VOICE_COORDINATE_ROOMNAME_ERROR = 36867,	// 协调出来的RoomName 与 加入房间的 不一致

        // Save相关
        GCLOUD_VOICE_SAVEDATA_DOWNLOADING = 40961,
        GCLOUD_VOICE_SAVEDATA_INDEXNOTFOUND = 40962,

        GCLOUD_VOICE_NOENABGLE_WXMINI = 45058,	// wxmini、minigame、ttmini、qqmini这种不支持
    }

    /// <summary>
    /// The same 4096-block scheme applies here, so numbers such as 4097 or 8193 appear in both
    /// enums with different meanings. Compare values only within one enum.
    /// </summary>
    public enum GCloudVoiceCompleteCode
    {
        GV_ON_OK = 4096,	// / 无错误

        GV_ON_NET_ERR = 4097,	// / 网络问题
        GV_ON_UNKNOWN = 4098,	// / 未知错误
        GV_ON_INTERNAL_ERR = 4099,	// / 内部错误
        GV_ON_BUSINESS_NOT_FOUND = 4100,	// / 内部错误，业务模块缺失
        GV_ON_FAIL = 4101,   //TT的奇怪回调
        GV_ON_SHOULD_ONE_ROOM_ONE_SCENES = 4102,   //TT 的render callback

        // Realtime 模块
        GV_ON_JOINROOM_SUCC = 8193,	// / 加入语音房间成功
        GV_ON_JOINROOM_TIMEOUT = 8194,   //加入语音房间超时
        GV_ON_JOINROOM_SVR_ERR = 8195,	// / 加入语音房间服务器错误
        GV_ON_JOINROOM_UNKNOWN = 8196,	// / 加入语音房间未知错误
        GV_ON_JOINROOM_RETRY_FAIL = 8197	, // / 加入语音重试多次，失败返回
        GV_ON_QUITROOM_SUCC = 8198,	// / 退出房间成功
        GV_ON_ROOM_OFFLINE = 8199	,
        GV_ON_ROLE_SUCC = 8200,	// / 设置角色成功
        GV_ON_ROLE_TIMEOUT = 8201	, // / 设置角色超时，如退房间时未退成功，但是主观认为已经退出成功了，切换角色会提示超时
        /// <summary>
        /// The values jump from 8201 to 8208, so 8202 to 8207 belong to no member.
        /// </summary>
        GV_ON_ROLE_MAX_AHCHOR = 8208,	// / 主播数已达最大值
        GV_ON_ROLE_NO_CHANGE = 8209,
        GV_ON_ROLE_SVR_ERROR = 8210,	// / 设置角色服务器错误

        // Message 模块
        GV_ON_MESSAGE_KEY_APPLIED_SUCC = 12289,	// / KEY申请成功
        GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT = 12290,	// / KEY申请超时
        GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR = 12291,	// / KEY申请服务器错误
        GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN = 12292,	// / KEY申请未知错误
        GV_ON_UPLOAD_RECORD_DONE = 12293,	// / 录音操作文件上传成功
        GV_ON_UPLOAD_RECORD_ERROR = 12294,    // / 录音操作文件上传失败
        GV_ON_DOWNLOAD_RECORD_DONE = 12295,	// / 录音操作文件下载成功
        GV_ON_DOWNLOAD_RECORD_ERROR = 12296	, // / 录音操作下载失败
        GV_ON_PLAYFILE_DONE = 12297,	// / 播放文件完成

        // Voice2Text 模块
        GV_ON_STT_SUCC = 16385,	// / 语音转文本成功
        GV_ON_STT_TIMEOUT = 16386,	// / 语音转文本超时
        GV_ON_STT_APIERR = 16387,	// / 语音转文本服务器错误

#region 未使用错误码
        //    // 实时语音转文字文件错误码
        GV_ON_RSTT_SUCC =20481,//      	是: 语音转文字成功，逐字翻译一个片段	【无】
        /// <summary>
        /// The region only groups lines for editors; these members still compile and can be used.
        /// </summary>
        GV_ON_RSTT_TIMEOUT =20482,//    	是: 语音转文字超时，此次翻译失败	【无】
        GV_ON_RSTT_APIERR =20483,//    	是: 语音转文字服务失败，此次翻译失败	【无】
        GV_ON_RSTT_RETRY =20484,//    	是: 语音转文字上次还没有返回结果，此次调用不做任何处理	【无】
        GV_ON_RSTT_SHORT =20485,//    	是: 语音长度小于最小长度	【无】
        GV_ON_REPORT_SUCC =24577,//    	玩家举报成功	【无】
        GV_ON_DATA_ERROR =24578,//    	数据错误	【无】
        GV_ON_PUNISHED =24579,//    	该角色处于已被禁言状态	【无】
        GV_ON_NOT_PUNISHED =24580,//    	该角色处于未被禁言状态	【无】
        GV_ON_KEY_DELECTED =24581,//    	Key被删除	【无】
        GV_ON_REPORT_SUCC_SELF =24582,//    	封禁自己的举报成功	【无】
        GV_ON_SAVEDATA_SUCC =28673,//    	保存数据成功	【无】

        GV_ON_ROOM_MEMBER_INROOM =32769,
        GV_ON_ROOM_MEMBER_OUTROOM =32770,//    	是: 房间成员退出	【无】
        GV_ON_ROOM_MEMBER_MICOPEN =32771,//    	是: 成员开启mic	【无】
        GV_ON_ROOM_MEMBER_MICCLOSE =32772,//    	是: 成员关闭mic	【无】
        GV_ON_UPLOAD_REPORT_INFO_ERROR =36865,//    	上传上报数据错误	【无】
        GV_ON_UPLOAD_REPORT_INFO_TIMEOUT =36866,//    	上传上报消息超时	【无】
        GV_ON_ST_SUCC =40961,//    	创建ST请求成功	【无】
        GV_ON_ST_HTTP_ERROR =40962,//    	http错误	【无】
        GV_ON_ST_SERVER_ERROR =40963,//    	服务端错误	【无】
        GV_ON_ST_INVALID_JSON =40964,//    	无效的签名JSON	【无】
        GV_ON_ST_ALREADY_EXIST =40965,//    	已经存在这个签名	【无】
        GV_ON_ST_RC_FAILED =40966,//    	未知的返回码	【无】
        GV_ON_WX_UPLOAD_SUCC =45057,//    	上传wx语音id成功	【无】
        GV_ON_WX_UPLOAD_ERR =45058,//    	上传wx语音id失败	【无】
        GV_ON_WX_ROOM_SUCC =45059,//    	获取wx语音房间信息成功	【无】
        GV_ON_WX_ROOM_ERR =45060,//    	获取wx语音房间信息失败	【无】
        GV_ON_WX_USER_SUCC =45061,//    	获取wx语音房间下的用户信息成功	【无】
        GV_ON_WX_USER_ERR =45062,//    	获取wx语音房间下的用户信息失败	【无】
        GV_ON_TRANSLATE_SUCC =49153,//    	语音翻译成功	【无】
        GV_ON_TRANSLATE_SERVER_ERR =49154,//    	语音翻译失败	【无】
        GV_ON_MAGICVOICE_SUCC =53249,
        GV_ON_MAGICVOICE_SERVER_ERR =53250,
        GV_ON_RECVMAGICVOICE_SUCC =53251,
        GV_ON_RECVMAGICVOICE_SERVER_ERR =53252,
        GV_ON_MAGICVOICE_FILE_SUCC =53253,//    	语音复原成功	【无】
        GV_ON_MAGICVOICE_FILE_FAIL =53254
#endregion
    }

    //语种
    public enum GCloudLanguage
    {
        /// <summary>
        /// Chinese is 0, so an unset language value means Chinese.
        /// </summary>
        Chinese = 0,	//中文
        Korean = 1,	//韩语
        English = 2,	//英语
        Japanese = 3	//日语
    }

    //翻译类型
    public enum SpeechTranslateType
    {
        // 语音翻译语音
        SPEECH_TRANSLATE_STST = 0,
        // 语音翻译文字
        SPEECH_TRANSLATE_STTT = 1,
        // 语音翻译文字和语音
        SPEECH_TRANSLATE_STTS = 2,
    }
    //枚举类型-连续翻译类型
    public enum RealTimeTranslateType
    {
        /// <summary>
        /// Numbering starts at 1, so a default 0 matches no member.
        /// </summary>
        RT_TRANSLATE_TEXT = 1,		// 翻译文本
        RT_TRANSLATE_SPEECH = 2,		// 翻译语音
        RT_TRANSLATE_SPEECH_AND_TEXT = 3,		// 翻译语音和文本
    }

    public enum GVoiceUrlType
    {
        /// <summary>
        /// Numbering starts at 1, so a default 0 matches no URL type.
        /// </summary>
        GV_URL_TRANSLATE = 1,		// 语音翻译url类型
        GV_URL_REMOTE_CONFIG = 2,		// 获取远程配置
        GV_URL_LOG_REPORT    = 3,		// 日志上报URL
        GV_URL_VOICE_REPORT  = 4,		// sdk语音数据上报URL
        GV_URL_FLQ           = 5,		// 语音文字转换URL
        GV_URL_DATA_REPORT   = 6,		// 数据上报URL
    }

    //角色类型
    public enum GCloudVoiceRole
    {
        /// <summary>
        /// No role is 0, so a default-initialised value is neither anchor nor audience.
        /// </summary>
        ANCHOR = 1,   //主播
        AUDIENCE = 2,   //观众
    }

    /// <summary>
    /// When left unset, AttenuationModel is None and MinDistance, MaxDistance and Rolloff are all
    /// 0.
    /// </summary>
    public struct GVoice3DDistProperties
    {
        public EVoiceChatAttenuationModel AttenuationModel;//公式类型
        public float MinDistance;//最小距离
        public float MaxDistance;//最大距离
        public float Rolloff;//衰减系数
    }

    /// <summary>
    /// A default value is the origin (0, 0, 0).
    /// </summary>
    public struct GVoice3DVector
    {
        public float x;
        public float y;
        public float z;
    }

    //语音设备状态
    public enum GCloudVoiceDeviceState
    {
        /// <summary>
        /// 0 means no device is connected, and it is the default for unset fields.
        /// </summary>
        AUDIO_DEVICE_UNCONNECTED = 0,
        AUDIO_DEVICE_WIREDHEADSET_CONNECTED = 1,
        AUDIO_DEVICE_BULETOOTH_CONNECTED = 2,
    }
}
