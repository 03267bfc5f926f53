using System.Collections.Generic;
using System.Threading;


namespace Core
{
    public class Threader
    {
        private static int _theaderNum = 0;//线程计数
        private List<ThreadStart> _funcs = new List<ThreadStart>();
        private Thread _thread;

        private static Threader _threader;

        //每帧执行线程合并的方法，比单New方法在等待睡眠状态方法更优
        public static void RunFunc(ThreadStart cb)
        {
            if (_threader == null)
            {
                _threader = new Threader();
            }
            _threader.Add(cb);
        }

        /// <summary>
        /// Stops the shared worker and lets go of every dedicated thread. The next RunFunc starts a
        /// fresh worker.
        /// </summary>
        public static void Clear()
        {
            Logger.LogWarning("Threader:Clear()");
            if (_threader != null)
            {
                _threader.Destroy();
                _threader = null;
            }
            lock (_threads) _threads.Clear();
        }

        public static void Remove(Thread t)
        {
            Logger.LogWarning("Threader:Remove()");
            lock (_threads) _threads.Remove(t);
        }

        public static int theadSleepFunc = 10;//合并方法每次执行间隔,合并方法越多间隔应该时间越长
        public static int theadSleepStep = 200;//合并方法空闲时间

        /// <summary>
        /// With aloneThread, this starts a dedicated background thread. The thread is tracked in
        /// _threads until Clear or Remove lets go of it (see Running), and it is returned. Otherwise
        /// the job is queued on the shared worker and null is returned.
        /// </summary>
        public static Thread RunFunc(ThreadStart run, bool aloneThread)
        {
            if (aloneThread)
            {
                Thread thread = new
                Thread(run);
                thread.IsBackground = true; //设为后台线程
                lock (_threads) _threads.Add(thread);//加上线程表
                thread.Start();
                return thread;
            }
            else
            {
                RunFunc(run);//每帧执行的工作线程，
            }
            return null;
        }

        private static List<Thread> _threads = new List<Thread>();//_threads主要用于控制线程中线程的释放

        /// <summary>False once Clear or Remove let go of the calling thread: its loop should end then.</summary>
        public static bool Running { get { lock (_threads) return _threads.Contains(Thread.CurrentThread); } }

        public Threader()
        {
            _thread = new Thread(new ThreadStart(Run));
            // Background threads do not keep the process alive on exit.
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// Delegates compare by target and method, so a job already pending is not queued twice.
        /// </summary>
        public void Add(ThreadStart func)
        {
            lock (_funcs)
            {
                if (!_funcs.Contains(func))
                {
                    _funcs.Add(func);
                }
            }
        }


        /// <summary>
        /// Runs on the worker thread, not Unity's main thread. Each pass runs every queued job
        /// once, empties the queue and sleeps theadSleepFunc ms. When idle it sleeps theadSleepStep
        /// ms.
        /// </summary>
        public void Run()
        {
            while (_thread != null)
            {
                if (_funcs.Count > 0)
                {
                    ThreadStart[] jobs;
                    lock (_funcs)
                    {
                        jobs = _funcs.ToArray();
                        _funcs.Clear();
                    }
                    for (int i = 0, len = jobs.Length; i < len; i++)
                    {
                        if (jobs[i] != null)
                        {
                            try
                            {
                                jobs[i]();
                            }
                            catch (System.Exception e)
                            {
                                Logger.LogWarning("Threader:Run() " + e);
                            }
                        }
                    }
                    Thread.Sleep(theadSleepFunc);
                }
                else
                {
                    Thread.Sleep(theadSleepStep);
                }
            }
        }

        public void Destroy()
        {
            lock (_funcs)
            {
                _funcs.Clear();
            }
            _thread = null;
        }
    }

}
