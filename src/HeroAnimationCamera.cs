/*
 * Renders a child camera into a temporary RenderTexture and shows it on the parent's UITexture,
 * sized from that widget. Orthographic cameras claim a numbered slot in a static table shared by
 * all instances and are moved far along x, so each slot's view stays apart. Awake reads the widget
 * size, Start picks the anti-aliasing level and builds the texture, and Update rebuilds it each
 * frame while canCreateTexture is set. Update also keeps the PostProcessLayer's enabled flag in
 * step with three switches.
 */
using UnityEngine;
using System.Collections.Generic;
using Core.Utilities;
using UnityEngine.Rendering.PostProcessing;

public class HeroAnimationCamera : MonoBehaviour
{
	private Camera _heroCamera;
    private List<string> _animationName;
    public bool posAdjust = false;
    
    public Camera heroCamera
    {
        get
        {
            if (_heroCamera == null)
            {
                _heroCamera = GetComponentInChildren<Camera>();
            }
            return _heroCamera;
        }
    }

	/// <summary>
	/// Set in Awake for orthographic cameras only; only those take part in the slot table.
	/// </summary>
	private bool isAdd = false;
	public static int index = 0;
	/// <summary>
	/// Maps a slot number to an in-use flag. Slots are added as 1, 2, 3 and so on, and a freed slot
	/// is reused before a new one is added.
	/// </summary>
	private static Dictionary<int, bool> state = new Dictionary<int, bool>();
	private int idx = -1;
	
	private void OnEnable()
	{
        if (isAdd)
        {
	        idx = -1;
            // Looks for the lowest free slot among keys 1 to Count. Trace: with no instances none
            // is found, index becomes 1, slot 1 is added and the camera moves to x = 100000; a
            // second instance gets slot 2 at x = 200000; if the first is then disabled, the next
            // enable reuses slot 1.
            for (int a = 1; a <= state.Count; a++)
            {
                if (!state[a])
                {
                    idx = a;
                    break;
                }
            }

            index++;
            if (idx == -1)
	        {
		        state.Add(index, true);
		        idx = index;
	        }

            state[idx] = true;
            heroCamera.transform.localPosition = Vector3.right * idx * 100000;
        }
    }

	private void OnDisable()
    {
        if (isAdd)
        {
            // Resetting idx to -1 keeps OnDestroy from freeing the same slot a second time after a
            // disable.
            index--;
			state[idx] = false;
			idx = -1;
		}
    }

    [HideInInspector]
    public int texture_width = 512;
    [HideInInspector]
    public int texture_height = 512;

    private int depthBuffer = 24;

    public List<GameObject> effectAjustObj = new List<GameObject>();


	private void Awake()
	{
        if (heroCamera != null && heroCamera.orthographic)
            isAdd = true;

        // Requires a UITexture on the parent; its starting size is kept so later resizes scale
        // from the original size, not from an already scaled one.
        _targetTexture = transform.parent.GetComponent<UITexture>();
        _originImgSize = new Vector2(_targetTexture.width, _targetTexture.height);
        SetTexture();
    }

    private Vector2 _originImgSize = Vector2.zero;
    [HideInInspector]
    public bool canCreateTexture = true;
    
    public bool needResize;
    
    private UITexture _targetTexture;

    private void SetTexture()
    {
        if (needResize)
        {
            // Scales against a 750-unit NGUI height: at a height of 1500 the rate is 2, so a
            // 256x256 widget becomes 512x512.
            var fRate = UIUtil.NGUISize().y / 750f;
            _targetTexture.width = Mathf.CeilToInt(_originImgSize.x * fRate);
            _targetTexture.height = Mathf.CeilToInt(_originImgSize.y * fRate);
        }
        texture_width = _targetTexture.width;
        texture_height = _targetTexture.height;
    }

	private UnityEngine.RenderTexture tempTex;

	private void Start()
    {
	    // If the Lua call returns null, the default anti-aliasing of 1 stays.
	    object a = LuaClientBranobex.InvokeFunction("QualitySetting.GetTextureAntiAliasing", null, null, null);
	    if (a != null)
		    antiAliasing = System.Convert.ToInt32(a);
	    CreateCameraTexture();
    }

	private int antiAliasing = 1;

    public bool setUsePostProcess = true;
	private bool _usePostProcess = false;
	private bool _currentPostProcessSwitch = false;
	private bool _postProcessSwitch;
	
