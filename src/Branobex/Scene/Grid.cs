/*
 * Holds the walkability grid decoded from a binary terrain blob and answers geometric queries on
 * it. These include world-to-cell conversion, snapping to a nearby walkable cell, straight-line
 * blocking tests, stepwise walks along a heading, and picking a movable heading near a requested
 * angle. Cells are stored as _data[y index, x index] and read through getNodeBy, which returns
 * null out of range, so most queries treat missing and unwalkable cells alike. A GridNode's row is
 * its x index, its col is its y index, and node.x/node.y are its world point. GetOffsetEnable,
 * GetWalkPoint and GetJumpFreePoint feed a Vector3's z to the grid's x axis, while IsWalkable and
 * CheckInTerrain take x and then z.
 */
using System;
using UnityEngine;

namespace Branobex.Scene
{
    public class Grid
    {
        /// <summary>
        /// World size of one cell. SEARCH_UNIT is half of it; it serves as the rounding offset in
        /// ToRow/ToCol and as the step length of the line walks.
        /// </summary>
        public float SIDE_LENGTH;
        public float SEARCH_UNIT;
        private GridNode[,] _data;
        private int _gridWidth = 0;
        private int _gridHeight = 0;
        public Grid(byte[] data, byte[] areaData)
        {
            InitTerrain(data, areaData);
        }
        public int gridWidth
        {
            get { return _gridWidth; }
        }
        public int gridHeight
        {
            get { return _gridHeight; }
        }
        private float _offsetX = 0f;
        public float OffsetX
        {
            get { return _offsetX; }
        }
        private float _offsetY = 0f;
        public float OffsetY
        {
            get { return _offsetY; }

        }
        public void Destroy()
        {
            _data = null;
        }

        public void InitTerrain(byte[] data, byte[] areaData)
        {
            // The header holds five 32-bit integers in the platform byte order. One bit per cell
            // follows, lowest bit first, with the x index varying fastest; bits beyond
            // width×height are ignored.
            int len = data.Length;
            int pos = 0;
            // gridWidth,gridHeight,originx,originy,simple_width,后三个放大100倍
            short areaid = 0;
            // An area blob of at most two bytes holds a single id, which every walkable cell gets
            // when it is positive. Otherwise two bytes are read per walkable cell in the order of
            // the loop below.
            if (areaData != null && areaData.Length <= 2)
            {
                areaid = System.BitConverter.ToInt16(areaData, 0);
            }
            _gridWidth = System.BitConverter.ToInt32(data, pos);
            pos += 4;
            _gridHeight = System.BitConverter.ToInt32(data, pos);
            pos += 4;
            _offsetX = System.BitConverter.ToInt32(data, pos) / 100f;
            pos += 4;
            _offsetY = System.BitConverter.ToInt32(data, pos) / 100f;
            pos += 4;
            SIDE_LENGTH = System.BitConverter.ToInt32(data, pos) / 100f;
            SEARCH_UNIT = SIDE_LENGTH * 0.5f;
            pos += 4;
            _data = new GridNode[_gridHeight, _gridWidth];
            int n = 0;
            for (int i = pos; i < len; i++)
            {
                byte b = data[i];
                for (int j = 0; j < 8; j++)
                {
                    bool able = ((b >> j) & 1) > 0;
                    int row = n / _gridWidth;
                    int col = n % _gridWidth;
                    if (row < _gridHeight)
                    {
                        if (able == true)
                        {
                            float x = _offsetX + col * SIDE_LENGTH;
                            float y = _offsetY + row * SIDE_LENGTH;
                            // Here row is the y index and col the x index; the GridNode
                            // constructor takes them as (col, row), so the node's row is its x
                            // index.
                            _data[row, col] = new GridNode(col, row, x, y, able);
                        }
                        else
                        {
                            _data[row, col] = null;
                        }
                    }
                    n++;
                }
            }
            int d = 0;
            // Area ids are read with the x index in the outer loop, unlike the bit order above,
            // and only walkable cells consume bytes.
            for (int i = 0; i < _gridWidth; i++)
            {
                for (int j = 0; j < _gridHeight; j++)
                {
                    GridNode node = getAbleNode(i, j);
                    if (node != null && areaData != null)
                    {
                        if (areaid > 0)
                        {
                            node.areaid = areaid;
                        }
                        else
                        {
                            short s = System.BitConverter.ToInt16(areaData, d);
                            d += 2;
                            node.areaid = s;
                        }
                    }
                }
            }
        }

