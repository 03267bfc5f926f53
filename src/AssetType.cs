/// <summary>
/// 资源的类型
/// </summary>
public enum AssetType
{
	def,
	lua,//lua文件
	cfg,//配置文件
	luaPre,//lua预编译文件
    font,//字体
    shader,//shader文件
    appSources,
    comAtla,//公共图集
    comTexture,//公共贴图
    common,
    uiModule,
    scene,
    prefab,
    effect,
    equ,
    role,
    texture,
    sound,
    terrain,
    anim,
    /// <summary>
    /// Pinned at 20, which follows anim at 19. An entry inserted above would give two names the
    /// value 20.
    /// </summary>
    video = 20,
}
