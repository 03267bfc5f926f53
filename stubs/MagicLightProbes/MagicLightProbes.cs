// Stand-in for Magic Light Probes' volume component (MagicLightProbes) and its point record
// (MLPPointData): the state its calculation passes read and write, and the progress counter that
// tells a pass when to yield a frame.
using System.Collections.Generic;
using UnityEngine;

namespace MagicLightProbes
{
    public class MagicLightProbes : MonoBehaviour
    {
        public string currentPass;
        public int currentPassProgressCounter;
        public int currentPassProgressFrameSkipper;
        public float currentPassProgress;
        public bool debugMode;
        public bool isInBackground;
        public bool calculatingVolumeSubPass;
        public int xPointsCount;
        public int zPointsCount;
        public List<GameObject> subVolumesDivided = new List<GameObject>();
        public List<MLPPointData> debugAcceptedPoints = new List<MLPPointData>();

        /// <summary>
        /// Counts one step of a pass over total steps; true every framesToSkip steps, when the pass
        /// should give the frame back so its progress shows.
        /// </summary>
        public bool UpdateProgress(int total, int framesToSkip)
        {
            currentPassProgressCounter++;
            currentPassProgress = total > 0 ? Mathf.Clamp01((float)currentPassProgressCounter / total) : 1f;
            currentPassProgressFrameSkipper++;
            if (currentPassProgressFrameSkipper >= framesToSkip)
            {
                currentPassProgressFrameSkipper = 0;
                return true;
            }
            return false;
        }
    }

    public class MLPPointData
    {
        public int col;
        public int depth;
    }
}