        public GridNode getNode(float x, float y)
        {
            int row = ToRow(x);
            int col = ToCol(y);
            return getNodeBy(row, col);
        }
        /// <summary>
        /// Adding half a side rounds to the nearest cell point. With offset 0 and side 1, x 2.4
        /// gives floor(2.9) = 2 and x 2.6 gives floor(3.1) = 3.
        /// </summary>
        public int ToRow(float x)
        {
            return Mathf.FloorToInt((x - _offsetX + SEARCH_UNIT) / SIDE_LENGTH * 1000 * 0.001f);
        }
        public int ToCol(float y)
        {
            return Mathf.FloorToInt((y - _offsetY + SEARCH_UNIT) / SIDE_LENGTH * 1000 * 0.001f);
        }
        /// <summary>
        /// Returns the lower edge of the span that ToRow maps to this row, half a side below that
        /// cell's point from InitTerrain.
        /// </summary>
        public float ToX(int row)
        {
            return row * SIDE_LENGTH - SEARCH_UNIT + _offsetX;
        }

        public float ToY(int col)
        {
            return col * SIDE_LENGTH - SEARCH_UNIT + _offsetY;
        }
        /// <summary>
        /// row is checked against the width and col against the height because storage is
        /// [col,row]. Out-of-range indices, like blocked cells left null at load, give null.
        /// </summary>
        public GridNode getNodeBy(int row, int col)
        {
            if (row >= 0 && row < _gridWidth && col >= 0 && col < _gridHeight)
            {
                return _data[col, row];
            }
            return null;
        }
        /// <summary>
        /// Puts a walkable node at ToX/ToY of its indices, replacing whatever the cell held;
        /// MapObstacle uses it for obstacle cells the terrain left empty.
        /// </summary>
        public GridNode CreateNode(int row, int col)
        {
            var n = new GridNode(row, col, ToX(row), ToY(col), true);
            _data[col, row] = n;
            return n;
        }
        public GridNode getAbleNodeBy(float x, float y, ref bool hasAmend)
        {
            GridNode node = getNode(x, y);
            // hasAmend is true whenever the point's own cell is missing or blocked, even if
            // AmendNode then finds nothing and null is returned.
            hasAmend = node == null || !node.walkable;
            if (hasAmend)
            {
                var row = ToRow(x);
                var col = ToCol(y);
                node = AmendNode(row, col);
            }
            return node;
        }
        public GridNode getAbleNode(int row, int col)
        {
            GridNode node = getNodeBy(row, col);
            if (node != null && node.walkable)
            {
                return node;
            }
            return null;
        }

        /// <summary>
        /// Probes outward at distances 1 up to width+height-1. At each distance it checks only the
        /// four straight and four diagonal cells, in the fixed order col-, col+, row-, row+, then
        /// the diagonals, so the first hit wins ties. Cells off those eight lines are never
        /// returned, and the result is null when none is walkable.
        /// </summary>
        public GridNode AmendNode(int row, int col)
        {
            int num = 1;
            int i = gridWidth + gridHeight;
            GridNode node = null;
            for (; num < i; num++)
            {
                node = getAbleNode(row, col - num);
                if (node != null)
                {
                    break;
                }

                node = getAbleNode(row, col + num);
                if (node != null)
                {
                    break;
                }
                node = getAbleNode(row - num, col);
                if (node != null)
                {
                    break;
                }
                node = getAbleNode(row + num, col);
                if (node != null)
                {
                    break;
                }
                node = getAbleNode(row - num, col - num);
                if (node != null)
                {
                    break;
                }
                node = getAbleNode(row - num, col + num);
                if (node != null)
                {
                    break;
                }
                node = getAbleNode(row + num, col - num);
                if (node != null)
                {
                    break;
                }
                node = getAbleNode(row + num, col + num);
                if (node != null)
                {
                    break;
                }
            }
            return node;
        }



