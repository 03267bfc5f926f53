/// <summary>
/// LanguageState
/// </summary>
public enum LanguageId
{

    /// <summary>
    /// Values 1 to 6 are set explicitly, and the entries after them continue implicitly from 6.
    /// </summary>
    NeedUpdate = 1,
    AskUpdate = 2,
    Notice = 3,
    SuggestDownload = 4,
    Reconnet = 5,
    OldVersionNeedUpdate = 6,

    /// <summary>
    /// CheckUpdate is therefore 7, and each following entry adds one, ending with Cancel at 27.
    /// </summary>
    CheckUpdate,
    CheckDownload,
    CheckRealease,
    CheckApkRealeas,
    LoadAssetToMembery,
    UpdateFinish,
    Error,
    NotEnough,
    LoadConfigFaild,
    ExitGame,
    ExitGameHint,
    CheckApkRealeas1,
    CheckApkRealeas2,
    CheckApkRealeas3,
    LoadAppBreakUpk,
    CurVersionTip,
    NewVersionTip,
    GameTip,
    TipTitle,
    Confirm,
    Cancel
}