	public void CreateCameraTexture()
	{
		if (_targetTexture == null)
		{
            return;
        }
        _postProcessSwitch = true;
		heroCamera.enabled = true;
		// Releases the previous texture first, releasing tempTex separately only when it differs
		// from the camera's texture. Since targetTexture is then null, the block below always
		// allocates a fresh texture at the current size.
		if (heroCamera.targetTexture != null)
		{
			RenderTexture.ReleaseTemporary(heroCamera.targetTexture);
			if (tempTex != heroCamera.targetTexture)
				RenderTexture.ReleaseTemporary(tempTex);
			heroCamera.targetTexture = null;
			tempTex = null;
		}

		if (heroCamera.targetTexture == null)
		{ 
			// Half-float color with a 24-bit depth buffer at the widget's pixel size; pixelRect
			// matches so the camera fills the whole texture.
			tempTex = RenderTexture.GetTemporary(texture_width, texture_height, depthBuffer, RenderTextureFormat.ARGBHalf, RenderTextureReadWrite.Default, antiAliasing);
			tempTex.filterMode = FilterMode.Bilinear;
			heroCamera.clearFlags = CameraClearFlags.SolidColor;
			heroCamera.targetTexture = tempTex;
			heroCamera.pixelRect = new Rect(0, 0, texture_width, texture_height);
		}

        _targetTexture.mainTexture = heroCamera.targetTexture;
    }

    public void ClearCameraTexture()
    {
        // Turning _postProcessSwitch off makes the next SetPostProcess disable the layer.
        _postProcessSwitch = false;
        heroCamera.enabled = false;
        
        if (heroCamera.targetTexture != null)
        {
            RenderTexture.ReleaseTemporary(heroCamera.targetTexture);
            if (tempTex != heroCamera.targetTexture)
                RenderTexture.ReleaseTemporary(tempTex);
            heroCamera.targetTexture = null;
            tempTex = null;
        }
    }

    private void Update()
    {
        if (canCreateTexture)
        {
            SetTexture();
            CreateCameraTexture();
        }
        
        SetPostProcess();
    }

    #region PostProcess

    private Addons.PostProcessingExtend.Scripts.PostProcessingController
        _controller;

    private bool _controllerSwitch = false;
    private PostProcessLayer _postProcessLayer = null;
    private void SetPostProcess()
    {
        if(_controller == null)
        {
            // Prefers the controller on the main camera and otherwise searches the scene; without
            // one, post-processing is left untouched.
            _controller = Camera.main != null ? Camera.main.GetComponent<Addons.PostProcessingExtend.Scripts.PostProcessingController>() : FindObjectOfType<Addons.PostProcessingExtend.Scripts.PostProcessingController>();
        }
        
        if(_controller == null)
        {
            return;
        }

        if (_postProcessLayer == null && !_isLoadingPost)
        {
            _postProcessLayer = GetComponent<PostProcessLayer>();
            if (_postProcessLayer == null)
            {
                // _isLoadingPost stops repeated add requests while the layer script is being added
                // through the callback.
                _isLoadingPost = true;
                Util.DynamicAddLayerScript(gameObject, () =>
                {
	                _isLoadingPost = false;
                    _postProcessLayer = GetComponent<PostProcessLayer>();
                    _postProcessLayer.volumeLayer = LayerMask.GetMask("UIModel");
                    // Applies the current flags, since the change check may have run while the
                    // layer was still null.
                    _postProcessLayer.enabled = _controllerSwitch && _usePostProcess && _currentPostProcessSwitch;
                });
            }
        }

        // Acts only when one of the three inputs has changed; the layer is on only when the
        // controller switch, setUsePostProcess and _postProcessSwitch are all true.
        if (_controllerSwitch != _controller.GetSwitch() || _usePostProcess != setUsePostProcess || _currentPostProcessSwitch != _postProcessSwitch)
        {
            _currentPostProcessSwitch = _postProcessSwitch;
	        _usePostProcess = setUsePostProcess;
            _controllerSwitch = _controller.GetSwitch();
            if (_postProcessLayer != null)
            {
                _postProcessLayer.enabled = _controllerSwitch && _usePostProcess && _currentPostProcessSwitch;
            }
        }
    }

    private bool _isLoadingPost;
    

    #endregion
    
	public Vector3 GetOriginImgSize()
	{
		// The stored Vector2 converts to a Vector3 with z = 0.
		return _originImgSize;
	}

	private void OnDestroy()
    {
        if (isAdd && idx > -1)
        {
            index--;
            state[idx] = false;
            idx = -1;
        }

        // Releases the camera's texture, clears the parent widget's texture, then releases tempTex
        // only if it is a different texture.
        if (heroCamera.targetTexture != null)
        {
            RenderTexture.ReleaseTemporary(heroCamera.targetTexture);
        }

        var targetTexture = this.transform.parent.GetComponent<UITexture>();
        targetTexture.mainTexture = null;
        
        if (tempTex != null && tempTex != heroCamera.targetTexture)
            RenderTexture.ReleaseTemporary(tempTex);
        tempTex = null;
	}
}
