using UnityEngine;

/// <summary>
/// A 3D sound that keeps to the position of the object it was played on. SoundManager.Step moves
/// it every frame until SoundManager.RemoveFollowAudio drops it, or its object is destroyed.
/// </summary>
public class FollowAudioSource : MonoBehaviour
{
    public GameObject target;
    public AudioSource source;

    public void Init(GameObject target)
    {
        this.target = target;
        if (source == null)
        {
            source = gameObject.AddComponent<AudioSource>();
            source.playOnAwake = false;
            source.spatialBlend = 1f;
        }
        Follow();
    }

    /// <summary>False once the followed object is gone.</summary>
    public bool Follow()
    {
        if (target == null)
        {
            return false;
        }
        transform.position = target.transform.position;
        return true;
    }
}
