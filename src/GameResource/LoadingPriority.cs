/*
 * Ranks loading priority as Low at zero, Normal at one and High at two.
 */
namespace GameResource
{
    public enum LoadingPriority
    {
        Low = 0,
        Normal = 1,
        High = 2
    }
}
