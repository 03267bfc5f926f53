/*
 * Defines one parameterless Update method that every implementing type must provide.
 */
namespace Core.Interface
{
    public interface ITickObject
    {
        void Update();
    }
}
