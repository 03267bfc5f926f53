/*
 * Finds a walking route between two world points on a Grid and returns it as a list of waypoints.
 * FindPath first snaps both points to walkable cells and returns the target alone when the
 * straight line between them is clear. Otherwise it runs an 8-neighbour A* search over cells in
 * the start's area, collapses straight runs of the resulting cell chain, and drops the corners
 * that the line test lets it skip. Search nodes come from the ObjectPool and are all collected in
 * tempNode, so FindPath can return them in one pass. The waypoint lists are static, so every
 * instance shares them and each call overwrites the list an earlier call returned.
 */
using UnityEngine;
using System.Collections.Generic;
using Core;

namespace Branobex.Scene
{
    public class AStar
    {
        /// <summary>
        /// Upper bound on node expansions in _SearchPath; once it is reached the search gives up
        /// and returns null.
        /// </summary>
        private const int COST_MAXVALUE = 100000;
        /// <summary>
        /// Eight triples of row offset, column offset and step cost: 10 for a straight step and 14
        /// for a diagonal one, close to 10·√2.
        /// </summary>
        private static int[] NEARBY = new int[] {
            -1, -1, 14, 0, -1, 10, 1, -1, 14,
            1, 0, 10, 1, 1, 14, 0, 1, 10,
            -1, 1, 14, -1, 0, 10
        };
        private List<AStarNode> _openList = new List<AStarNode>();
        private AStarNode _startNode;
        private AStarNode _endNode;
        private AStarNode _curNode;

        private Grid _grid;
        private int _gridHeight;
        private int _gridWidth;
        /// <summary>
        /// Indexed [col,row] like the grid storage. Any non-zero value blocks re-entry, so a cell
        /// is queued at most once and keeps the g and parent from its first discovery.
        /// </summary>
        private byte[,] _closeSet;//0.未判断，1.不再开启列表中,99在开启列表中
        /// <summary>
        /// Every AStarNode taken from the pool during one FindPath call, so all of them can be
        /// handed back at its end.
        /// </summary>
        private static List<AStarNode> tempNode = new List<AStarNode>();
        /// <summary>
        /// vList holds the returned waypoints; after a searched path it is reassigned to pList, so
        /// both then refer to the same list.
        /// </summary>
        private static List<Vector2> vList = new List<Vector2>();
        private static List<Vector2> pList = new List<Vector2>();

        /// <summary>
        /// A null grid leaves the instance without one; InitGrid must then be called before
        /// FindPath.
        /// </summary>
        public AStar(Grid grid = null)
        {
            if (grid != null)
            {
                InitGrid(grid);
            }
        }

        public void InitGrid(Grid grid)
        {
            _grid = grid;
            _gridHeight = _grid.gridHeight;
            _gridWidth = _grid.gridWidth;
            _closeSet = null;//为了重新申请二维数组的大小
        }

        public void Destroy()
        {
            _closeSet = null;
            _openList.Clear();
            _openList = null;
        }

        /// <summary>
        /// 寻路
        /// </summary>
        public List<Vector2> FindPath(float startX, float startY, float endX, float endY)
        {
            vList.Clear();
            tempNode.Clear();
            // Both lookups write hasAmend, so after the second one it only tells whether the end
            // point was moved.
            bool hasAmend = false;
            _startNode = ObjectPool.GetInstance<AStarNode>().init(_grid.getAbleNodeBy(startX, startY, ref hasAmend));
            _endNode = ObjectPool.GetInstance<AStarNode>().init(_grid.getAbleNodeBy(endX, endY, ref hasAmend));
            tempNode.Add(_startNode);
            tempNode.Add(_endNode);
            // An empty list comes back when either point has no walkable cell nearby or both snap
            // to the same cell.
            if (_startNode.node != null && _endNode.node != null && _startNode.node.walkable && _endNode.node.walkable && _startNode.node != _endNode.node)
            {
                //需要修正终点
                Vector2 v = hasAmend ? new Vector2(_endNode.node.x, _endNode.node.y) : new Vector2(endX, endY);
                // The clear-line test also fails on any sample in another area than the start
                // cell's; when it passes, the route is just the target point.
                if (!_grid.isBalkPath(startX, startY, v.x, v.y, _startNode.node.areaid))
                {
                    vList.Clear();
                    vList.Add(v);
                }
                else
                {
                    // null means no route within the start's area or the expansion cap was hit;
                    // vList then stays empty.
                    List<GridNode> path = _SearchPath();
                    if (path != null)
                    {
                        // _OptimizationPath returns points ordered from the start cell toward the
                        // cell before the end; the end cell itself is never in the chain, and the
                        // target point is appended in its place.
                        vList = _OptimizationPath(path);
                        vList.RemoveAt(0);//第一个是当前位置
                        //插入终点
                        vList.Add(v);
                    }
                    _openList.Clear();
                }
            }
            for (int i = 0; i < tempNode.Count; i++)
            {
                ObjectPool.ReturnInstance<AStarNode>(tempNode[i]);
            }
            tempNode.Clear();
            _startNode = null;
            _endNode = null;
            _pathNodes.Clear();
            return vList;
        }

