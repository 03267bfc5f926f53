// Stand-in for the Camera Path Animator asset's player (CameraPathBezierAnimator): moves its target
// along a CameraPathBezier over frames by Time.deltaTime in one of its modes, and calls its
// handlers when it starts, pauses, stops, finishes, loops, turns, and passes a control point.
using UnityEngine;

public class CameraPathBezierAnimator : MonoBehaviour
{
    public enum modes
    {
        once,
        loop,
        reverse,
        reverseLoop,
        pingPong
    }

    public delegate void AnimationStartedEventHandler();
    public delegate void AnimationPausedEventHandler();
    public delegate void AnimationStoppedEventHandler();
    public delegate void AnimationFinishedEventHandler();
    public delegate void AnimationLoopedEventHandler();
    public delegate void AnimationPingPongEventHandler();
    public delegate void AnimationPointReachedEventHandler();
    public delegate void AnimationPointReachedWithNumberEventHandler(int pointNumber);

    public CameraPathBezier _bezier;
    public bool playOnStart = true;
    /// <summary>What moves; left empty, the main camera when isCamera.</summary>
    public Transform animationTarget;
    public bool isCamera = true;
    public bool playing;
    public modes mode = modes.once;
    /// <summary>Even speed along the path's length rather than per curve.</summary>
    public bool normalised = true;
    public float editorTime;
    /// <summary>Seconds for one run over the whole path.</summary>
    public float pathTime = 10f;
    public float _percentage;
    public float sensitivity = 5f;
    public float minX = -90f;
    public float maxX = 90f;
    public bool showPreview = true;
    public bool showScenePreview = true;
    /// <summary>Places the target by its local position and rotation in the path's own space.</summary>
    public bool useLocalPosition;
    /// <summary>Played when this one finishes.</summary>
    public CameraPathBezierAnimator nextAnimation;

    public AnimationStartedEventHandler AnimationStarted;
    public AnimationPausedEventHandler AnimationPaused;
    public AnimationStoppedEventHandler AnimationStopped;
    public AnimationFinishedEventHandler AnimationFinished;
    public AnimationLoopedEventHandler AnimationLooped;
    public AnimationPingPongEventHandler AnimationPingPong;
    public AnimationPointReachedEventHandler AnimationPointReached;
    public AnimationPointReachedWithNumberEventHandler AnimationPointReachedWithNumber;

    /// <summary>Seconds Start waits before playing.</summary>
    public float editorDelayStart;

    bool m_PingPongGoingForward = true;

    /// <summary>Path length per second.</summary>
    public float pathSpeed
    {
        get { return pathTime > 0f ? bezier.storedTotalArcLength / pathTime : 0f; }
        set { pathTime = bezier.storedTotalArcLength / value; }
    }

    public bool isPlaying { get { return playing; } }

    public float percentage { get { return _percentage; } }

    public bool pingPongGoingForward { get { return m_PingPongGoingForward; } }

    public CameraPathBezier bezier
    {
        get
        {
            if (_bezier == null)
            {
                _bezier = GetComponent<CameraPathBezier>();
            }
            return _bezier;
        }
    }

    public Transform lookTarget
    {
        get { return bezier.target; }
        set { bezier.target = value; }
    }

    bool reversed { get { return mode == modes.reverse || mode == modes.reverseLoop; } }

    void Start()
    {
        if (animationTarget == null && isCamera && Camera.main != null)
        {
            animationTarget = Camera.main.transform;
        }
        if (bezier != null)
        {
            bezier.RecalculateStoredValues();
        }
        if (playOnStart)
        {
            if (editorDelayStart > 0f)
            {
                DelayPlay(editorDelayStart);
            }
            else
            {
                Play();
            }
        }
    }

    public void Play()
    {
        if (reversed && _percentage <= 0f)
        {
            _percentage = 1f;
        }
        else if (!reversed && mode != modes.pingPong && _percentage >= 1f)
        {
            _percentage = 0f;
        }
        playing = true;
        UpdateAnimationTarget();
        if (AnimationStarted != null)
        {
            AnimationStarted();
        }
    }

    public void Stop()
    {
        playing = false;
        _percentage = reversed ? 1f : 0f;
        m_PingPongGoingForward = true;
        UpdateAnimationTarget();
        if (AnimationStopped != null)
        {
            AnimationStopped();
        }
    }

