using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scales the active children of this grid by positionCurve, evaluated at their distance from the
/// middle object along the scroll axis (0 at the middle, 1 at sortDistance), and sorts them so
/// that the nearer a child is, the higher its widgets' depths.
/// </summary>
public class UIScrollViewSRCSort : MonoBehaviour
{
    public AnimationCurve positionCurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 1f));
    public float sortDistance = 500f;
    public int depthStep = 10;

    private GameObject _mid;
    private UIScrollView _scrollView;
    private bool _debug;
    private Transform _nearest;
    private readonly Dictionary<UIWidget, int> _baseDepths = new Dictionary<UIWidget, int>();

    public void SetMidGameObject(GameObject go)
    {
        _mid = go;
    }

    /// <summary>Takes a copy of the curve of the UIScrollViewSRCSort on go.</summary>
    public void SetAnimationCurveData(GameObject go)
    {
        UIScrollViewSRCSort other = go != null ? go.GetComponent<UIScrollViewSRCSort>() : null;
        if (other != null && other.positionCurve != null)
        {
            positionCurve = new AnimationCurve(other.positionCurve.keys);
        }
    }

    /// <summary>With debug on, the child nearest the middle is logged whenever it changes.</summary>
    public void OpendebugMode(bool isOpen)
    {
        _debug = isOpen;
    }

    void LateUpdate()
    {
        if (_mid == null || positionCurve == null)
        {
            return;
        }
        if (_scrollView == null)
        {
            _scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        }
        bool vertical = _scrollView != null && _scrollView.movement == UIScrollView.Movement.Vertical;
        List<KeyValuePair<float, Transform>> children = new List<KeyValuePair<float, Transform>>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (!child.gameObject.activeSelf)
            {
                continue;
            }
            Vector3 p = _mid.transform.InverseTransformPoint(child.position);
            float distance = Mathf.Abs(vertical ? p.y : p.x);
            float scale = positionCurve.Evaluate(sortDistance > 0f ? distance / sortDistance : 0f);
            child.localScale = new Vector3(scale, scale, 1f);
            children.Add(new KeyValuePair<float, Transform>(distance, child));
        }
        children.Sort((a, b) => a.Key.CompareTo(b.Key));
        for (int rank = 0; rank < children.Count; rank++)
        {
            foreach (UIWidget w in children[rank].Value.GetComponentsInChildren<UIWidget>())
            {
                int baseDepth;
                if (!_baseDepths.TryGetValue(w, out baseDepth))
                {
                    baseDepth = w.depth;
                    _baseDepths[w] = baseDepth;
                }
                w.depth = baseDepth + (children.Count - rank) * depthStep;
            }
        }
        Transform nearest = children.Count > 0 ? children[0].Value : null;
        if (_debug && nearest != _nearest && nearest != null)
        {
            Debug.Log("UIScrollViewSRCSort " + name + ": nearest " + nearest.name);
        }
        _nearest = nearest;
    }
}