        /// <summary>
        /// Largest deviation in degrees that GetOffsetEnable tries on either side.
        /// </summary>
        int angleEnable = 60;
        float conss = Mathf.PI / 180;
        /// <summary>
        /// Ray origin reused by CheckInTerrain: y stays 100 and x/z are overwritten on each call;
        /// st points straight down.
        /// </summary>
        Vector3 opt = new Vector3(0, 100, 0);
        Vector3 st = new Vector3(0, -1, 0);
        /// <summary>
        /// Tries headings angle−5, angle+5, angle−10 and so on, out to ±60 degrees, probing the
        /// cell two sides ahead. It takes the first cell that is walkable with no blocked
        /// neighbour, then moves pt by speed along that heading (cos on z, sin on x) and takes y
        /// from the terrain sample at that cell. When all 24 probes fail, pt comes back unchanged.
        /// </summary>
        public Vector3 GetOffsetEnable(Vector3 pt, int angle, float speed)
        {
            int len = angleEnable;
            float ptz = pt.z;
            float ptx = pt.x;
            float conss2 = Mathf.PI / 180;
            for (int i = 5; i <= len; i += 5)
            {
                float angle2 = (angle - i) * conss2;
                float cos = Mathf.Cos(angle2);
                float sin = Mathf.Sin(angle2);
                float tz = ptz + cos * SIDE_LENGTH * 2f;
                float tx = ptx + sin * SIDE_LENGTH * 2f;
                GridNode node = this.getNode(tz, tx);
                if (node != null && node.walkable && !this.balkRound(node.row, node.col, 1))
                {
                    var opt = new Vector3(node.y, pt.y, node.x);
                    pt.y = MapTerrain.SampleTerrainPosition(opt).y;
                    pt.x = ptx + sin * speed;
                    pt.z = ptz + cos * speed;
                    return pt;
                }
                float angle3 = (angle + i) * conss2;
                cos = Mathf.Cos(angle3);
                sin = Mathf.Sin(angle3);
                tz = ptz + cos * SIDE_LENGTH * 2f;
                tx = ptx + sin * SIDE_LENGTH * 2f;
                node = this.getNode(tz, tx);
                if (node != null && node.walkable && !this.balkRound(node.row, node.col, 1))
                {
                    var opt = new Vector3(node.y, pt.y, node.x);
                    pt.y = MapTerrain.SampleTerrainPosition(opt).y;
                    pt.x = ptx + sin * speed;
                    pt.z = ptz + cos * speed;
                    return pt;
                }
            }
            return pt;
        }


        /** 标准角度(-180~180) */
        private float _StandardAngle(float angle)
        {
            // Wraps only once, so inputs must lie within (−540, 540); for example 270 becomes −90
            // and −200 becomes 160.
            if (angle > 180f)
            {
                angle -= 360f;
            }
            else if (angle < -180f)
            {
                angle += 360f;
            }

            return angle;
        }
        /** 通过指定角度,取得格子坐标 */
        private Vector2 GetNodePosByAngelEx(int row, int col, float angle)
        {
            // Picks the straight neighbour the heading points at: [−45,45) gives row+1, [45,135)
            // gives col+1, [−135,−45) gives col−1, and the rest give row−1. Only an angle still
            // out of range after one wrap leaves the cell unchanged.
            angle = _StandardAngle(angle);
            if (angle < -135)
            {
                row--;
            }
            else if (angle < -45)
            {
                col--;
            }
            else if (angle < 45)
            {
                row++;
            }
            else if (angle < 135)
            {
                col++;
            }


            else if (angle <= 180)
            {
                row--;

            }
            else
            {
                Logger.LogError(" angle 角度错误:" + angle);
            }
            return new Vector2(row, col);
        }

        /** 获取格子移动方向 */
        private int GetNodeAngel(int row, int col, int tRow, int tCol)
        {
            // 0 degrees points along +row and 90 along +col; the result is truncated, so a step of
            // (1,1) gives 45.
            return (int)(Mathf.Atan2((tCol - col), (tRow - row)) * 180 / Mathf.PI);
        }

