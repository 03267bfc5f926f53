/*
 * Makes this object's camera copy the main UI camera, render into a temporary texture sized to the
 * NGUI screen, and blur each frame in OnRenderImage before it is shown on an assigned UITexture.
 * Update recreates the texture whenever the size changes, and OnDisable and OnDestroy release it.
 * showModel sets whether the UIModel and UIModelEffect layers are culled.
 */
using Core.Utilities;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UIDynamicGaussianBlur : UISelfComponent
{
	#region inner logic
	public Shader gaussianBlurShader;

	private Material gaussianBlurMaterial;

	private bool _showModel = true;
	
	[Range(0, 4)]
	public int iterations = 3;
	
	[Range(0.2f, 3.0f)]
	public float blurSpread = 0.6f;

    [Range(1, 8)]
    public int downSample = 2;

	protected Material material
	{
		get
		{
			if (gaussianBlurMaterial == null)
			{
				// Built from the shader on first use; DontSave keeps it out of the scene, which is
				// why OnDestroy destroys it.
				gaussianBlurMaterial = new Material(gaussianBlurShader) {hideFlags = HideFlags.DontSave};				
			}

			return gaussianBlurMaterial;
		}
	}

    private UITexture _uiTexture;
    public UITexture uiTexture
    {
		get
		{
			return _uiTexture;
		}

        set
		{    
			// Setting a different value clears the old texture first.
			if (value != _uiTexture)
			{
				if (_uiTexture != null)
				{
	                _uiTexture.mainTexture = null;
	            }
                _uiTexture = value;
                UpdateUITexture();
            }		    
        }
    }

	private RenderTexture _renderTexture;
	private Camera _uiCamera;
    public bool showModel
    {
	    get
	    {
		    return _showModel;
	    }

	    set
	    {
		    if (value != _showModel)
		    {
			    _showModel = value;
			    UpdateCameraLayer();
		    }
	    }
    }

    private int _textureWidth;
	private int _textureHeight;

	private readonly Vector2 _originImgSize = new Vector2(1334, 750);

	void Awake()
	{
		gaussianBlurShader = Resourcer.GetShader("Custom/Gaussian Blur");
	}

	void Update()
	{
		CreateTexture();
	}

	void OnEnable()
	{
		CreateCamera();
		CreateTexture();
	}
	
	void OnDisable()
	{	
		ClearTexture();
	}
	
	private void CreateCamera()
	{
        if (_uiCamera == null)
        {
            // Copies every setting from the camera at UIRootPrefab/Camera, which must exist at
            // this point.
            Camera temp = GameObject.Find("UIRootPrefab/Camera").GetComponent<Camera>();
            _uiCamera = gameObject.GetComponent<Camera>();
            _uiCamera.CopyFrom(temp);
            UpdateCameraLayer();
        }
    }

    private void UpdateCameraLayer()
    {
        Camera temp = GameObject.Find("UIRootPrefab/Camera").GetComponent<Camera>();
        _uiCamera.cullingMask = temp.cullingMask;
        if (!_showModel)
        {
            // Clears both model layers from the copied mask; layers 8 and 9, for example, give a
            // hide mask of 0x300.
            int modelMask = 1 << LayerMask.NameToLayer("UIModel");
            int modelEffectMask = 1 << LayerMask.NameToLayer("UIModelEffect");
            int hideMask = modelMask | modelEffectMask;
            _uiCamera.cullingMask &= ~hideMask;
        }
	}
	
	private void CreateTexture()
	{
        Vector2 uiSize = UIUtil.NGUISize();
        // Scaling the origin size by these ratios gives back the UI size rounded up, so 1500.2 by
        // 800 becomes 1501 by 800.
        float ratioW = uiSize.x / _originImgSize.x;
        float ratioH = uiSize.y / _originImgSize.y;
        int textureWidth = Mathf.CeilToInt(_originImgSize.x * ratioW);
        int textureHeight = Mathf.CeilToInt(_originImgSize.y * ratioH);
        // Reallocates only when the size changes or the texture was released, so the call every
        // frame stays cheap.
        if (_textureWidth != textureWidth || _textureHeight != textureHeight || _renderTexture == null)
        {
            _textureWidth = textureWidth;
            _textureHeight = textureHeight;
            if (_renderTexture != null)
            {
                RenderTexture.ReleaseTemporary(_renderTexture);
            }
            _renderTexture = RenderTexture.GetTemporary(_textureWidth, _textureHeight, 0, RenderTextureFormat.Default);
            _uiCamera.targetTexture = _renderTexture;
            UpdateUITexture();
        }
	}

    public void UpdateUITexture()
    {
        if (_uiTexture != null && _renderTexture != null)
        {
            _uiTexture.width = _textureWidth;
            _uiTexture.height = _textureHeight;
            _uiTexture.mainTexture = _renderTexture;
        }
	}

    private void OnRenderImage(RenderTexture src, RenderTexture dest)
	{
		if (material != null)
		{
			// Blurs at reduced size; 1334 by 750 with downSample 2 becomes 667 by 375.
			int rtW = src.width / downSample;
			int rtH = src.height / downSample;
			RenderTexture buffer0 = RenderTexture.GetTemporary(rtW, rtH, 0);
			buffer0.filterMode = FilterMode.Bilinear;
			Graphics.Blit(src, buffer0);

			// Each iteration runs shader pass 0 then pass 1 with a wider _BlurSize, 1.0, 1.6 and
			// 2.2 with the defaults, releasing each buffer right after use; zero iterations only
			// downsample and upsample.
			for (int i = 0; i < iterations; i++)
			{
				material.SetFloat("_BlurSize", 1.0f + i * blurSpread);
				RenderTexture buffer1 = RenderTexture.GetTemporary(rtW, rtH, 0);
				Graphics.Blit(buffer0, buffer1, material, 0);
				RenderTexture.ReleaseTemporary(buffer0);
				buffer0 = buffer1;

				buffer1 = RenderTexture.GetTemporary(rtW, rtH, 0);
				Graphics.Blit(buffer0, buffer1, material, 1);
				RenderTexture.ReleaseTemporary(buffer0);
				buffer0 = buffer1;
			}

			Graphics.Blit(buffer0, dest);
			RenderTexture.ReleaseTemporary(buffer0);
		}
		else
		{
			Graphics.Blit(src, dest);
		}
	}

	private void ClearTexture()
	{
		// Detaches the texture from the UITexture before it is released below.
		if (uiTexture != null)
		{
			uiTexture.mainTexture = null;
		}

		if (_uiCamera != null)
		{
			_uiCamera.targetTexture = null;
		}

		if (_renderTexture != null)
		{
			RenderTexture.ReleaseTemporary(_renderTexture);
			_renderTexture = null;
		}
	}
	
	void OnDestroy()
	{
		ClearTexture();
		if (gaussianBlurMaterial != null)
		{
			Destroy(gaussianBlurMaterial);
			gaussianBlurMaterial = null;
		}
	}

    
    #endregion

}
