using UnityEngine;

[ExecuteInEditMode]
public class EffectNodeControl : MonoBehaviour {

	private NcEffectAniBehaviour[] _ncEffects;


	/// <summary>
	/// _ncEffects is null until Start runs, so the first enable does not replay anything; only
	/// later re-enables restart the collected effects.
	/// </summary>
	private void OnEnable() {
		if (_ncEffects == null) {
			return;
		}
		NcEffectAniBehaviour node = null;
		for (int i = 0; i < _ncEffects.Length; i++) {
			node = _ncEffects[i];
			if (node != null) {
				node.RePlay();	
			}
		}
	}

	void Start() {
		// Only active children are collected, so effects inactive at Start are never replayed or
		// checked.
		_ncEffects = transform.GetComponentsInChildren<NcEffectAniBehaviour>(false);
	}

	/// <summary>
	/// Hides the whole node once no collected effect reports the running state; any child still
	/// running keeps it visible.
	/// </summary>
	void OnEndAnimation(NcEffectAniBehaviour animation) {
		bool disEffect = true;
		NcEffectAniBehaviour node = null;
		for (int i = 0; i < _ncEffects.Length; i++) {
			node = _ncEffects[i];
			if (node != null) {
				if (node.GetAnimationState() == NcEffectAniBehaviour.NC_ANI_RUN_STATE.RUNING) {
					disEffect = false;
					break;
				}
			}
		}
		if (disEffect) {
			gameObject.SetActive(false);
		}
	}

}
