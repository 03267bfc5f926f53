/*
 * Names three despawn modes, Destroy, Inactive and Invisible, numbered zero to two.
 */
namespace GameResource
{
    public enum DespawnType
    {
        Destroy,
        Inactive,
        Invisible,
    }
}
