/*
 * Three small option enums. In DisableCondition and Direction, -1 means reverse, 1 means forward
 * and 0 means neither, so a value can act as a direction sign.
 */
namespace AnimationOrTween
{
    [DoNotObfuscateNGUI]
    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1
    }

    [DoNotObfuscateNGUI]
    public enum EnableCondition
    {
        DoNothing = 0,
        /// <summary>
        /// Implicitly 1, and IgnoreDisabledState follows as 2.
        /// </summary>
        EnableThenPlay,
        IgnoreDisabledState,
    }

    [DoNotObfuscateNGUI]
    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    };
}
