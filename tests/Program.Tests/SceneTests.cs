using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Branobex.Scene;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    public class SceneTests : PlayerTest
    {
        // One row per world x, one column per world z, one unit a cell: '#' wall, 'D' door (walkable,
        // obstacle id 5), '.' area 1, '2' area 2 (a walled-in room).
        static readonly string[] Map =
        {
            "......#.....",
            "......#.....",
            "......D.....",
            "......D.....",
            "......D.....",
            "......#.....",
            "......#.....",
            "......#.....",
            "........####",
            "........#222",
            "........#222",
            "........#222",
        };

        static Vector3 P(float x, float z)
        {
            return new Vector3(x, 0f, z);
        }

        /// <summary>
        /// Writes the terrain (Grid's format: width, height, origin x and y and cell side times 100
        /// as int32, then one bit a cell row by row), its area file (an int16 for each walkable cell,
        /// column by column) and its obstacle file (id, count, then (row, col) int32 pairs).
        /// </summary>
        MapTerrain LoadMap()
        {
            int w = Map[0].Length, h = Map.Length;
            List<byte> terrain = new List<byte>();
            foreach (int v in new[] { w, h, 0, 0, 100 })
            {
                terrain.AddRange(BitConverter.GetBytes(v));
            }
            byte[] bits = new byte[(w * h + 7) / 8];
            List<byte> areas = new List<byte>();
            for (int x = 0; x < h; x++)
            {
                for (int z = 0; z < w; z++)
                {
                    if (Map[x][z] != '#')
                    {
                        bits[(x * w + z) >> 3] |= (byte)(1 << ((x * w + z) & 7));
                    }
                }
            }
            for (int z = 0; z < w; z++)
            {
                for (int x = 0; x < h; x++)
                {
                    if (Map[x][z] != '#')
                    {
                        areas.AddRange(BitConverter.GetBytes((short)(Map[x][z] == '2' ? 2 : 1)));
                    }
                }
            }
            terrain.AddRange(bits);
            List<byte> doors = new List<byte>();
            foreach (int v in new[] { 5, 3, 6, 2, 6, 3, 6, 4 })
            {
                doors.AddRange(BitConverter.GetBytes(v));
            }
            string dir = Path.Combine(CacheDir, "terrains");
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "map"), terrain.ToArray());
            File.WriteAllBytes(Path.Combine(dir, "map" + MapTerrain.AREAID_FLG), areas.ToArray());
            File.WriteAllBytes(Path.Combine(dir, "map" + MapTerrain.OBSTACLE_FLG), doors.ToArray());

            MapTerrain mapTerrain = MapTerrain.GetInstance();
            mapTerrain.InitTerrain("terrains/map");
            return mapTerrain;
        }

        static List<Vector3> Parse(string path)
        {
            List<Vector3> points = new List<Vector3>();
            foreach (string p in path.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] xz = p.Split(',');
                points.Add(P(float.Parse(xz[0], CultureInfo.InvariantCulture), float.Parse(xz[1], CultureInfo.InvariantCulture)));
            }
            return points;
        }

        /// <summary>Every step of the walk from start along the waypoints lies on walkable cells.</summary>
        static void AssertWalksClear(MapTerrain terrain, Vector3 start, List<Vector3> path)
        {
            Vector3 from = start;
            foreach (Vector3 to in path)
            {
                for (float t = 0f; t <= 1f; t += 0.05f)
                {
                    Assert.True(terrain.IsWalkable(Vector3.Lerp(from, to, t)), "blocked between " + from + " and " + to);
                }
                from = to;
            }
        }

        [Fact]
        public void FindPathGoesAroundTheWallAndTheGridAnswersFromTheTerrain()
        {
            MapTerrain terrain = LoadMap();
            Vector3 start = P(6, 2);

            List<Vector3> path = Parse(terrain.FindPath(start, P(6, 10)));
            Assert.True(path.Count > 1);
            Assert.Equal(P(6, 10), path[path.Count - 1]);
            AssertWalksClear(terrain, start, path);

            Assert.Equal(new[] { P(6, 4) }, Parse(terrain.FindPath(start, P(6, 4))));
            // Two steps across the wall's corner: the cell it turns at stays in the path.
            path = Parse(terrain.FindPath(P(1, 5), P(1, 7)));
            Assert.Equal(2, path.Count);
            AssertWalksClear(terrain, P(1, 5), path);

            Assert.False(terrain.IsWalkable(P(6, 6)));
            Assert.True(terrain.IsWalkable(P(6, 5)));
            Assert.Equal(1, terrain.GetAreaId(start));
            Assert.Equal(2, terrain.GetAreaId(P(10, 10)));
            Assert.True(terrain.CanWalkTo(start, P(0, 11)));
            Assert.False(terrain.CanWalkTo(start, P(10, 10)));
            Assert.False(terrain.CanWalkTo(start, P(6, 6)));
            // Headings 5 degrees either side of the map's edge ahead (180) are kept as they are.
            Assert.Equal(175, terrain.GetCanMoveAngel(P(0, 0), 175, 1f));
            Assert.Equal(-175, terrain.GetCanMoveAngel(P(0, 0), -175, 1f));
            // -180 is the heading 180 is: both lean aside the same way.
            Assert.Equal(135, terrain.GetCanMoveAngel(P(0, 1), 180, 1f));
            Assert.Equal(135, terrain.GetCanMoveAngel(P(0, 1), -180, 1f));

            // Ground on the physics layer under x 0..4, z 6..12: the map's y is the world's z.
            GameObject ground = new GameObject("ground");
            ground.layer = LayerMask.NameToLayer("Phy");
            ground.transform.position = new Vector3(2f, -0.5f, 9f);
            ground.AddComponent<BoxCollider>().size = new Vector3(4f, 1f, 6f);
            Assert.True(terrain.CheckInTerrain(P(2, 9)));
            Assert.False(terrain.CheckInTerrain(P(2, 3)));

            // The walled-in room is another area, which the search never enters: no waypoints.
            Assert.Equal("", terrain.FindPath(start, P(10, 10)));
        }

        [Fact]
        public void ClosedDoorBlocksItsCellsUntilOpenedAgain()
        {
            MapTerrain terrain = LoadMap();
            terrain.InitObstacle();
            Vector3 start = P(3, 2), end = P(3, 10);
            Assert.Equal(new[] { end }, Parse(terrain.FindPath(start, end)));

            terrain.ChangeObstacleState(5, false);
            Assert.False(terrain.IsWalkable(P(3, 6)));
            List<Vector3> around = Parse(terrain.FindPath(start, end));
            Assert.Contains(around, p => p.x >= 8f);
            Assert.Equal(end, around[around.Count - 1]);
            AssertWalksClear(terrain, start, around);

            terrain.ChangeObstacleState(5, true);
            Assert.True(terrain.IsWalkable(P(3, 6)));
            Assert.Equal(new[] { end }, Parse(terrain.FindPath(start, end)));
        }
    }
}
