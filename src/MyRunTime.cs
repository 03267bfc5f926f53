/*
 * Blocks application quit from before the splash screen by handling Application.wantsToQuit and
 * running a stored callback instead, until RemoveQuitWait unhooks it.
 */
using UnityEngine;
using System;

public class MyRunTime
{
    private static Action QuitCB;

    public static bool intercept = false;

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSplashScreen)]
    public static void AddQuitWait()
    {
        // intercept keeps the handler from being added twice.
        if (intercept)
        {
            return;
        }
        intercept = true;

        Application.wantsToQuit += DisableQuit;
    }

    public static void RemoveQuitWait()
    {
        if (intercept)
        {
            intercept = false;
            Application.wantsToQuit -= DisableQuit;
        }
    }

    public static bool DisableQuit()
    {
        if (QuitCB != null)
        {
            QuitCB();
        }

        // Returning false cancels every quit request while hooked.
        return false;
    }

    public static void SetQuitAction(Action cb)
    {
        // For a360_pc the hook is not added here, but the startup hook stays until RemoveQuitWait
        // is called.
        if (GameConfig.instance.platformTag != PlatformDataEnum.a360_pc)
        {
            AddQuitWait();
        }
        QuitCB = cb;
    }

    public static void ClearQuitAction()
    {
        QuitCB = null;
    }
}
