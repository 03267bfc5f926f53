using UnityEngine;

/// <summary>
/// A shock wave over the camera's image: a ring rippling out from the screen centre, drawn by its
/// shader in OnRenderImage. Enabling the component starts a wave; Update spreads it by waveSpeed
/// screen units per second and turns the component off once the ring has left the screen.
/// </summary>
[RequireComponent(typeof(Camera))]
public class CameraEffect : MonoBehaviour
{
    // The farthest screen point from the centre, in screen units (0..1 across).
    private const float MaxWaveDistance = 0.7072f;

    public Shader shader;

    // Ripple frequency over distance from the ring.
    public float distanceFactor = 60.0f;

    // Ripple phase speed over time.
    public float timeFactor = -30.0f;

    // Strength of the distortion.
    public float totalFactor = 1.0f;

    public float waveWidth = 0.3f;

    public float waveSpeed = 0.3f;

    private static CameraEffect _instance;

    private Material material;

    private float waveStartTime;

    public static CameraEffect instance
    {
        get { return _instance; }
    }

    public Material _Material
    {
        get
        {
            if (material == null && shader != null)
            {
                material = new Material(shader);
                material.hideFlags = HideFlags.DontSave;
            }
            return material;
        }
    }

    private void Awake()
    {
        _instance = this;
    }

    private void OnEnable()
    {
        waveStartTime = Time.time;
        UpdateMaterial(0f);
    }

    private void Update()
    {
        float curWaveDistance = (Time.time - waveStartTime) * waveSpeed;
        UpdateMaterial(curWaveDistance);
        if (curWaveDistance - waveWidth > MaxWaveDistance)
        {
            enabled = false;
        }
    }

    private void UpdateMaterial(float curWaveDistance)
    {
        Material mat = _Material;
        if (mat == null)
        {
            return;
        }
        mat.SetFloat("_distanceFactor", distanceFactor);
        mat.SetFloat("_timeFactor", timeFactor);
        mat.SetFloat("_totalFactor", totalFactor);
        mat.SetFloat("_waveWidth", waveWidth);
        mat.SetFloat("_curWaveDis", curWaveDistance);
    }

    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (_Material == null)
        {
            Graphics.Blit(source, destination);
            return;
        }
        Graphics.Blit(source, destination, _Material);
    }

    private void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
        if (material != null)
        {
            DestroyImmediate(material);
        }
    }
}
