/*
 * Bloom with gradient colors for a UI camera. OnStart sizes an off-screen texture from a
 * HeroAnimationCamera or the screen, then adds an inactive child camera that copies this camera
 * but draws only CullingLayer plus "UIModel" into that texture. Each OnRenderImage renders the
 * child camera by hand and extracts the result with pass 0 into a downsampled texture. It blurs it
 * `iterations` times with horizontal pass 1 and vertical pass 2, then composites it over the
 * source with pass 3. Each Update also syncs the settings with outPutJson: InPut applies edited
 * text, and OutPut re-serializes the current fields.
 */
using BELMETO.LitJson;
using System;
using UnityEngine;
public class UIColorGradientBloom : PostEffectsBase
{
    [Header("泛光颜色")]
    public Color bloomColor = Color.white;

    [SerializeField]
    public Color bloomColor2 = Color.blue;

    [Header("高斯模糊的迭代次数,次数越多越模糊，但性能越低")]
    [Range(0f,10f)]
    public int iterations = 3;

    [Header("高斯模糊范围(采样的距离的倍数)")]
    [Range(0.2f, 3.0f)]
    public float blurSpread = 1.0f;

    [Header("高斯模糊强度")]
    [SerializeField]
    [Range(1f, 2f)]
    public float blurStrength = 1f;

    [Header("缩放系数(降采样，创建的RenderTexture的宽高为屏幕大小的多少分之一)")]
    [Range(1, 8)]
    public int downSample = 2;

    [Header("泛光强度， 默认为0.01")]
    [Range(0.0f, 10.0f)]
    public float strength = 0.01f;
    [Header("泛光规则，只有当前像素输出的alpha小于等于该值，泛光才会生效")]
    [Range(0, 2.0f)]
    public float bloomFactor = 1;

    [Header("泛光效果的着色器")]
    [SerializeField]
    private Shader bloomShader;

    [Header("泛光摄像机要在哪些层级中取亮度区域")]
    [SerializeField]
    private LayerMask CullingLayer;

    [Header("颜色渐变的位置")]
    [Range(0,1)]
    public float colorPos;
    [Header("颜色渐变速度")]
    public float flowSpeed;

    private Material bloomMaterial;

    public Material material;

    // 泛光摄像机最终渲染在纹理的颜色区域（高亮）
    private RenderTexture bloomCameraTargetRenderTexture;

    private Camera currBloomCamera;

    private Camera currCamera;

    private HeroAnimationCamera _heroAnimationCamera;

    private int _textureWidth =  512;
    private int _textureHight = 512;
    int _depthBuffer = 24;
    int _antiAliasing = 1;

