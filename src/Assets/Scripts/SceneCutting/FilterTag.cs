/*
 * An editor-side component that records and reapplies the lightmap settings of its child
 * renderers. It also finds which grid cells on the xz plane a bounding box overlaps. checkBounds
 * flood-fills from the cell under the bounds centre through FindRect, which tests neighbours with
 * CheckRect and recurses from each hit. The hits are then merged into a private table.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Assets.Scripts.SceneCutting
{
    [ExecuteInEditMode]//属于编辑模式
    public class FilterTag : MonoBehaviour
    {
        public LoadType _loadType;
        public LightmapData[] data;
        public List<Material> matList;

        /// <summary>
        /// data gets one entry per child renderer, in GetComponentsInChildren order. matList only
        /// gains renderers whose sharedMaterial is set, so its indices need not line up with data.
        /// </summary>
        public void SaveLightSetting()
        {
            matList = new List<Material>();
            var renderers = GetComponentsInChildren<Renderer>();
            data = new LightmapData[renderers.Length];
            for (int i = 0; i < renderers.Length; i++)
            {
                data[i] = new LightmapData();
                data[i].lightmapIndex = renderers[i].lightmapIndex;
                data[i].lightmapScaleIffset = renderers[i].lightmapScaleOffset;
                if (renderers[i].sharedMaterial != null)
                    matList.Add(renderers[i].sharedMaterial);
            }
        }

        public void CheckState()
        {
        }

        public List<List<int>> globalRect = new List<List<int>>();
        Dictionary<int, Dictionary<int, Vector3>> set = new Dictionary<int, Dictionary<int, Vector3>>();
        int model_x_z_limit = 10;
        /// <summary>
        /// Cells here are 2^4 = 16 units wide.
        /// </summary>
        int compressLengh = 4;
        /// <summary>
        /// Finds the cell that contains c, takes the cell's centre, and tests overlap on x and z
        /// only. offset is 1 &lt;&lt; (4 - 1) = 8, because subtraction binds before the shift.
        /// Example: c = (35, 0, 10) gives cell (2, 0) with centre (40, 10, 8). Bounds centred at
        /// (50, 0, 8) with an x extent of 3 give bx = 11 and |dx| = 10, so they overlap.
        /// </summary>
        public bool CheckRect(ref Bounds b, Vector3 c)//xz平面
        {
            int row = (int)(Math.Floor(c.x)+0) >> compressLengh;
            int column = (int)(Math.Floor(c.z) + 0) >> compressLengh;

            int offset = 1 << compressLengh - 1;

            Vector3 p = new Vector3((row << compressLengh) + offset, model_x_z_limit, (column << compressLengh) + offset);
            var bx = Mathf.Abs(b.extents.x) + offset;
            var bz = Mathf.Abs(b.extents.z) + offset;
            var d = (b.center - p);
            var x = Mathf.Abs(d.x);
            var z = Mathf.Abs(d.z);
            x = Mathf.Abs(d.x);
            z = Mathf.Abs(d.z);
            if (x <= bx && z <= bz)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Results build up in set across calls, and a cell found again overwrites its stored
        /// corner.
        /// </summary>
        public void checkBounds(ref Bounds b)
        {
            int row = (int)(Math.Floor(b.center.x) + 0) >> compressLengh;
            int column = (int)(Math.Floor(b.center.z) + 0) >> compressLengh;
            var visited = new Dictionary<int, Dictionary<int, Vector3>>();
            FindRect(ref b, row, column, ref visited);
            foreach (var r in visited)
            {
                if (!set.ContainsKey(r.Key))
                    set.Add(r.Key, new Dictionary<int, Vector3>());
                foreach (var c in r.Value)
                    set[r.Key][c.Key] = c.Value;
            }
        }

        /// <summary>
        /// Inside this method, set is the parameter, not the field. Only overlapping cells are
        /// recorded and recursed from, so the fill ends once no new overlapping neighbour remains;
        /// a non-overlapping cell may be tested again from another neighbour.
        /// </summary>
        private void FindRect(ref Bounds b, int row, int col, ref Dictionary<int, Dictionary<int, Vector3>> set)
        {
            try
            {
                for (int i = row - 1; i <= row + 1; i++)
                {
                    for (int j = col - 1; j <= col + 1; j++)
                    {
                        if (!set.ContainsKey(i))
                        {
                            set.Add(i, new Dictionary<int, Vector3>());
                        }
                        if (!set[i].ContainsKey(j))
                        {
                            // p is the cell's minimum corner, which CheckRect maps back to the
                            // same cell.
                            var x = i<<compressLengh;
                            var z = j<<compressLengh;
                            var p = new Vector3(x, 0, z);
                            if (CheckRect(ref b, p))
                            {
                                set[i].Add(j, p);
                                FindRect(ref b, i, j, ref set);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        private Matrix4x4 _CreateMatrix(Transform transform)
        {
            return Matrix4x4.Rotate(Quaternion.Euler(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z));
        }

        /// <summary>
        /// Applies the entries by renderer index, as SaveLightSetting stored them, and leaves
        /// renderers beyond ld.Length untouched; the child order must therefore match the order at
        /// saving time.
        /// </summary>
        public void LoadLightSetting(LightmapData[] ld)
        {
            var renderers = GetComponentsInChildren<Renderer>();
            for (int i = 0; i < renderers.Length; i++)
            {
                if (i < ld.Length)
                {
                    renderers[i].lightmapIndex = ld[i].lightmapIndex;
                    renderers[i].lightmapScaleOffset = ld[i].lightmapScaleIffset;
                }
            }
        }

        public class LightmapData
        {
            public int lightmapIndex;
            public Vector4 lightmapScaleIffset;
        }
    }
}
