/*
 * Keeps a single scene-wide instance that turns on multi-touch input and, at Start, copies the
 * lens rotation, angle and distance from a GameConfig as defaults before resetting its touch
 * state. The static CameraResetDefault writes those copies back into the config and saves them to
 * PlayerPrefs, so it needs an instance whose Start has already run.
 */
using UnityEngine;
using DG.Tweening;

public class CameraZoom : MonoBehaviour
{
    /// <summary>
    /// Set once in Awake; both static methods reach the component through it.
    /// </summary>
    static CameraZoom _instance;
    public const string CAMERQ_ZOOM_ANGLE = "CAMERQ_ZOOM_ANGLE";
    public const string CAMERQ_ZOOM_DISTANCE = "CAMERQ_ZOOM_DISTANCE";
    public const string CAMERQ_ZOOM_ANGLE_Y = "CAMERQ_ZOOM_ANGLE_Y";
    public GameConfig gameConfig;

    public float distanceRate = 0.13f;
    public float rotationRate = 0.2f;

    public int maxDistance = 14;
    public int minDistance = 8;
    public int maxAngle = 38;
    public int minAngle = 32;
    
   
    [HideInInspector]
    public float ameraLensRotationDefault;
    [HideInInspector]
    public float cameraAngleDefault;
    [HideInInspector]
    public float cameraDistanceDefault;

    bool cleared;
    bool _overUI = false;
    Vector3 point1, point2;
    Vector3 _zoomPos;
    float _lastMag;
    float _rotationPosX = float.MinValue;
    bool _rotateTouch1;
    bool _rotateTouch2;

    public static void Enable(bool val)
    {
        // Does nothing before any instance has awoken.
        if (_instance)
        {
            _instance.enabled = val;
        }
    }
    void Awake()
    {
        if (_instance != null)
        {
            // A second instance fails here, so the first one stays registered.
            throw new UnityException();
        }
        _instance = this;
        Input.multiTouchEnabled = true;
    }
    void Start()
    {
        InitZoom();
    }

    void InitZoom()
    {
        // An unassigned inspector field falls back to the shared GameConfig.instance.
        if (!gameConfig)
        {
            gameConfig = GameConfig.instance;
        }
        // Read once at Start, so a reset restores these values rather than later config changes.
        ameraLensRotationDefault = gameConfig.cameraLensRotation;
        cameraAngleDefault = gameConfig.cameraAngle;
        cameraDistanceDefault = gameConfig.cameraDistance;

        Clear();
    }

    void Clear()
    {
        _lastMag = 0;
        _zoomPos.Set(0,0,0);
        _rotationPosX = float.MinValue;
        _rotateTouch1 = false;
        _rotateTouch2 = false;
        _overUI = false;
        cleared = true;
    }
    void ResetDefault()
    {
            gameConfig.cameraLensRotation = ameraLensRotationDefault;
            gameConfig.cameraAngle = cameraAngleDefault;
            gameConfig.cameraDistance = cameraDistanceDefault;
            // Stores each restored value under its matching public key.
            PlayerPrefs.SetFloat(CAMERQ_ZOOM_ANGLE, gameConfig.cameraAngle);
            PlayerPrefs.SetFloat(CAMERQ_ZOOM_DISTANCE, gameConfig.cameraDistance);
            PlayerPrefs.SetFloat(CAMERQ_ZOOM_ANGLE_Y, gameConfig.cameraLensRotation);
    }
    public static void CameraResetDefault()
    {
        _instance.ResetDefault();
    }
}