    protected override void OnStart()
    {
        base.OnStart();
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

        // The anti-aliasing sample count comes from this Lua-side function; the default of 1 stays
        // when it returns null.
        object re = LuaClientBranobex.InvokeFunction("QualitySetting.GetTextureAntiAliasing", null, null, null);
        if (re != null)
        {
            _antiAliasing = System.Convert.ToInt32(re);
        }

        if (bloomCameraTargetRenderTexture == null)
        {
            // The texture must exist before CreateBloomCamera below, because that method assigns
            // it as the bloom camera's target. It comes from the temporary pool, so OnDestroy
            // returns it with ReleaseTemporary.
            bloomCameraTargetRenderTexture = RenderTexture.GetTemporary(_textureWidth, _textureHight, _depthBuffer, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default, _antiAliasing);
        }
        // currCamera is set before CreateBloomCamera because the new camera copies its settings
        // from it.
        currCamera = GetComponent<Camera>();
        currBloomCamera = CreateBloomCamera();
        bloomShader = Core.Utilities.Resourcer.GetShader("Custom/UIColorGradientBloom");
        bloomMaterial = CheckShaderAndCreateMaterial(bloomShader, bloomMaterial);
        // OnRenderImage reads the public `material`, not bloomMaterial, so assigning another
        // material here swaps the effect.
        material = bloomMaterial;

        // OutPut writes into this object each frame.
        tempData = new OutPutData();
    }
    /// <summary>
    /// Unity接口：当渲染图像时将在所有渲染完成之后调用
    /// </summary>
    /// <param name="source">当前摄像机的颜色渲染画面</param>
    /// <param name="destination">输出图像</param>
    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // If any resource is missing, the frame is copied through unchanged.
        if (material != null && bloomCameraTargetRenderTexture != null && currBloomCamera != null)
        {
            // The bloom camera's GameObject is inactive, so it draws only on this explicit call,
            // once per frame, just before compositing.
            currBloomCamera.Render();
            material.SetFloat("_Strength", strength);
            material.SetFloat("_BloomFactor", bloomFactor);
            material.SetColor("_BloomColor", bloomColor);
            material.SetColor("_BloomColor2", bloomColor2);
            material.SetFloat("_ColorPos", colorPos);
            material.SetFloat("_FlowSpeed", flowSpeed);

            //获取降采样过后的宽高尺寸
            int rtW = source.width / downSample;
            int rtH = source.height / downSample;

            //获取RenderTexture
            RenderTexture firTempRT = RenderTexture.GetTemporary(rtW, rtH, 0, RenderTextureFormat.ARGB32);
            firTempRT.filterMode = FilterMode.Bilinear;
            //将上面建立的屏幕高亮图像渲染到firTempRT
            Graphics.Blit(bloomCameraTargetRenderTexture, firTempRT, material, 0);
            //在屏幕高亮图像上进行高斯模糊(使用两个Pass进行高斯模糊处理)
            //高斯模糊的迭代次数：每次迭代会在上一次的渲染图像的基础上进行更大范围的模糊
            for (int i = 0; i < iterations; i++)
            {
                //设置模糊范围的大小
                material.SetFloat("_BlurSize", 1f + blurSpread);
                material.SetFloat("_BlurStrength", blurStrength);
                // Ping-pong buffers: each pass writes into a fresh temporary and releases its
                // input, so firTempRT always holds the latest result. With iterations 0 the
                // extracted image goes to compositing unblurred.
                RenderTexture secTempRT = RenderTexture.GetTemporary(rtW, rtH, 0, RenderTextureFormat.ARGB32);
                //处理横向模糊Pass,将第一张图像复制到secTempRT
                Graphics.Blit(firTempRT, secTempRT, material, 1);

                RenderTexture.ReleaseTemporary(firTempRT);
                firTempRT = secTempRT;

                secTempRT = RenderTexture.GetTemporary(rtW, rtH, 0);
                //处理纵向模糊Pass,将第一张图像复制到secTempRT
                Graphics.Blit(firTempRT, secTempRT, material, 2);
                RenderTexture.ReleaseTemporary(firTempRT);
                firTempRT = secTempRT;
            }
            //传递模糊结果给材质
            material.SetTexture("_Bloom", firTempRT);
            //进行泛光Pass
            Graphics.Blit(source, destination, material, 3);
            //释放掉多余的RenderTexture
            RenderTexture.ReleaseTemporary(firTempRT);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }

