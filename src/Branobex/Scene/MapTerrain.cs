using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace Branobex.Scene
{
    /// <summary>
    /// The map's walk data for Lua: the terrain grid, its doors and path finding. World x runs
    /// along the grid's y axis and world z along its x axis, as Grid and MapDebug have it.
    /// </summary>
    public class MapTerrain
    {
        /// <summary>Suffixes of the obstacle and area files that sit beside a terrain file.</summary>
        public const string OBSTACLE_FLG = "_obstacle";
        public const string AREAID_FLG = "_areaid";

        private static MapTerrain _instance;
        private static RaycastHit _hit;

        private Grid _grid;
        private AStar _astar;
        private MapObstacle _obstacle;
        private string _terrainPath;

        public static MapTerrain GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MapTerrain();
            }
            return _instance;
        }

        public Grid grid
        {
            get { return _grid; }
        }

        /// <summary>
        /// Reads the terrain file, and the area file beside it when there is one. A relative path is
        /// taken under the persistent data folder.
        /// </summary>
        public void InitTerrain(string path)
        {
            byte[] data = LoadData(path);
            if (data == null)
            {
                Logger.LogError("MapTerrain: no terrain data " + path);
                return;
            }
            if (_obstacle != null)
            {
                _obstacle.Clear();
                _obstacle = null;
            }
            _terrainPath = path;
            _grid = new Grid(data, LoadData(path + AREAID_FLG));
            _astar = new AStar(_grid);
        }

        public void InitTerrain(string path, Action onComplete)
        {
            InitTerrain(path);
            if (onComplete != null)
            {
                onComplete();
            }
        }

        /// <summary>Reads the doors of the terrain last loaded.</summary>
        public void InitObstacle()
        {
            if (_grid == null)
            {
                return;
            }
            byte[] data = LoadData(_terrainPath + OBSTACLE_FLG);
            if (data != null)
            {
                _obstacle = new MapObstacle().Init(_grid, data);
            }
        }

        public void InitObstacle(Action onComplete)
        {
            InitObstacle();
            if (onComplete != null)
            {
                onComplete();
            }
        }

        private static byte[] LoadData(string path)
        {
            string file = Path.Combine(Application.persistentDataPath, path);
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        public void ChangeObstacleState(int id, bool open)
        {
            if (_obstacle != null)
            {
                _obstacle.ChangeObstacleState(id, open);
            }
        }

        /// <summary>
        /// Waypoints after the start as "x,z;x,z;..." in world units, the target last. Empty when
        /// there is no path.
        /// </summary>
        public string FindPath(Vector3 start, Vector3 end)
        {
            if (_grid == null)
            {
                return "";
            }
            List<Vector2> path = _astar.FindPath(start.z, start.x, end.z, end.x);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < path.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(';');
                }
                sb.Append(path[i].y.ToString(CultureInfo.InvariantCulture)).Append(',').Append(path[i].x.ToString(CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        public Vector3 GetOffsetEnable(Vector3 pt, int angle, float speed)
        {
            return _grid.GetOffsetEnable(pt, angle, speed);
        }

        public int GetCanMoveAngel(Vector3 pt, int angle, float speed)
        {
            return _grid.GetCanMoveAngel(pt.z, pt.x, angle, speed);
        }

        /// <summary>Whether the straight walk of dis from pt at angle (degrees from world z) is clear.</summary>
        public bool IsPathWalkable(Vector3 pt, float angle, float dis)
        {
            float rad = angle * Mathf.Deg2Rad;
            return !_grid.isBalkPath(pt.z, pt.x, pt.z + Mathf.Cos(rad) * dis, pt.x + Mathf.Sin(rad) * dis);
        }

        /// <summary>Area of the cell under pt; 0 off the grid or on a blocked cell.</summary>
        public int GetAreaId(Vector3 pt)
        {
            GridNode node = _grid.getNode(pt.z, pt.x);
            return node != null && node.walkable ? node.areaid : 0;
        }

        /// <summary>Area of the walkable cell nearest to pt.</summary>
        public int GetPointAreaId(Vector3 pt)
        {
            return _grid.GetPointAreaId(pt.z, pt.x);
        }

        public bool IsInSameGrid(Vector3 a, Vector3 b)
        {
            return GetGridPos(a) == GetGridPos(b);
        }

        public Vector2 GetGridPos(Vector3 pt)
        {
            return new Vector2(_grid.ToRow(pt.z), _grid.ToCol(pt.x));
        }

        public bool IsWalkable(Vector3 pt)
        {
            return _grid.IsWalkable(pt.z, pt.x);
        }

        public bool IsWalkRound(Vector3 pt)
        {
            return _grid.CanWalkRound(_grid.ToRow(pt.z), _grid.ToCol(pt.x));
        }

        /// <summary>The target is walkable and in the start's area, the only area a path keeps to.</summary>
        public bool CanWalkTo(Vector3 start, Vector3 end)
        {
            return IsWalkable(end) && GetPointAreaId(start) == GetAreaId(end);
        }

        /// <summary>The straight line between the points is clear.</summary>
        public bool IsWalkPath(Vector3 start, Vector3 end)
        {
            return !_grid.isBalkPath(start.z, start.x, end.z, end.x);
        }

        public bool CheckInTerrain(Vector3 pt)
        {
            return _grid.CheckInTerrain(pt);
        }

        public Vector3 GetWalkPoint(Vector3 pt, float angle, float dis)
        {
            return _grid.GetWalkPoint(pt, angle, dis);
        }

        public Vector3 GetJumpFreePoint(Vector3 pt, float angle, float dis)
        {
            return _grid.GetJumpFreePoint(pt, angle, dis);
        }

        /// <summary>pt at the height of the ground below it, or unchanged where there is none.</summary>
        public static Vector3 SampleTerrainPosition(Vector3 pt)
        {
            pt.y = Raycast(pt);
            return pt;
        }

        public static void SampleTerrainPositionAndSetPos(GameObject go)
        {
            go.transform.position = SampleTerrainPosition(go.transform.position);
        }

        public static void SampleTerrainPositionAndSetPos(Component c)
        {
            c.transform.position = SampleTerrainPosition(c.transform.position);
        }

        public static void SampleTerrainPositionAndSetPos(GameObject go, Vector3 pt)
        {
            go.transform.position = SampleTerrainPosition(pt);
        }

        public static void SampleTerrainPositionAndSetPos(Component c, Vector3 pt)
        {
            c.transform.position = SampleTerrainPosition(pt);
        }

        public static float Raycast(Vector3 pt)
        {
            return Raycast(pt, AssetConst.PHY_LAYER);
        }

        /// <summary>
        /// Height of the first collider on the layers below (x, z), cast down from 100 over 200
        /// units as Grid.CheckInTerrain does; pt.y when nothing is hit.
        /// </summary>
        public static float Raycast(Vector3 pt, int layerMask)
        {
            if (Physics.Raycast(new Vector3(pt.x, 100f, pt.z), Vector3.down, out _hit, 200f, layerMask))
            {
                return _hit.point.y;
            }
            return pt.y;
        }
    }
}
