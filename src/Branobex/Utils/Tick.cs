/*
 * Base for per-frame callbacks: each instance adds itself to the TickManager singleton when
 * constructed and is updated until isValid turns false.
 */
namespace Branobex.Utils
{
    public class Tick
    {
        //是否暂停
        public bool isPause = false;
        // 是否有效
        public bool isValid = true;

        public Tick()
        {
            Register();
        }
        private void Register()
        {
            TickManager.GetIns().Register(this);
        }

        public virtual void Update(float delay)
        {
        }
    }
}
