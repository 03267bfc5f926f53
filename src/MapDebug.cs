/*
 * A debug overlay that draws a pathfinding grid, obstacle cells and paths in the Scene view with
 * gizmos, and shows an on-screen panel that switches obstacles by id. Callers use the static
 * DrawLine and DrawGrid entry points, which only store data on one shared MapDebug component.
 * OnDrawGizmos then reads that data and draws it. The `tester` property finds that component by
 * its GameObject name, or creates it if none exists. Grid and path points are 2D (x, y) and are
 * mapped to world (y, 0, x), then placed on the terrain height by sampling.
 */
using System;
using System.Collections.Generic;
using Branobex.Scene;
using Branobex.Skill;
using Branobex.Scene.Effect;
using Branobex.Effect;
using Spine;
using Branobex.Entity;

using UnityEngine;
using Grid = Branobex.Scene.Grid;

public class MapDebug : MonoBehaviour
{
    /// <summary>
    /// `flt` switches the OnGUI panel on and off. `showObstacle` controls whether obstacle cells
    /// are drawn in OnDrawGizmos.
    /// </summary>
    public static bool flt = true;
    public static bool showObstacle = false;
    private static int maxAreaNum = 10;
    /// <summary>
    /// `paths` is drawn as a red polyline with spheres. `paths2` is drawn as yellow or green cubes.
    /// </summary>
    public List<Vector3> paths = new List<Vector3>();
    public List<GridNode> paths2 = new List<GridNode>();
    public GameObject target;

    private static MapDebug _tester;
    private int id = 1;

    public Grid grid;

    public MapObstacle obstacle;

    void Start()
    {
    }
    /// <summary>
    /// This lazy singleton first looks for a scene object named "MapDebug" that has this component.
    /// If it finds none, it creates that object. The result is cached in `_tester` until Unity
    /// destroys it.
    /// </summary>
    public static MapDebug tester
    {
        get
        {
            if (_tester == null)
            {
                var debug = GameObject.Find("MapDebug");
                if (debug != null)
                {
                    _tester = debug.GetComponent<MapDebug>();
                }
                if (_tester == null)
                {
                    GameObject go = new GameObject("MapDebug");
                    _tester = go.AddComponent<MapDebug>();
                }

                // DontDestroyOnLoad only applies in play mode, so in the editor outside play mode
                // the object is left as it is.
                if (Application.isPlaying)
                {
                    GameObject.DontDestroyOnLoad(_tester.gameObject);
                }
            }
            return _tester;
        }
    }

    /// <summary>
    /// Maps each 2D point to world space before storing it. For example, the point (3, 5) becomes
    /// (5, 0, 3), and its height is then taken from the terrain.
    /// </summary>
    public static void DrawLine(List<Vector2> paths)
    {
        if (paths == null)
        {
            return;
        }
        List<Vector3> paths3 = new List<Vector3>();
        for (int i = 0; i < paths.Count; i++)
        {
            var point = paths[i];
            paths3.Add(MapTerrain.SampleTerrainPosition(new Vector3(point.y, 0, point.x)));
        }
        DrawLine(paths3);
    }
    public static void DrawLine(List<Vector3> paths)
    {
        if (paths == null)
        {
            return;
        }
        // The caller's list reference is stored, not a copy, so later changes to that list appear
        // in the next gizmo pass.
        tester.paths = paths;
    }

    /// <summary>
    /// A null grid is ignored and the previously stored grid and obstacle stay. Otherwise both are
    /// replaced together.
    /// </summary>
    public static void DrawGrid(Grid grid,MapObstacle _obstacle,int areaMax=10)
    {
        if (grid == null)
        {
            return;
        }
        maxAreaNum = areaMax;
        tester.grid = grid;
        tester.obstacle = _obstacle;
    }

