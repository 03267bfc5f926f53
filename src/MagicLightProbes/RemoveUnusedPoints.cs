/*
 * Runs as a coroutine pass that drops debug-accepted points on the last column or at depth
 * zPointsCount. It yields frames so progress can be shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MagicLightProbes
{
    public class RemoveUnusedPoints
    {
        public IEnumerator ExecutePass(MagicLightProbes parent)
        {
            parent.currentPass = "Romoving Unused Points...";
            parent.currentPassProgressCounter = 0;
            parent.currentPassProgressFrameSkipper = 0;

            // remove last points
            List<MLPPointData> pointsToRemove = new List<MLPPointData>();

            // Removal happens only in debug mode, after sub-volumes have been divided.
            if (parent.debugMode && parent.subVolumesDivided.Count > 0)
            {
                for (int i = 0; i < parent.debugAcceptedPoints.Count; i++)
                {
                    if (parent.debugAcceptedPoints[i].col == parent.xPointsCount - 1 ||
                        parent.debugAcceptedPoints[i].depth == parent.zPointsCount)
                    {
                        pointsToRemove.Add(parent.debugAcceptedPoints[i]);
                    }

                    // Yields a frame only when running in the foreground and UpdateProgress
                    // reports that a yield is due.
                    if (!parent.isInBackground && parent.UpdateProgress(parent.debugAcceptedPoints.Count, 100))
                    {
                        yield return null;
                    }
                }
                // Points are removed in a second loop because removing them while indexing the
                // first loop would skip elements.
                for (int p = 0; p < pointsToRemove.Count; p++)
                {
                    parent.debugAcceptedPoints.Remove(pointsToRemove[p]);
                }
            }

            pointsToRemove.Clear();
            // The flag is reset on every path, even when nothing was removed.
            parent.calculatingVolumeSubPass = false;
        }
    }
}
