/*
 * Loads groups of grid cells keyed by id that can be switched between walkable and blocked, using
 * the node objects held by the Grid so each switch affects later path and walk queries.
 */
using System;
using System.Text;
using System.Collections.Generic;
#region MapObstacle
namespace Branobex.Scene
{

    public class MapObstacle
    {
        private Dictionary<int, ObstacleInfo> _infos = new Dictionary<int, ObstacleInfo>();
        public Dictionary<int, ObstacleInfo> infos
        {
            get { return this._infos; }
        }
        /// <summary>
        /// Each record holds an id and a cell count as 32-bit integers, then count pairs of row and
        /// col. Cells the grid lacks are created walkable, and a repeated id makes Dictionary.Add
        /// throw.
        /// </summary>
        public MapObstacle Init(Grid grid, byte[] data)
        {
            Clear();
            int len = data.Length;
            int n = 0;
            while (n < len)
            {
                int id = BitConverter.ToInt32(data, n);
                n += 4;
                int num = BitConverter.ToInt32(data, n);
                n += 4;
                ObstacleInfo info = new ObstacleInfo();
                info.id = id;
                info.num = num;
                info.obstacles = new GridNode[num];
                for (int i = 0; i < num; i++)
                {
                    int row = BitConverter.ToInt32(data, n);
                    n += 4;
                    int col = BitConverter.ToInt32(data, n);
                    n += 4;
                    GridNode node = grid.getNodeBy(row, col);
                    if (node == null)
                    {
                        node = grid.CreateNode(row, col);
                    }
                    info.obstacles[i] = node;
                }
                _infos.Add(id, info);
            }
            return this;
        }
        /// <summary>
        /// Unknown ids are ignored; open makes every cell of the group walkable, and closed makes
        /// every one blocked.
        /// </summary>
        public void ChangeObstacleState(int id, bool open)
        {
            ObstacleInfo info = null;
            if (_infos.TryGetValue(id, out info))
            {
                if (open)
                {
                    info.Open();
                }
                else
                {
                    info.Close();
                }
            }
        }
        /// <summary>
        /// Empties each group's node array before clearing the map; walkability already written to
        /// the grid nodes is left as it is.
        /// </summary>
        public void Clear()
        {
            if (_infos.Count > 0)
            {
                foreach (ObstacleInfo v in _infos.Values)
                {
                    v.Clear();
                }
            }
            _infos.Clear();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (ObstacleInfo v in _infos.Values)
            {
                sb.Append(v).Append(',');
            }
            return sb.ToString();
        }
    }
    public class ObstacleInfo
    {
        internal int id;
        internal int num;
        internal GridNode[] obstacles;
        /// <summary>
        /// Only Open and Close change this flag; loading does not touch the cells' walkability.
        /// </summary>
        internal bool isOpen = true;
        public void Open()
        {
            isOpen = true;
            for (int i = num - 1; i >= 0; i--)
            {
                obstacles[i].walkable = isOpen;
            }
        }
        public void Close()
        {
            isOpen = false;
            for (int i = num - 1; i >= 0; i--)
            {
                obstacles[i].walkable = isOpen;
            }
        }

        /// <summary>
        /// Drops only this group's references to the nodes; the grid keeps them with their current
        /// walkability.
        /// </summary>
        public void Clear()
        {
            for (int i = num - 1; i >= 0; i--)
            {
                obstacles[i] = null;
            }
            this.obstacles = null;
        }

        public override string ToString()
        {
            return string.Format("[ObstacleInfo:id={0},num={1},isOpen={2}]", id, num, isOpen);
        }
    }
}
#endregion