    /// <summary>
    /// Draws nothing until a grid has been set. Walkable nodes are drawn first, then obstacles,
    /// then `paths2` cells, then the `paths` polyline, so later layers draw over earlier ones.
    /// </summary>
    public void OnDrawGizmos()
    {
        if (grid != null)
        {
            // Cubes are 80% of a cell's side so neighbouring cells stay visibly apart. With a side
            // length of 1, each cube is 0.8 wide.
            var wi = grid.SIDE_LENGTH * 0.8f;
            var hi = grid.SIDE_LENGTH * 0.8f;
            var wn = grid.gridWidth;
            var hn = grid.gridHeight;
            for (int mm = 0; mm < wn; mm++)
            {
                for (int nn = 0; nn < hn; nn++)
                {
                    // Unwalkable nodes and empty slots are skipped, so only walkable cells get a
                    // cube coloured by their area id.
                    GridNode ns = grid.getNodeBy(mm, nn);
                    if (ns == null || !ns.walkable)
                        continue;
                    var pps = ns.point;
                    Gizmos.color = _GetAreaColor(ns.areaid);
                    Gizmos.DrawCube(MapTerrain.SampleTerrainPosition(new Vector3(pps.y, 0, pps.x)), new Vector3(hi, hi, wi));
                }
            }

            if (showObstacle && obstacle != null)
            {
                // Each obstacle group gets a single colour, so all of its cells share that colour.
                foreach (var b in obstacle.infos.Values)
                {
                    Gizmos.color = new Color(UnityEngine.Random.Range(0, 1), UnityEngine.Random.Range(0f, 0.5f), UnityEngine.Random.Range(0f,0.5f),0.6f);
                    foreach (var j in b.obstacles)
                    {
                        var pps = j.point;
                        Gizmos.DrawCube(MapTerrain.SampleTerrainPosition(new Vector3(pps.y, 0, pps.x)), new Vector3(hi, hi, wi));
                    }
                }
            }

            if (paths2 != null)
            {
                for (int i = 0; i < paths2.Count; i++)
                {
                    var tile = paths2[i];
                    var end = paths2[i].point;
                    Gizmos.color = Color.yellow;
                    // Walkable cells are drawn yellow and the rest green.
                    if (tile != null && tile.walkable)
                    {
                        Gizmos.DrawCube(MapTerrain.SampleTerrainPosition(new Vector3(end.y, 0, end.x)), new Vector3(hi, hi, wi));
                    }
                    else
                    {
                        Gizmos.color = Color.green;
                        Gizmos.DrawCube(MapTerrain.SampleTerrainPosition(new Vector3(end.y, 0, end.x)), new Vector3(hi, hi, wi));
                    }
                }
            }

            if (paths != null)
            {
                Gizmos.color = Color.red;
                // Starts at index 1 because each segment joins point i-1 to point i, so a path
                // with fewer than two points draws nothing. Debug.DrawLine keeps each segment
                // visible for 0.2 seconds.
                for (int i = 1; i < paths.Count; i++)
                {

                    Debug.DrawLine(paths[i - 1], paths[i], Gizmos.color, 0.2f);
                    Gizmos.DrawSphere(paths[i], 0.1f);
                }

            }
        }

    }

    /// <summary>
    /// Ids 0 to 7 use the fixed palette. Higher ids build a colour from their digits. For example,
    /// id 57 gives sub = 2, block2 = 11 and block = 1, which is Color(0.4, 1.1, 0.1).
    /// </summary>
    public static Color _GetAreaColor(int id)
    {
        if (id < _areaColorList.Length)
            return _areaColorList[id];
        else
        {
            var block = (float)(id / 50);
            var block2 = (float)(id / 5);
            var sub = (float)(id % 5);

            return new Color(sub * 0.2f, block2 * 0.1f, block * 0.1f, 1f);
        }
    }

    /// <summary>
    /// Eight colours, indexed directly by area id 0 to 7.
    /// </summary>
    private static Color[] _areaColorList = new Color[]{
            Color.red,
            Color.green,
            Color.blue,
            Color.yellow,
            Color.cyan,
            Color.magenta,
            Color.white,
            Color.black
    };

    private void OnGUI()
    {
        if (!flt)
            return;

        // The panel starts one eighth of the way across the screen. A 1334-pixel-wide screen gives
        // an x of 166.
        int sx = Screen.width >> 3;
        int sy = 0;
        int w = 100;
        int h = 30;

        if (obstacle != null)
        {
            // `sy += h` moves the row down to y = 30 before the label is placed. The text field
            // and button then reuse the same row.
            GUI.Label(new Rect(sx, sy += h, w, h), "id=");
            int parsedId;
            // Only text that parses as an integer updates `id`. Otherwise the field is redrawn
            // from the last valid id on the next frame.
            if (int.TryParse(GUI.TextField(new Rect(sx + 20, sy, w, h), id.ToString()), out parsedId))
            {
                id = parsedId;
            }

            // Each click flips `open` and sends the new state for the current id, so the label
            // always shows the action the next click will take.
            if (GUI.Button(new Rect(sx + w + 25, sy, w, h), open ? "关障碍" : "开障碍"))
            {
                open = !open;
                obstacle.ChangeObstacleState(id, open);
            }
        }
    }
    /// <summary>
    /// One shared flag covers every id, so after switching ids the first click sends the opposite
    /// of the last state sent, not that obstacle's own state.
    /// </summary>
    bool open = false;

}
