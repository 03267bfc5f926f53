/*
 * Bloom for a camera that can feed a UITexture. OnPreRender points the camera at a fresh temporary
 * texture. OnPostRender detaches it, extracts bright areas at half size with pass 0, then blurs
 * blurNum times with pass 1 at ever smaller sizes, adding each level into a quarter-size texture
 * with pass 3. Pass 2 blends the blur with the scene. When a HeroAnimationCamera is present, the
 * blend goes into a texture that is kept and shown through the parent UITexture. Otherwise it is
 * drawn to the screen.
 */
using System;
using UnityEngine;
[ExecuteInEditMode]
public class UIPartBloom : MonoBehaviour {

    public float samplerScale = 1;
    [HideInInspector]
    public float samplerRadius = 0.1f;
    [HideInInspector]
    public Color colorThreshold = Color.black;
    [Range(0, 1)]
    public float bloomFactor = 1;
    [Range(0, 3)]
    public int blurNum = 3;//模糊化次数
    public bool useBloom = true;
    public Shader bloomShader;
    private Material _bloomMat;
    private int _textureWidth = 512;
    private int _textureHight = 512;
    int _depthBuffer = 24;
    int _antiAliasing = 1;
    //仅用来产生整个场景的渲染纹理
    public RenderTexture cameraRenderTex;
    private Camera _mainCamera;

    /*Shader中变量的ID*/
    int _colorThreshold;//C＃=》配置颜色区域色值的区域
    int _samplerScale;//C＃=》配置亮度采样区域大小的变量
    int _blurTexTemp;//C＃=》高斯模糊材质
    int _blurTex;//C＃=》将模糊后的纹理赋值给材质的配置
    int _bloomFactor;//C＃=》亮度系数
    int _cameraColor;//C＃=》相机背景颜色
    UITexture _uiTexture;
    private HeroAnimationCamera _heroAnimationCamera;

    RenderTexture _resultTexture;

    //初始化Shader中各变量的ID
    void InitPropertyToId() {
        //获取Shader中定义变量ID（Shader.PropertyToID："需要获取的Shader的属性名称（string型），ID值（int）"）
        _colorThreshold = Shader.PropertyToID("_colorThreshold");
        _samplerScale = Shader.PropertyToID("_samplerScale");
        _blurTexTemp = Shader.PropertyToID("_BlurTexTemp");
        _blurTex = Shader.PropertyToID("_BlurTex");
        _bloomFactor = Shader.PropertyToID("_bloomFactor");
        _cameraColor = Shader.PropertyToID("_CameraColor");
    }

    void Awake() {
        InitPropertyToId();
        _mainCamera = GetComponent<Camera>();
        _mainCamera.allowMSAA = false;

        bloomShader = Core.Utilities.Resourcer.GetShader("ImageEffect/UIBloomEffect");
        _bloomMat = new Material(bloomShader);
    }

    void Start()
    {
        _uiTexture = GetComponentInParent<UITexture>();

        _heroAnimationCamera = GetComponent<HeroAnimationCamera>();
        if (_heroAnimationCamera)
        {
            _textureWidth = _heroAnimationCamera.texture_width;
            _textureHight = _heroAnimationCamera.texture_height;
        }
        else
        {
            _textureWidth = Screen.width;
            _textureHight = Screen.height;
        }

        object re = LuaClientBranobex.InvokeFunction("QualitySetting.GetTextureAntiAliasing", null, null, null);
        if (re != null)
        {
            _antiAliasing = System.Convert.ToInt32(re);
        }

    }

    void OnEnable() {
    }

    private void OnPreRender()
    {
        // A new temporary is taken every frame; OnPostRender releases it at the end.
        cameraRenderTex = RenderTexture.GetTemporary(_textureWidth, _textureHight, _depthBuffer, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default, _antiAliasing);

        //相机先渲染整个场景纹理
        _mainCamera.targetTexture = cameraRenderTex;

    }

