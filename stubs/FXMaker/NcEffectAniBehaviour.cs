// Stand-in for FXMaker's NcEffectAniBehaviour: the base of its animated effect components, which
// keeps the run state, replays, and tells its ancestors when the animation has ended.
using UnityEngine;

public class NcEffectAniBehaviour : MonoBehaviour
{
    public enum NC_ANI_RUN_STATE
    {
        NONE,
        RUNING,
        END
    }

    /// <summary>The message sent upwards, with this component, when the animation ends; empty sends none.</summary>
    public string m_OnEndAniFunction = "OnEndAnimation";

    protected NC_ANI_RUN_STATE m_RunState = NC_ANI_RUN_STATE.NONE;
    protected float m_fStartTime;

    protected virtual void Start()
    {
        if (m_RunState == NC_ANI_RUN_STATE.NONE)
        {
            ResetAnimation();
        }
    }

    public NC_ANI_RUN_STATE GetAnimationState()
    {
        return m_RunState;
    }

    public virtual void ResetAnimation()
    {
        m_fStartTime = Time.time;
        m_RunState = NC_ANI_RUN_STATE.RUNING;
    }

    public void RePlay()
    {
        ResetAnimation();
    }

    /// <summary>A derived animation calls this when it has played to its end.</summary>
    protected void EndAnimation()
    {
        m_RunState = NC_ANI_RUN_STATE.END;
        if (!string.IsNullOrEmpty(m_OnEndAniFunction))
        {
            gameObject.SendMessageUpwards(m_OnEndAniFunction, this, SendMessageOptions.DontRequireReceiver);
        }
    }
}