    /// <summary>
    /// 创建泛光摄像机
    /// </summary>
    /// <returns></returns>
    Camera CreateBloomCamera()
    {
        // Reuses an existing camera, so a second call does not create another child object.
        if (currBloomCamera != null)
        {
            return currBloomCamera;
        }
        // The "UIModel" layer bit is ORed in. For example, an empty mask with UIModel on layer 8
        // becomes 256.
        CullingLayer = CullingLayer | 1 << LayerMask.NameToLayer("UIModel");
        GameObject BloomCameraObject = new GameObject();
        BloomCameraObject.transform.parent = transform;
        BloomCameraObject.transform.position = transform.position;
        // The object is made inactive before the Camera is added, so Unity never renders it on its
        // own.
        BloomCameraObject.SetActive(false);
        currBloomCamera = BloomCameraObject.AddComponent<Camera>();
        // CopyFrom brings over every setting first; the lines after it override the mask,
        // clearing, background, target and depth mode.
        currBloomCamera.CopyFrom(currCamera);
        currBloomCamera.cullingMask = CullingLayer;
        currBloomCamera.clearFlags = CameraClearFlags.SolidColor;
        currBloomCamera.backgroundColor = Color.black;
        // The black solid clear makes everything outside the culled layers black in the bloom
        // texture.
        currBloomCamera.targetTexture = bloomCameraTargetRenderTexture;
        currBloomCamera.depthTextureMode = DepthTextureMode.Depth;
        return currBloomCamera;
    }
    private void Update()
    {
        InPut();
        OutPut();
        // Reapplies inspector or JSON edits of CullingLayer to the live camera. The UIModel bit is
        // added only once, when the camera is created.
        if (currBloomCamera != null && currBloomCamera.cullingMask !=CullingLayer)
        {
            currBloomCamera.cullingMask = CullingLayer;
        }

    }
    [Header("输出的数据，用于存表")]
    public string outPutJson;
    OutPutData tempData;
    string _curJson;
    public void InPut()
    {
        // _curJson is empty until OutPut has run once. After that, only text that differs from the
        // last serialized JSON (an outside edit) is parsed.
        if (!string.IsNullOrEmpty(_curJson) &&!string.IsNullOrEmpty(outPutJson) && !string.Equals(_curJson,outPutJson))
        {
            try
            {
                // The text is marked as seen before parsing, so a bad string is tried once and
                // logged. The next OutPut then overwrites it with the current values. Fields set
                // before a failure keep their new values.
                _curJson = outPutJson;
                OutPutData tempData = JsonMapper.ToObject<OutPutData>(_curJson);
                // Colors are stored as "r|g|b|a".
                string[] color1 = tempData.bloomColor.Split('|');
                bloomColor.r = GetColorValue(color1[0]);
                bloomColor.g = GetColorValue(color1[1]);
                bloomColor.b = GetColorValue(color1[2]);
                bloomColor.a = GetColorValue(color1[3]);

                string[] color2 = tempData.bloomColor2.Split('|');
                bloomColor2.r = GetColorValue(color2[0]);
                bloomColor2.g = GetColorValue(color2[1]);
                bloomColor2.b = GetColorValue(color2[2]);
                bloomColor2.a = GetColorValue(color2[3]);

                colorPos = (float)tempData.colorPos;
                flowSpeed = (float)tempData.flowSpeed;
                iterations = tempData.iterations;
                blurSpread = (float)tempData.blurSpread;
                blurStrength = (float)tempData.blurStrength;
                downSample = tempData.downSample;
                strength = (float)tempData.strength;
                bloomFactor = (float)tempData.bloomFactor;
            }
            catch (Exception e)
            {
                Debug.LogWarning(e);
            }

        }

    }
    /// <summary>
    /// Values above 1 are read as 0–255. "255" becomes 1 and "128" becomes about 0.502. "1" stays
    /// 1, since only values above 1 are divided.
    /// </summary>
    private float GetColorValue(string color)
    {
        float o = System.Convert.ToSingle(color);
        if (o > 1)
        {
            o = o / 255f;
        }
        return o;
    }
    public void OutPut()
    {
        // Runs every Update, so outPutJson always shows the live fields. _curJson is set to the
        // same text, so InPut skips it.
        tempData.bloomColor = GetColorString(bloomColor);
        tempData.bloomColor2 = GetColorString(bloomColor2);
        tempData.colorPos = colorPos;
        tempData.flowSpeed = flowSpeed;
        tempData.iterations = iterations;
        tempData.blurSpread = blurSpread;
        tempData.blurStrength = blurStrength;
        tempData.downSample = downSample;
        tempData.strength = strength;
        tempData.bloomFactor = bloomFactor;

        var curJson = JsonMapper.ToJson(tempData);
        outPutJson = curJson;

        _curJson = curJson;

    }

    private string GetColorString(Color color)
    {
        // White becomes "1|1|1|1", which GetColorValue reads back unchanged.
        return string.Join("|", new float[] { color.r, color.g, color.b ,color.a });
    }
    public class OutPutData
    {
        public string bloomColor;
        public string bloomColor2;
        public double colorPos;
        public double flowSpeed;
        public int iterations;
        public double blurSpread;
        public double blurStrength;
        public int downSample;
        public double strength;
        public double bloomFactor;
    }
    /// <summary>
    /// 摧毁时释放绑定的RenderTexture,防止内存泄漏
    /// </summary>
    private void OnDestroy()
    {
        if (bloomCameraTargetRenderTexture != null)
        {
            RenderTexture.ReleaseTemporary(bloomCameraTargetRenderTexture);
            bloomCameraTargetRenderTexture = null;
        }
        if (currBloomCamera != null)
        {
           // DestroyImmediate removes the child camera object in the same call, along with its
           // Camera.
           GameObject.DestroyImmediate(currBloomCamera.gameObject);
           currBloomCamera = null;
        }
        currCamera = null;
        bloomShader = null;
        if (bloomMaterial != null)
        {
            Destroy(bloomMaterial);
        }
        bloomMaterial = null;
    }

    /// <summary>
    /// 设置泛光摄像机的显示区域大小，（大小会影响泛光显示亮区的多少）
    /// </summary>
    /// <param name="size"></param>
    public void SetBloomSize(float size)
    {
        // Changes the bloom camera's view size, and with it how much of the scene feeds the bright
        // area; it needs OnStart to have created that camera.
        currBloomCamera.orthographicSize = size;
    }

  
}
