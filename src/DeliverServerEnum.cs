/// <summary>
/// DeliverServer
/// </summary>
public enum DeliverServerEnum
{
    /// <summary>
    /// default(DeliverServerEnum) is Normal (0), not UnInit or None.
    /// </summary>
    None = -2,
    UnInit = -1,
    Normal = 0,
    Check = 1,
}
