using UnityEngine;

public class Tutorial5 : MonoBehaviour
{
	public void SetDurationToCurrentProgress ()
	{
		// Go through all UITweeners attached to children
		UITweener[] tweens = GetComponentsInChildren<UITweener>();

		foreach (UITweener tweener in tweens)
		{
			// Make the tween last half a second to 2 seconds depending on the slider progress
			tweener.duration = Mathf.Lerp(2, 0.5f, UIProgressBar.current.value);
		}
	}
}
