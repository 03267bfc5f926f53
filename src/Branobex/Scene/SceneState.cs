/*
 * Names three scene states, Init, Longin and Game, numbered zero to two.
 */
namespace Branobex.Scene
{
  public enum SceneState
    {
        Init,
        Longin,
        Game
    }
}
