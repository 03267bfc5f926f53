/*
 * Tick that calls timerHandler each time more than _delay has accumulated, either _repeat times or
 * forever when _repeat is 0. When the repeats run out it calls completeHandler and invalidates
 * itself.
 */
namespace Branobex.Utils
{
    public class Timer : Tick
    {
        private float _delay = 0;
        private float _time = 0;
        private int _repeat = 0;
        public delegate void OnTimerHandler(float delay);
        public OnTimerHandler timerHandler = null;
        public delegate void OnCompleteHandler();
        public OnCompleteHandler completeHandler = null;
        public Timer(float delay, int repeat = 0)
        {
            _delay = delay;
            _repeat = repeat;
            _time = 0;
        }
        public override void Update(float delay)
        {
            if (isPause)
                return;
            // At most one firing happens per Update and the surplus carries over; timerHandler
            // gets the frame step, not the period. Example: delay 1, repeat 2, steps of 0.6 fire
            // at 1.2 (leaving 0.2) and at 1.4 (leaving 0.4), then complete.
            _time += delay;
            if (_time > _delay)
            {
                _time -= _delay;
                if (timerHandler != null)
                    timerHandler(delay);
                if (_repeat > 0)
                {
                    _repeat--;
                    if (_repeat == 0)
                    {
                        if (completeHandler != null)
                            completeHandler();
                        isValid = false;
                    }
                }
            }
        }

        public void resetTime()
        {
            this._time = 0;
        }
    }
}