        /** 获取斜线方向 */
        private int _GetLeanAngel(int row, int col, int tRow, int tCol)
        {
            // For a straight step, shifts the target one cell sideways (−1 tried first) where
            // CanWalkRound accepts it, which makes the step diagonal. For example, from (5,5) to
            // (5,6) with (4,6) accepted, the angle is atan2(1,−1) = 135.
            if (tRow == row)
            {
                if (CanWalkRound(tRow - 1, tCol))
                {
                    tRow = tRow - 1;
                }
                else if (CanWalkRound(tRow + 1, tCol))
                {
                    tRow = tRow + 1;
                }
            }
            else if (tCol == col)
            {
                if (CanWalkRound(tRow, tCol - 1))
                {
                    tCol = tCol - 1;
                }
                else if (CanWalkRound(tRow, tCol + 1))
                {
                    tCol = tCol + 1;
                }
            }
            return GetNodeAngel(row, col, tRow, tCol);
        }
        /** 获取可以移动的方向 */
        public int GetCanMoveAngel(float x, float y, int angle, float speed)
        {
            // Fallbacks in order: keep angle if no neighbour was chosen, or snap to the
            // neighbour's axis angle if that cell passes CanWalkRound. Next, take a diagonal
            // within 90° if the cell is at least walkable, or keep angle when it is within 10° of
            // the axis. Otherwise try the axis turned 90° toward the requested side, and keep
            // angle if that also fails.
            int row = ToRow(x);
            int col = ToCol(y);
            /** 预测角度的格子 */
            Vector2 vNode = GetNodePosByAngelEx(row, col, angle);
            if ((int)vNode.x == row && (int)vNode.y == col)
            {
                return angle;
            }
            /** 预测角度,实际移动方向 */
            int rAngle = GetNodeAngel(row, col, (int)vNode.x, (int)vNode.y);
            /** 预测就在安全的格子中 */
            if (CanWalkRound((int)vNode.x, (int)vNode.y))
            {
                return rAngle;
            }
            if (_IsWalkable((int)vNode.x, (int)vNode.y))
            {
                /** 斜线角度 */
                int leanAngel = _GetLeanAngel(row, col, (int)vNode.x, (int)vNode.y);
                if (leanAngel != rAngle && Mathf.Abs(_StandardAngle(_StandardAngle(angle) - leanAngel)) < 90)
                {
                    return leanAngel;
                }
            }
            /** 预测与实际角度的角度差 */
            int disAngle = (int)_StandardAngle(angle - rAngle);
            /** 角度偏移小于10度,不作修正 */
            if (Mathf.Abs(disAngle) < 10)
            {
                return angle;
            }
            // Example: angle 30 predicts row+1 with rAngle 0; disAngle is 30, so rAngle turns to
            // 90 and col+1 is checked next.
            if (disAngle > 0)
            {
                rAngle += 90;
            }
            else
            {
                rAngle -= 90;
            }
            /** 重新预测还是不能移动在不能移动,反方向都不行就扯淡了 */
            Vector2 vNode2 = GetNodePosByAngelEx(row, col, rAngle);
            if (CanWalkRound((int)vNode2.x, (int)vNode2.y))
            {
                return rAngle;
            }
            return angle;
        }

        public bool CheckInTerrain(Vector3 pt)
        {
            return this.CheckInTerrain(pt.x, pt.z);
        }
        public bool CheckInTerrain(float x, float y)
        {
            opt.x = x;
            opt.z = y;
            RaycastHit opt2;
            // Casts down up to 200 units on AssetConst.PHY_LAYER; any hit counts as inside the
            // terrain.
            Physics.Raycast(opt, st, out opt2, 200f, AssetConst.PHY_LAYER);
            if (opt2.collider != null)
            {
                return true;
            }
            return false;
        }
        public Vector3 GetWalkPoint(Vector3 spt, float angle, float dis)
        {
            // Steps SEARCH_UNIT at a time along the heading (cos on z, sin on x), keeps the point
            // of the last walkable cell and stops at the first blocked one; the final step is
            // clamped to dis. If no sample is walkable, the start's x and z come back, and y is
            // always 0.
            float com = angle / 180 * Mathf.PI;
            float w = 0f;
            float ptx = 0f;
            float ptz = 0f;
            float ResultX = spt.z;
            float ResultZ = spt.x;
            bool iscomm = true;
            while (iscomm)
            {
                w += this.SEARCH_UNIT;
                if (w > dis)
                {
                    iscomm = false;
                    w = dis;

                }
                ptx = spt.z + Mathf.Cos(com) * w;
                ptz = spt.x + Mathf.Sin(com) * w;
                GridNode node = this.getNode(ptx, ptz);
                if (node != null && node.walkable)
                {
                    ResultX = node.x;
                    ResultZ = node.y;
                }
                else
                {
                    iscomm = false;
                }
            }
            return new Vector3(ResultZ, 0, ResultX);
        }

        public Vector3 GetJumpFreePoint(Vector3 spt, float angle, float dis)
        {
            // Same walk as GetWalkPoint, except blocked samples do not stop it, so the farthest
            // walkable sample within dis is returned even past a gap.
            float com = angle / 180 * Mathf.PI;
            float w = 0f;
            float ptx = 0f;
            float ptz = 0f;
            float ResultX = spt.z;
            float ResultZ = spt.x;
            bool iscomm = true;
            while (iscomm)
            {
                w += this.SEARCH_UNIT;
                if (w > dis)
                {
                    iscomm = false;
                    w = dis;

                }
                ptx = spt.z + Mathf.Cos(com) * w;
                ptz = spt.x + Mathf.Sin(com) * w;
                GridNode node = this.getNode(ptx, ptz);
                if (node != null && node.walkable)
                {
                    ResultX = node.x;
                    ResultZ = node.y;
                }
            }
            return new Vector3(ResultZ, 0, ResultX);
        }

