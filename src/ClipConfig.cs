/*
 * Precomputes 64 points evenly spaced on the circle inscribed in the unit square, centred at (0.5,
 * 0.5), starting at the top and running clockwise.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClipConfig
{
    private const int CIRCLE_ACCURACY = 64;
	public static readonly Vector2[] CIRCLE_CLIP_NODES;

	static ClipConfig()
    {
        List<Vector2> posList = new List<Vector2>();
        for (int i = 0; i < CIRCLE_ACCURACY; ++i)
        {
            // Converts i/64 of a full turn to radians; i = 16 gives π/2, the point (1, 0.5).
            float angle = Mathf.PI * i * 360 / CIRCLE_ACCURACY / 180;
            Vector2 node = new Vector2(0.5f + Mathf.Sin(angle) * 0.5f, 0.5f + Mathf.Cos(angle) * 0.5f);
            posList.Add(node);
        }
        CIRCLE_CLIP_NODES = posList.ToArray();
    }
}
