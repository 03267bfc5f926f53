/*
 * Each frame, renders what a hidden camera sees into a temporary render texture and hands it to
 * this object's Projector material as "_ShadowTex". Start gives the camera the projector's clip
 * planes, field of view, aspect and size. Each Update moves the object to the target plus an
 * offset, then renders. The Projector component must already be on the object when Awake runs.
 */
using UnityEngine;

public class SimpleShadowProjector : MonoBehaviour {

	public int projectorWidth = Screen.width;
	public int projectorHeight =  Screen.height;

	public Transform trfTarget;
    public Vector3 projectorAngle = new Vector3(145, 45, 0);
    public Vector3 offsetPos = Vector3.back * 10;

	private Transform _trf;
	private Camera _pjCamera;
    private RenderTexture _shadowRT;
	private Color _color = new Color(1,1,1,0);
	private Projector _projector;
	private Material _pjMaterial;

    private void Awake()
    {
		_trf = base.transform;
		_projector = base.gameObject.GetComponent<Projector>();
		_pjMaterial = _projector.material;

		_pjCamera = base.gameObject.AddComponent<Camera>();
        // Kept disabled so it renders only through the explicit Render call in Update.
        _pjCamera.enabled = false;
	}

    private void Start()
    {
        _shadowRT = RenderTexture.
			GetTemporary(projectorWidth, projectorHeight, 0,
			RenderTextureFormat.ARGB32);
        _shadowRT.hideFlags = HideFlags.DontSave;

        _pjCamera.targetTexture = _shadowRT;
		_pjCamera.clearFlags = CameraClearFlags.SolidColor;
		_pjCamera.backgroundColor = _color;
	
		// Matching the projector's frustum keeps the texture aligned with the area the projector
		// covers.
		_pjCamera.farClipPlane = _projector.farClipPlane;
		_pjCamera.nearClipPlane = _projector.nearClipPlane;
        _pjCamera.orthographic = _projector.orthographic;
		_pjCamera.fieldOfView = _projector.fieldOfView;
		_pjCamera.aspect = _projector.aspectRatio;
		_pjCamera.orthographicSize = _projector.orthographicSize;
		_pjCamera.depthTextureMode = DepthTextureMode.None;
		_pjCamera.renderingPath = RenderingPath.Forward;

		UpdateAngle();
        UpdatePos();
    }
	
	private void OnDestroy()
	{
        	if (_shadowRT != null)
        	{
			RenderTexture.ReleaseTemporary(_shadowRT);
			_shadowRT = null;
        	}
	}
	
	private void Update()
    {
		UpdatePos();

		_pjMaterial.SetTexture("_ShadowTex", _shadowRT);
		 _pjCamera.Render();
    }

    public void SetCullingMask(int mask)
    {
		_pjCamera.cullingMask = mask;
    }

	public void UpdatePos()
    {
		if(trfTarget == null)
			return;

		_trf.position = trfTarget.position;
		// Translate defaults to local space, so the offset follows the projector's rotation.
		_trf.Translate(offsetPos);
    }
    public void UpdateAngle()
    {
		// Runs only from Start, so a later projectorAngle change applies only when this is called
		// again.
		_trf.rotation = Quaternion.Euler(projectorAngle);
    }
}