        /// <summary>
        /// Takes about ceil(dist/SEARCH_UNIT) samples one SEARCH_UNIT apart, starting after the
        /// start point, so the last one can pass the target. For example, dist 1.2 and unit 0.5
        /// give cnt 2.4 and samples at 0.5, 1.0 and 1.5. A sample blocks when its cell is missing
        /// or unwalkable, in another area while areaId isn't −1, or next to a blocked cell. The
        /// start is never sampled, and equal points return false.
        /// </summary>
        public bool isBalkPath(float sx, float sy, float tx, float ty, int areaId = -1)
        {
            float dist = Mathf.Sqrt((sx - tx) * (sx - tx) + (sy - ty) * (sy - ty));
            float cnt = dist / SEARCH_UNIT;
            float mx = (tx - sx) / cnt;
            float my = (ty - sy) / cnt;
            float px = sx;
            float py = sy;
            while (cnt > 0)
            {
                px += mx;
                py += my;
                GridNode node = getNode(px, py);
                if (node == null || !node.walkable)
                {
                    return true;
                }
                if (areaId != -1 && areaId != node.areaid)
                {
                    return true;
                }
                if (balkRound(node.row, node.col, 1))
                {
                    return true;
                }
                cnt -= 1;
            }
            return false;
        }
        /// <summary>
        /// True if any of the eight cells at distance r on the straight and diagonal lines is
        /// missing or unwalkable, so any cell on the grid border counts as touching a blockage.
        /// </summary>
        public bool balkRound(int row, int col, int r = 1)
        {
            if (getAbleNode(row, col - r) == null)
            {
                return true;
            }
            if (getAbleNode(row, col + r) == null)
            {
                return true;
            }
            if (getAbleNode(row - r, col) == null)
            {
                return true;
            }
            if (getAbleNode(row + r, col) == null)
            {
                return true;
            }
            if (getAbleNode(row - r, col - r) == null)
            {
                return true;
            }
            if (getAbleNode(row - r, col + r) == null)
            {
                return true;
            }
            if (getAbleNode(row + r, col - r) == null)
            {
                return true;
            }
            if (getAbleNode(row + r, col + r) == null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A walkable cell passes when both row neighbours or both col neighbours are walkable. It
        /// also passes when each of its four corners has its diagonal or one of its two adjoining
        /// straight neighbours walkable.
        /// </summary>
        public bool CanWalkRound(int row, int col)
        {
            if (!_IsWalkable(row, col))
            {
                return false;
            }
            if (_IsWalkable(row - 1, col) && _IsWalkable(row + 1, col))
            {
                return true;
            }
            if (_IsWalkable(row, col + 1) && _IsWalkable(row, col - 1))
            {
                return true;
            }
            if (_IsWalkable(row - 1, col - 1) || _IsWalkable(row - 1, col) || _IsWalkable(row, col - 1))
            {
                if (_IsWalkable(row - 1, col + 1) || _IsWalkable(row - 1, col) || _IsWalkable(row, col + 1))
                {
                    if (_IsWalkable(row + 1, col + 1) || _IsWalkable(row + 1, col) || _IsWalkable(row, col + 1))
                    {
                        if (_IsWalkable(row + 1, col - 1) || _IsWalkable(row + 1, col) || _IsWalkable(row, col - 1))
                        {
                            return true;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        public bool IsWalkable(float x, float y)
        {
            GridNode node = getNode(x, y);
            if (node == null)
            {
                return false;
            }
            return node.walkable;
        }

        private bool _IsWalkable(int row, int col)
        {
            GridNode node = getNodeBy(row, col);
            return node != null && node.walkable;
        }
        public bool IsWalkable(Vector2 pt)
        {
            return IsWalkable(pt.x, pt.y);
        }
        public bool IsWalkable(Vector3 pt)
        {
            return IsWalkable(pt.x, pt.z);
        }

        public bool isBalkPath(GridNode sNode, GridNode tNode)
        {
            return isBalkPath(sNode.x, sNode.y, tNode.x, tNode.y);
        }

        /// <summary>
        /// Uses the snapped cell, so a point on a blocked cell reports the area of the walkable
        /// cell AmendNode finds nearby; the result is 0 when none is found.
        /// </summary>
        public int GetPointAreaId(float x, float y)
        {
            bool hasAmend = false;
            GridNode node = getAbleNodeBy(x, y, ref hasAmend);
            if (node != null && node.walkable)
            {
                return node.areaid;
            }
            return 0;
        }
    }
}
