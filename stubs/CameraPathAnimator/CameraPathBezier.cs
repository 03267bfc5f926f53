// Stand-in for the Camera Path Animator asset's path (CameraPathBezier): control points with
// tangent handles joined by cubic Bézier curves, sampled by path percentage, with an arc-length
// table that turns a share of the path's length into a path percentage.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CameraPathBezierControlPoint
{
    /// <summary>In the path's local space.</summary>
    public Vector3 position;
    /// <summary>Handle towards the next point, relative to position; the backward handle mirrors it.</summary>
    public Vector3 forwardControlPoint;
    public Quaternion rotation = Quaternion.identity;

    public Vector3 backwardControlPoint { get { return -forwardControlPoint; } }
}

public class CameraPathBezier : MonoBehaviour
{
    public List<CameraPathBezierControlPoint> controlPoints = new List<CameraPathBezierControlPoint>();
    /// <summary>Joins the last point back to the first.</summary>
    public bool loop;
    /// <summary>What an animator on this path looks at; none follows the points' rotations.</summary>
    public Transform target;
    public int storedValueArraySize = 200;

    float[] m_StoredArcLengths;
    float m_StoredTotalArcLength;

    public int numberOfControlPoints { get { return controlPoints.Count; } }

    public int numberOfCurves
    {
        get
        {
            int count = controlPoints.Count;
            return count < 2 ? 0 : (loop ? count : count - 1);
        }
    }

    public float storedTotalArcLength
    {
        get
        {
            if (m_StoredArcLengths == null)
            {
                RecalculateStoredValues();
            }
            return m_StoredTotalArcLength;
        }
    }

    public Vector3 GetPathPosition(float percentage)
    {
        return GetPathPosition(percentage, false);
    }

    /// <summary>The point at percentage (0..1) along the curves; local gives it in the path's space.</summary>
    public Vector3 GetPathPosition(float percentage, bool local)
    {
        Vector3 p = Vector3.zero;
        if (numberOfCurves == 0)
        {
            if (controlPoints.Count == 1)
            {
                p = controlPoints[0].position;
            }
        }
        else
        {
            float t;
            int i = CurveAt(percentage, out t);
            CameraPathBezierControlPoint a = controlPoints[i];
            CameraPathBezierControlPoint b = controlPoints[(i + 1) % controlPoints.Count];
            float u = 1f - t;
            p = u * u * u * a.position + 3f * u * u * t * (a.position + a.forwardControlPoint)
                + 3f * u * t * t * (b.position + b.backwardControlPoint) + t * t * t * b.position;
        }
        return local ? p : transform.TransformPoint(p);
    }

    public Quaternion GetPathRotation(float percentage)
    {
        return GetPathRotation(percentage, false);
    }

    /// <summary>The control points' rotations, blended along the curve that holds percentage.</summary>
    public Quaternion GetPathRotation(float percentage, bool local)
    {
        Quaternion q = Quaternion.identity;
        if (numberOfCurves == 0)
        {
            if (controlPoints.Count == 1)
            {
                q = controlPoints[0].rotation;
            }
        }
        else
        {
            float t;
            int i = CurveAt(percentage, out t);
            q = Quaternion.Slerp(controlPoints[i].rotation, controlPoints[(i + 1) % controlPoints.Count].rotation, t);
        }
        return local ? q : transform.rotation * q;
    }

    int CurveAt(float percentage, out float t)
    {
        int curves = numberOfCurves;
        float s = Mathf.Clamp01(percentage) * curves;
        int i = Mathf.Min((int)s, curves - 1);
        t = s - i;
        return i;
    }

    /// <summary>Samples the path into its arc-length table; run it after the points change.</summary>
    public void RecalculateStoredValues()
    {
        int n = Mathf.Max(storedValueArraySize, 2);
        m_StoredArcLengths = new float[n + 1];
        Vector3 last = GetPathPosition(0f);
        for (int k = 1; k <= n; k++)
        {
            Vector3 p = GetPathPosition((float)k / n);
            m_StoredArcLengths[k] = m_StoredArcLengths[k - 1] + Vector3.Distance(last, p);
            last = p;
        }
        m_StoredTotalArcLength = m_StoredArcLengths[n];
    }

    /// <summary>The path percentage at which the given share (0..1) of the path's length is reached.</summary>
    public float RecalculatePercentage(float percentage)
    {
        float total = storedTotalArcLength;
        if (total <= 0f)
        {
            return percentage;
        }
        float length = Mathf.Clamp01(percentage) * total;
        int n = m_StoredArcLengths.Length - 1;
        int lo = 0;
        int hi = n;
        while (lo < hi)
        {
            int mid = (lo + hi) / 2;
            if (m_StoredArcLengths[mid] < length)
            {
                lo = mid + 1;
            }
            else
            {
                hi = mid;
            }
        }
        if (lo == 0)
        {
            return 0f;
        }
        float a = m_StoredArcLengths[lo - 1];
        float b = m_StoredArcLengths[lo];
        return (lo - 1 + (b > a ? (length - a) / (b - a) : 0f)) / n;
    }
}
