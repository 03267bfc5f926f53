/*
 * Position record for one grid cell, where only walkable and areaid change after creation.
 * walkable can be set only within the assembly, which MapObstacle does, and areaid is filled in by
 * Grid.InitTerrain. Grid builds each node with its x index as row and its y index as col, and
 * point is the cell's world position.
 */
using UnityEngine;

namespace Branobex.Scene
{
    public class GridNode
    {
        private int _areaid;
        private int _col;
        private int _row;
        private bool _walkable;
        private Vector2 _point;

        public GridNode(int row, int col, float x, float y, bool walkable)
        {
            this._row = row;
            this._col = col;
            this._point = new Vector2(x, y);
            this._walkable = walkable;
        }

        public int col
        {
            get { return this._col; }
        }
        public int row
        {
            get { return this._row; }
        }
        public Vector2 point
        {
            get { return _point; }
        }
        public float x
        {
            get { return _point.x; }
        }
        public float y
        {
            get { return _point.y; }
        }
        public bool walkable
        {
            get { return this._walkable; }
            // Grid, AStar and MapObstacle share the same node objects, so a change here is seen by
            // every later query.
            internal set { this._walkable = value; }
        }
        public int areaid
        {
            get
            {
                return _areaid;
            }
            set
            {
                _areaid = value;
            }
        }

        public override string ToString()
        {
            return string.Format("GridNode[col={0},row={1},able={2}]",
                                 this.col,
                                 this.row,
                                 this.walkable);
        }
    }
}