        /// <summary>
        /// 路径优化
        /// </summary>
        private List<Vector2> _OptimizationPath(List<GridNode> path)
        {
            // path runs from the cell nearest the end back to the start cell, so the walk goes
            // from the last index down and the output begins at the start cell. nextNode is the
            // last kept point; each earlier cell is tested for a clear line from it, and when that
            // line is blocked the cell just after the tested one becomes the new kept point.
            pList.Clear();
            // A one-cell path holds only the start cell, because the end's parent was the start.
            // end then becomes -2, the loop is skipped and only the start point is emitted.
            int end = path.Count - 1;
            GridNode nextNode = path[end];
            pList.Add(nextNode.point);
            end -= 2;
            while (end >= 0)
            {
                GridNode node = path[end];
                if (_grid.isBalkPath(nextNode, node))
                {
                    nextNode = path[end + 1];
                    pList.Add(nextNode.point);
                    end--;
                }
                else
                {
                    end--;
                }
                // The final node is always added. With a two-node path, end starts at -1, the loop
                // never runs, and the second point is added after it.
                if (end < 0)
                {
                    pList.Add(node.point);
                }
            }
            if (path.Count == 2)
            {
                pList.Add(path[0].point);
            }
            return pList;
        }

        /// <summary>
        /// Allocates on the first search after InitGrid and otherwise zeroes every cell, so each
        /// search costs width×height writes before it begins.
        /// </summary>
        private void _ResetCloseSet()
        {
            if (_closeSet != null)
            {
                for (int i = 0; i < _gridHeight; i++)
                {
                    for (int j = 0; j < _gridWidth; j++)
                    {
                        _closeSet[i, j] = 0;
                    }
                }
            }
            else
            {
                _closeSet = new byte[_gridHeight, _gridWidth];
            }
        }


        /// <summary>
        /// A* 算法寻路
        /// 1. 初始把起始点加入开启列表中
        /// 2. 重复以下步骤:
        ///      i.寻找开启列表中f 值最低的点，将其作为当前点
        ///      ii.将当前点从开启列表中删除，并加入到关闭列表中
        ///      iii.对当前点周围的点进行筛选
        ///           如果该点是不可行走的、在关闭列表中或已在开启列表中，则不处理
        ///           否则把该点加入到开启列表中
        ///      iv.判断结束条件
        ///           如果满足结束条件则结束，找到路径，否则跳到i
        /// 3. 如果开启列表为空，则寻路算法结束，没有找到路径
        /// </summary>
        private List<GridNode> _SearchPath()
        {
            _ResetCloseSet();
            int loop = 0;
            _openList.Add(_startNode);
            // Only cells in the start's area are expanded, so a target in another area is never
            // reached and the search ends with null once the frontier empties.
            int areaid = _startNode.node.areaid;
            while (_openList.Count > 0 && loop < COST_MAXVALUE)
            {
                _curNode = _openList[0];
                _openList.RemoveAt(0);
                _closeSet[_curNode.node.col, _curNode.node.row] = 1;
                // The search stops when the end cell is popped as the lowest-f node, not when it
                // is first queued.
                if (_curNode.node != _endNode.node)
                {
                    //可以走的有八个点，分别枚举出来
                    for (int i = 0; i < 8; i++)
                    {
                        GridNode node = _grid.getNodeBy(_curNode.node.row + NEARBY[i * 3], _curNode.node.col + NEARBY[i * 3 + 1]);
                        if (node != null && node.walkable && _closeSet[node.col, node.row] == 0 && areaid == node.areaid)
                        {
                            AStarNode anode = ObjectPool.GetInstance<AStarNode>().init(node);
                            // Entering a cell that touches any missing or unwalkable neighbour
                            // costs 10 more, so routes along walls cost more.
                            bool isCrossBalk = _grid.balkRound(node.row, node.col, 1);
                            float tempg = NEARBY[i * 3 + 2] + _curNode.g + (isCrossBalk ? 10 : 0);
                            // The heuristic is the Manhattan cell distance and is not scaled to
                            // the 10/14 step costs. For example, a cell 3 rows and 4 columns from
                            // the end gets h = 7, while one straight step adds 10 to g.
                            float temph = Mathf.Abs(node.row - _endNode.node.row) + Mathf.Abs(node.col - _endNode.node.col);
                            float tempf = tempg + temph;
                            anode.g = tempg;
                            anode.f = tempf;
                            anode.parent = _curNode;
                            _AddNode(anode);
                            tempNode.Add(anode);
                            // Set right after queueing so a later neighbour cannot queue the same
                            // cell again.
                            _closeSet[node.col, node.row] = 99;
                        }
                    }
                }
                else
                {
                    // _endNode is a different pooled object from the queued node for the end cell,
                    // so the parent link is copied over for _GetPath to start from.
                    _endNode.parent = _curNode.parent;
                    return _GetPath();
                }
                loop++;
            }
            return null;
        }

