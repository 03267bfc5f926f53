using UnityEngine;
using UnityEngine.Profiling;

public class ShowFPS : MonoBehaviour
{
    public float updateInterval = .5f;  //更新时间间隔；

    private double lastInterval;        //上一次间隔；
    private int frames = 0;             //帧数；
    private float currFPS;              //当前FPS；
    private int totalFrames;            //总帧数
    private float totalFPS;            //FPS累计
    private float avgFPS;              //平均帧数

    void Start()
    {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    /// <summary>
    /// Every updateInterval seconds of real time, FPS is that window's frames divided by its time.
    /// For example, 30 frames in 0.5 s gives 60.
    /// </summary>
    void Update()
    {
        frames++;
        float deltaTime = Time.realtimeSinceStartup;
        if (deltaTime > lastInterval + updateInterval)
        {
            currFPS = (float)(frames / (deltaTime - lastInterval));
            totalFPS += currFPS;
            frames = 0;
            lastInterval = deltaTime;
            totalFrames++;
            // The average is taken over window samples, not over frames.
            avgFPS = totalFPS / totalFrames;
        }
    }

    void OnGUI()
    {
        // The heap size is divided by 1024 as an integer, so the kb value is rounded down.
        GUILayout.Label(string.Format("FPS:{0},avgFPS:{1},Mem:{2}kb", currFPS.ToString("f2"), avgFPS.ToString("f2"), Profiler.usedHeapSizeLong / 1024));
    }

    public string getAvgFps()
    {
        return avgFPS.ToString("f2");
    }
}
