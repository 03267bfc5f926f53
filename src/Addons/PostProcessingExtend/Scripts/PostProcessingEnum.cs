namespace Addons.PostProcessingExtend.Scripts
{
    /// <summary>
    /// 屏幕后处理效果类型
    /// </summary>
    public enum PostProcessingEnum
    {
        /// <summary>
        /// Ambient Occlusion 环境光遮蔽
        /// 参数(Ambient Obscurance：遮蔽强度 Radius:像素偏移量 AmbientOnly:是否仅受环境光影响)
        /// </summary>
        AmbientOcclusion,
        /// <summary>
        /// Auto Exposure 自动闪光
        /// 参数(Eye Adaption:自适应模式(固定/渐进)，Exposure Compensation:曝光补偿，Min/Max:最小/大值 Speed Up/Down:速度增益/衰减)
        /// <para>使用setting->Adaption Type设置为bake的对应模型材质这个后处理是使用不了的,设置为Dynamic可以动态调节光照</para>
        /// </summary>
        AutoExposure,
        /// <summary>
        /// Bloom 泛光
        /// <para>参数(Intensity:强度，Threshold:阈值，Soft Knee:软反射，Clamp:截取最大值，Diffusion:分散度，AntiRinging:抗环形，TintColor:色调颜色)</para>
        /// </summary>
        Bloom,
        /// <summary>
        /// ChromaticAberration 色差
        /// <para>参数(Intensity:屏幕显示色差强度)</para>
        /// </summary>
        ChromaticAberration,
        /// <summary>
        /// ColorGrading 颜色分级
        /// </summary>
        ColorGrading,
        /// <summary>
        /// DepthOfField 景深
        /// <para>参数(Focus Distance:焦距，Aperture:光圈(光圈数值越大 画面越模糊)，可通过FocalLength估算镜头可视范围的焦距大小)</para>
        /// <para>Use Camera FOV:使用摄像机视角，Focal Length:焦距(越大越清楚)，Max Blur Size:最大模糊尺寸，Highest Quality:高质量模式，Visualize:</para>
        /// </summary>
        DepthOfField,
        /// <summary>
        /// Grain 颗粒
        /// <para>参数(Intensity:强度，Size:大小，Color:颜色，Luminance Contribution:亮度贡献，Max Size:最大尺寸，Animated:动画开关，Speed:速度)</para>
        /// </summary>
        Grain,
        /// <summary>
        /// LensDistortion镜头失真
        /// <para>参数(Intensity:强度，X Multiplier:X倍增，Y Multiplier:Y倍增，Center:中心，Scale:缩放)</para>
        /// </summary>
        LensDistortion,
        /// <summary>
        /// MotionBlur 动态模糊
        /// <para>参数(Shutter Angle:遮光角，Sample Count:采样数，FrameBlending:比值调整)</para>
        /// </summary>
        MotionBlur,
        /// <summary>
        /// ScreenSpaceReflections 屏幕空间反射
        /// <para>参数(Intensity:强度，Reflects All:GBuffer采样，Loop Count:迭代次数(值越大越清晰))</para>
        /// </summary>
        ScreenSpaceReflections,
        /// <summary>
        /// Vignette 模糊光晕
        /// <para>参数(Color:颜色，Center:图像中心，Intensity:光晕强度，Smoothness:光晕平滑程度，Mask&amp;Opacity:上一个属性选择Mask(用于调整图像外围细节))</para>
        /// </summary>
        Vignette,
        /// <summary>
        /// 自定义雾效（自定义计算雾浓度，雾会沿着Y轴高度线性衰减）
        /// 参数(_FogColor:颜色，_FogStart:计算起始点，默认值1，_FogEnd:计算结束点，默认值0，_FogHeightValue:全局高度变量，默认值0，surfaceCameraHeight一起控制线性插值，_FogIntensity:强度)
        /// </summary>
        CustomFog,
        /// <summary>
        /// 自定义Bloom
        /// </summary>
        CustomBloom
    }
}
