using UnityEngine;
namespace Map
{
    /// <summary>
    /// 区域块数据结构
    /// </summary>
    public struct RuntimeCubeBuffer
    {
        /// <summary>
        /// 区域块的位置
        /// </summary>
        public Vector3 pos;
        /// <summary>
        /// 组织已经生成区块
        /// </summary>
        public int key;
        /// <summary>
        /// 加载标记
        /// </summary>
        public int tag;
    }
}
