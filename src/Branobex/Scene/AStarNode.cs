/*
 * Pooled A* search record for one GridNode, with accumulated cost g, total f and a parent link
 * back toward the start; init and Clear both reset all fields so a reused instance starts blank.
 */
using Core;

namespace Branobex.Scene
{
    public class AStarNode : IClear
    {
        public float g;
        public float f;
        public AStarNode parent;

        public GridNode node { get; set; }

        public AStarNode init(GridNode node)
        {
            this.g = this.f = 0f;
            this.node = node;
            this.parent = null;
            return this;
        }

        public void Clear()
        {
            this.g = this.f = 0f;
            this.node = null;
            this.parent = null;
        }
    }
}