        private static readonly List<GridNode> _pathNodes = new List<GridNode>();

        private List<GridNode> _GetPath()
        {
            // Walks the parent chain from the end cell's parent back to the start and keeps only
            // the end points of straight runs; the end cell is left out and the start cell is
            // added last.
            _pathNodes.Clear();

            AStarNode p;
            p = _endNode;
            p = _endNode.parent;
            while (p != _startNode)
            {
                _pathNodes.Add(p.node);
                AStarNode pp = p.parent;
                if (_startNode == pp)
                {
                    break;
                }
                // dx/dy is the step from p to its parent, and the inner loop follows ancestors
                // while they stay on p + step·l. Example: p (5,5), parent (5,4), then (5,3), then
                // (4,2). (5,3) lies on the line and (4,2) does not, so p jumps to (5,3) and (5,4)
                // is skipped.
                int dx = pp.node.row - p.node.row;
                int dy = pp.node.col - p.node.col;
                int l = 1;
                do
                {
                    l++;
                    AStarNode item = pp.parent;
                    if (item.node.row != p.node.row + dx * l || item.node.col != p.node.col + dy * l)
                    {
                        break;
                    }
                    pp = item;
                } while (pp != _startNode);
                p = pp;
            }
            _pathNodes.Add(_startNode.node);
            return _pathNodes;
        }

        /**
         * 排序插入节点
         * 
         * */
        private void _AddNode(AStarNode node)
        {
            if (_openList.Count == 0)
            {
                _openList.Add(node);
                return;
            }
            // Binary insertion keeps _openList ascending by f. On equal f the new node goes in
            // front of the equal entry that was found, or in front of the head or the last entry
            // when it ties with those.
            float tf = node.f;
            float cf = _openList[0].f;
            int min = 0;
            int max = _openList.Count;
            if (tf <= cf)
            {
                _openList.Insert(0, node);
                return;
            }
            cf = _openList[max - 1].f;
            if (tf > cf)
            {
                _openList.Insert(max, node);
                return;
            }
            if (tf == cf)
            {
                _openList.Insert(max - 1, node);
                return;
            }
            int tindex = 0;
            while (true)
            {
                // Example: with f values [10,20,30] and tf 25, the middle entries 20 and then 30
                // narrow min and max to 2, 25 < 30, and the node is inserted at index 2.
                if (min == max)
                {
                    cf = _openList[min].f;
                    if (tf > cf)
                    {
                        _openList.Insert(min + 1, node);
                        return;
                    }
                    _openList.Insert(min, node);
                    return;
                }
                //现计算中间值
                tindex = min + (max - min) / 2;
                cf = _openList[tindex].f;
                if (tf < cf)
                {
                    max = tindex;
                }
                else if (tf > cf)
                {
                    min = tindex + 1;
                }
                else
                {
                    break;
                }
            }
            _openList.Insert(tindex, node);
        }

        /**
         * 寻找节点位置,使用二分法
         * 
         * */
        private void _RemoveNode(AStarNode node)
        {
            float tf = node.f;
            int min = 0;
            int max = _openList.Count;
            int tindex = 0;
            float cf = 0f;
            while (true)
            {
                //现计算中间值
                tindex = min + (max - min) / 2;
                cf = _openList[tindex].f;
                if (tf < cf)
                {
                    max = tindex;
                }
                else if (tf > cf)
                {
                    min = tindex + 1;
                }
                else
                {
                    break;
                }
            }
            for (int i = tindex; i < max; i++)
            {
                if (node == _openList[i])
                {
                    _openList.RemoveAt(i);
                    return;
                }
            }
            for (int i = tindex - 1; i >= 0; i--)
            {
                if (node == _openList[i])
                {
                    _openList.RemoveAt(i);
                    return;
                }
            }
        }
    }
}