    public void Pause()
    {
        playing = false;
        if (AnimationPaused != null)
        {
            AnimationPaused();
        }
    }

    public void Seek(float value)
    {
        _percentage = Mathf.Clamp01(value);
        UpdateAnimationTarget();
    }

    /// <summary>Turns the direction of play.</summary>
    public void Reverse()
    {
        switch (mode)
        {
            case modes.once: mode = modes.reverse; break;
            case modes.reverse: mode = modes.once; break;
            case modes.loop: mode = modes.reverseLoop; break;
            case modes.reverseLoop: mode = modes.loop; break;
            case modes.pingPong: m_PingPongGoingForward = !m_PingPongGoingForward; break;
        }
    }

    /// <summary>The path percentage for a percentage of play time.</summary>
    public float RecalculatePercentage(float percentage)
    {
        return normalised && bezier != null ? bezier.RecalculatePercentage(percentage) : percentage;
    }

    public void DelayPlay(float time)
    {
        Invoke("Play", time);
    }

    public void Update()
    {
        if (!playing || bezier == null || bezier.numberOfCurves == 0)
        {
            return;
        }
        bool forward = mode == modes.once || mode == modes.loop || (mode == modes.pingPong && m_PingPongGoingForward);
        float delta = pathTime > 0f ? Time.deltaTime / pathTime : 1f;
        float from = _percentage;
        float to = forward ? from + delta : from - delta;
        float end = forward ? 1f : 0f;
        if (forward ? to < 1f : to > 0f)
        {
            Advance(from, to);
        }
        else
        {
            Advance(from, end);
            float rest = forward ? to - 1f : -to;
            switch (mode)
            {
                case modes.loop:
                case modes.reverseLoop:
                    if (AnimationLooped != null)
                    {
                        AnimationLooped();
                    }
                    Advance(1f - end, forward ? rest : 1f - rest);
                    break;
                case modes.pingPong:
                    m_PingPongGoingForward = !forward;
                    if (AnimationPingPong != null)
                    {
                        AnimationPingPong();
                    }
                    Advance(end, forward ? 1f - rest : rest);
                    break;
                default:
                    playing = false;
                    UpdateAnimationTarget();
                    if (AnimationFinished != null)
                    {
                        AnimationFinished();
                    }
                    if (nextAnimation != null)
                    {
                        nextAnimation.Play();
                    }
                    return;
            }
        }
        UpdateAnimationTarget();
    }

    /// <summary>Keeps the target aimed at the look target after the frame's other moves.</summary>
    public void LateUpdate()
    {
        if (playing && animationTarget != null && lookTarget != null)
        {
            animationTarget.LookAt(lookTarget);
        }
    }

    /// <summary>Moves the play percentage from one value to another in one direction, reporting the control points passed.</summary>
    void Advance(float from, float to)
    {
        _percentage = Mathf.Clamp01(to);
        int curves = bezier.numberOfCurves;
        float a = RecalculatePercentage(from) * curves;
        float b = RecalculatePercentage(_percentage) * curves;
        if (b > a)
        {
            for (int k = Mathf.FloorToInt(a) + 1; k <= b; k++)
            {
                PointReached(k);
            }
        }
        else
        {
            for (int k = Mathf.CeilToInt(a) - 1; k >= b; k--)
            {
                PointReached(k);
            }
        }
    }

    void PointReached(int k)
    {
        if (AnimationPointReached != null)
        {
            AnimationPointReached();
        }
        if (AnimationPointReachedWithNumber != null)
        {
            AnimationPointReachedWithNumber(k % bezier.numberOfControlPoints);
        }
    }

    void UpdateAnimationTarget()
    {
        if (animationTarget == null || bezier == null || bezier.numberOfControlPoints == 0)
        {
            return;
        }
        float p = RecalculatePercentage(_percentage);
        if (useLocalPosition)
        {
            animationTarget.localPosition = bezier.GetPathPosition(p, true);
        }
        else
        {
            animationTarget.position = bezier.GetPathPosition(p);
        }
        if (lookTarget != null)
        {
            animationTarget.LookAt(lookTarget);
        }
        else if (useLocalPosition)
        {
            animationTarget.localRotation = bezier.GetPathRotation(p, true);
        }
        else
        {
            animationTarget.rotation = bezier.GetPathRotation(p);
        }
    }
}