    private void OnPostRender()
    {
        //设为null,不在渲染
        _mainCamera.targetTexture = null;
        //不期望使用高分辨率亮度图的情况下，可以在亮度提取和混合pass中使用下采样
        /*
        1 - 提取亮区
        2 - 先进行纵向Blur, 再进行横向Blur
        3 - 和原场景纹理进行混合
        */
        if (useBloom)
        {
            if (_bloomMat) {
                //------------------1 - 提取亮区---------------------------
                //获取一个长宽都是屏幕分辨率的1/2的RenderTexture:renderTexture1
                RenderTexture renderTexture1 = RenderTexture.GetTemporary(cameraRenderTex.width/2, cameraRenderTex.height/2, 0, RenderTextureFormat.ARGB32);
                //赋值C#=》shader中定义亮度区间的变量
                _bloomMat.SetVector(_colorThreshold, colorThreshold);
                //renderTexture1保存提取出来的亮区
                Graphics.Blit(cameraRenderTex, renderTexture1, _bloomMat, 0);

                //---------------2 - 先进行纵向Blur, 再进行横向Blur -------------
                //分辨率下调成1/4
                RenderTexture temp = RenderTexture.GetTemporary(cameraRenderTex.width / 4, cameraRenderTex.height / 4, 0, RenderTextureFormat.ARGB32);

                //blur的次数越多越耗性能，不能设置过高
                for (int i = 0; i < blurNum; i++) {
                    // The blur size halves each step: i = 0, 1, 2 gives 4, 8, 16. For a 1024×512
                    // source that is 256×128, 128×64 and 64×32.
                    int sample = (int)Mathf.Pow(2, i + 2);
                    RenderTexture renderTexture2 = RenderTexture.GetTemporary(cameraRenderTex.width / sample, cameraRenderTex.height / sample, 0, RenderTextureFormat.ARGB32);
                    // Each level widens the sampling: with the defaults, 1, 1.1 and 1.2.
                    _bloomMat.SetFloat(_samplerScale, samplerScale + i * samplerRadius);
                    Graphics.Blit(renderTexture1, renderTexture2, _bloomMat, 1);

                    //释放不需要的renderTexture
                    RenderTexture.ReleaseTemporary(renderTexture1);
                    renderTexture1 = renderTexture2;

                    //_BlurTexTemp - 模糊化处理的前的纹理
                    if (i == 0)
                    {
                        // The first level is the same quarter size as temp, so it is copied in
                        // directly as the starting accumulation.
                        Graphics.Blit(renderTexture1, temp);
                    }
                    else {
                        //每次迭代Blur的时候，会将上次的Blur结果作用于这一次的Blur图像
                        _bloomMat.SetTexture(_blurTexTemp, renderTexture1);
                        //横向Blur
                        RenderTexture renderTexture4 = RenderTexture.GetTemporary(cameraRenderTex.width / 4, cameraRenderTex.height / 4, 0, RenderTextureFormat.ARGB32);
                        //renderTexture4为经过横向模糊化处理后的纹理
                        Graphics.Blit(temp, renderTexture4, _bloomMat, 3);
                        //释放不需要的renderTexture
                        RenderTexture.ReleaseTemporary(temp);
                        temp = renderTexture4;
                    }
                }

                // With blurNum 0 the loop never runs, so the half-size bright image is scaled
                // straight into temp.
                if (blurNum <= 0)
                {
                    Graphics.Blit(renderTexture1, temp);
                }
                //------------------3 - 和原场景纹理进行混合 -------------
                _bloomMat.SetTexture(_blurTex, temp);

                //设置亮度系数
                _bloomMat.SetFloat(_bloomFactor, bloomFactor);
                _bloomMat.SetVector(_cameraColor, _mainCamera.backgroundColor);//背景色
                if (_heroAnimationCamera != null)
                {
                    // The previous frame's result is released only now, so the UITexture keeps
                    // showing it until the new result replaces it.
                    RenderTexture.ReleaseTemporary(_resultTexture);
                    _resultTexture = RenderTexture.GetTemporary(_textureWidth, _textureHight, _depthBuffer, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default, _antiAliasing);

                    Graphics.Blit(cameraRenderTex, _resultTexture, _bloomMat, 2);
                    if (_mainCamera.targetTexture != null)
                    {
                        RenderTexture.ReleaseTemporary(_mainCamera.targetTexture);
                    }
                    _mainCamera.targetTexture = _resultTexture;
                    // The next OnPreRender retargets the camera to a new scene texture, but the
                    // UITexture keeps this result.
                    _uiTexture.mainTexture = _mainCamera.targetTexture;
                }
                else
                {
                    Graphics.Blit(cameraRenderTex, null, _bloomMat, 2);
                }
                //------------------4 - 释放 ---------------
                RenderTexture.ReleaseTemporary(renderTexture1);
                RenderTexture.ReleaseTemporary(temp);
                RenderTexture.ReleaseTemporary(cameraRenderTex);
            }
        }
        else
        {
            //不使用泛光材质时，也要进行一次渲染，为了流畅显示应该进行这样的一次图像渲染,否则画面显示会出现一瞬间的黑屏
            Graphics.Blit(cameraRenderTex, null);
            //------------------释放资源---------------
            RenderTexture.ReleaseTemporary(cameraRenderTex);
        }
    }
}
