// Stand-in for FXMaker's NcEffectAniBehaviour: the base of its animated effect components, which
// keeps the run state and replays.
using UnityEngine;

public class NcEffectAniBehaviour : MonoBehaviour
{
    public enum NC_ANI_RUN_STATE
    {
        NONE,
        RUNING,
        END
    }

    protected NC_ANI_RUN_STATE m_RunState = NC_ANI_RUN_STATE.NONE;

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
        m_RunState = NC_ANI_RUN_STATE.RUNING;
    }

    public void RePlay()
    {
        ResetAnimation();
    }
}
