using UnityEngine;
using Unity.Collections;

/// <summary>
/// this is a effect depth component, may be used to adjust draw call +1, for ui's enffect   
/// </summary>

public class EffectUIDepth : MonoBehaviour 
{
	/// <summary>
	/// The original UI for gettng depth
	/// </summary>
	public UIWidget target;

	/// <summary>
	/// if the Depth offset , default is 1.
	/// </summary>
	public int offset = 1;

	Renderer[] m_renderers;

	bool needUpdate = false;

	void Start() {
		// Includes inactive children so renderers switched on later still get the queue.
		m_renderers = this.gameObject.GetComponentsInChildren<Renderer> (true);
		needUpdate = true;
	}

    /// <summary>
    /// Re-enabling asks for a new depth, since the panel's draw call may have changed meanwhile.
    /// </summary>
    void OnEnable() {
		needUpdate = true;
    }

	void Update() {
		if (needUpdate)
			ResetDepth ();
	}

	/// <summary>
	/// Resets the draw call depth.
	/// </summary>
	void ResetDepth() {
		
		// The widget's draw call can be missing for some frames, so the flag stays set and the
		// next Update retries.
		if (target && target.drawCall) {
			// One above the widget's queue draws the effect just over it; for example, queue 3000
			// with offset 1 gives 3000 + 1 = 3001.
			int depth = target.drawCall.renderQueue + offset;
			foreach (var r in m_renderers) {
				// Reading .material gives each renderer its own material copy, so shared materials
				// are not changed.
				r.material.renderQueue = depth;
			}

			needUpdate = false;
		}
	} // end ResetDepth

} // end class


/// <summary>
/// this is a effect depth component, may be used to adjust draw call +1, for ui's enffect   
/// </summary>
/// 
public class EffectUIDepthAnchor : MonoBehaviour
{
	/// <summary>
	/// if the Depth offset , default is 1.
	/// </summary>
	public int offset = 1;
	/// <summary>
	/// The target UIPanel will need UIEffectDepth
	/// </summary>
	public UIPanel targetPanel;
	/// <summary>
	/// The original UI 
	/// </summary>
	public UIWidget target;
	/// <summary>
	/// My material renderers
	/// </summary>
	Renderer[] _renderers;
	/// <summary>
	/// is old depth
	/// </summary>
	[ReadOnly]
	public int lastDepth;


	/// <summary>
	/// Add EffectUIDepthAnchor to gameobject
	/// </summary>
	/// <param name="go">target gameobject</param>
	/// <param name="target">target UIWidget</param>
	/// <param name="offset">Depth offset,default is 1</param>
	/// <param name="targetPanel">target UIPanel</param>
	public static void AddAnchor(GameObject go, UIWidget target = null, int offset = 1, UIPanel targetPanel = null)
	{
		if (go) 
		{
			EffectUIDepthAnchor d = NGUITools.AddMissingComponent<EffectUIDepthAnchor>(go);
			d.target = target;
			d.offset = offset;
			// Detaches from any previous panel before the new one is set, so the old panel does
			// not keep this anchor.
			if (d.targetPanel != null)
			{
				d.targetPanel.RemoveUIEffectDepth(d);
			}
			d.targetPanel = targetPanel;
			if (d.targetPanel != null && d.isActiveAndEnabled)
			{
				d.targetPanel.AddUIEffectDepth(d);
			}
		}
	}

	void Start()
	{
		_renderers = this.GetComponentsInChildren<Renderer>(true);
	}

	void OnEnable()
	{
		if (target == null) 
		{
			// Falls back to the nearest parent widget when none was assigned.
			target = this.transform.GetComponentInParent<UIWidget>();
		}
		if (targetPanel != null)
		{
			targetPanel.AddUIEffectDepth(this);
		}
	}

	void CheckHasPanel()
	{
		if (targetPanel == null) 
		{
			// Searched every frame until a panel is found; after that it registers once.
			targetPanel = NGUITools.FindInParents<UIPanel> (this.gameObject);
			if (targetPanel != null)
			{
				targetPanel.AddUIEffectDepth(this);
			}
		}
	}

	void Update() {
		CheckHasPanel ();
	}

	/// <summary>
	/// Resets the draw call depth.
	/// </summary>
	public void UpdateRenderQueue() {

		if (target == null || target.drawCall == null || targetPanel == null)
		{
			return;
		}
		// An anchor can join its panel before its Start has run.
		if (_renderers == null)
		{
			_renderers = this.GetComponentsInChildren<Renderer>(true);
		}

		int depth = target.drawCall.renderQueue + offset;
		// Materials are touched only when the depth changes, not every frame.
		if (lastDepth != depth)
		{
			lastDepth = depth;
			for (int i = 0; i < _renderers.Length; i++)
			{
				foreach (var m in _renderers[i].materials)
				{
					if (m != null && m != null)
					{
						m.renderQueue = this.lastDepth;
					}
				}
			}
		}
	} // end UpdateRenderQueue

	void OnDisable()
	{
		if (targetPanel != null)
		{
			targetPanel.RemoveUIEffectDepth(this);
		}
	}
} // end class
