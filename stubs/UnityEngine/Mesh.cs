// Stand-in for the Unity engine's meshes and renderers. Meshes hold their vertex data and combine
// and skin it with Unity's maths; renderers keep their materials (with Unity's instancing rule for
// .material), property blocks and settings, and report bounds from mesh and transform. Nothing is
// drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum SkinQuality
    {
        Auto = 0,
        Bone1 = 1,
        Bone2 = 2,
        Bone4 = 4
    }

    [Serializable]
    public struct BoneWeight
    {
        public int boneIndex0;
        public int boneIndex1;
        public int boneIndex2;
        public int boneIndex3;
        public float weight0;
        public float weight1;
        public float weight2;
        public float weight3;
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        Vector3[] m_Normals = new Vector3[0];
        Vector2[] m_Uv = new Vector2[0];
        Color[] m_Colors = new Color[0];
        BoneWeight[] m_BoneWeights = new BoneWeight[0];
        Matrix4x4[] m_Bindposes = new Matrix4x4[0];
        int[][] m_SubMeshes = { new int[0] };

        public Mesh()
        {
        }

        public bool isReadable { get; private set; } = true;
        public Bounds bounds { get; set; }
        public int vertexCount { get { return m_Vertices.Length; } }

        public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = Copy(value); } }
        public Vector3[] normals { get { return (Vector3[])m_Normals.Clone(); } set { m_Normals = Copy(value); } }
        public Vector2[] uv { get { return (Vector2[])m_Uv.Clone(); } set { m_Uv = Copy(value); } }
        public Color[] colors { get { return (Color[])m_Colors.Clone(); } set { m_Colors = Copy(value); } }
        public BoneWeight[] boneWeights { get { return (BoneWeight[])m_BoneWeights.Clone(); } set { m_BoneWeights = Copy(value); } }
        public Matrix4x4[] bindposes { get { return (Matrix4x4[])m_Bindposes.Clone(); } set { m_Bindposes = Copy(value); } }

        static T[] Copy<T>(T[] value) { return value == null ? new T[0] : (T[])value.Clone(); }

        public int subMeshCount
        {
            get { return m_SubMeshes.Length; }
            set
            {
                Array.Resize(ref m_SubMeshes, Math.Max(1, value));
                for (int i = 0; i < m_SubMeshes.Length; i++)
                {
                    m_SubMeshes[i] = m_SubMeshes[i] ?? new int[0];
                }
            }
        }

        /// <summary>All sub-meshes' indices one after the other; setting makes one sub-mesh and recalculates bounds.</summary>
        public int[] triangles
        {
            get
            {
                List<int> all = new List<int>();
                foreach (int[] s in m_SubMeshes)
                {
                    all.AddRange(s);
                }
                return all.ToArray();
            }
            set
            {
                m_SubMeshes = new[] { Copy(value) };
                RecalculateBounds();
            }
        }

        public int[] GetTriangles(int submesh) { return (int[])m_SubMeshes[submesh].Clone(); }

        public void SetTriangles(int[] triangles, int submesh)
        {
            if (submesh >= m_SubMeshes.Length)
            {
                subMeshCount = submesh + 1;
            }
            m_SubMeshes[submesh] = Copy(triangles);
            RecalculateBounds();
        }

        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0)
            {
                bounds = new Bounds();
                return;
            }
            Bounds b = new Bounds(m_Vertices[0], Vector3.zero);
            foreach (Vector3 v in m_Vertices)
            {
                b.Encapsulate(v);
            }
            bounds = b;
        }

        public void Clear()
        {
            Mesh empty = new Mesh();
            m_Vertices = empty.m_Vertices; m_Normals = empty.m_Normals; m_Uv = empty.m_Uv;
            m_Colors = empty.m_Colors; m_BoneWeights = empty.m_BoneWeights;
            m_SubMeshes = empty.m_SubMeshes;
            bounds = new Bounds();
        }

        /// <summary>With true, the CPU copy is given up: the mesh can no longer be read or combined.</summary>
        public void UploadMeshData(bool markNoLongerReadable)
        {
            if (markNoLongerReadable)
            {
                isReadable = false;
            }
        }

        /// <summary>
        /// Replaces this mesh's data by the instances' sub-meshes one after the other (moved by each
        /// instance's matrix when useMatrices), in one sub-mesh or one per instance. Bind poses are
        /// joined and bone indices shifted to match, as Unity does for skinned parts.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices, bool hasLightmapData = false)
        {
            List<Vector3> verts = new List<Vector3>(), norms = new List<Vector3>();
            List<Vector2> uvs = new List<Vector2>();
            List<Color> cols = new List<Color>();
            List<BoneWeight> weights = new List<BoneWeight>();
            List<Matrix4x4> poses = new List<Matrix4x4>();
            List<int[]> subs = new List<int[]>();
            List<int> merged = new List<int>();
            foreach (CombineInstance ci in combine)
            {
                Mesh m = ci.mesh;
                if (m == null)
                {
                    continue;
                }
                if (!m.isReadable)
                {
                    Debug.LogError("Cannot combine mesh that does not allow access: " + m.name);
                    continue;
                }
                int baseVertex = verts.Count, baseBone = poses.Count, n = m.m_Vertices.Length;
                Matrix4x4 mat = useMatrices ? ci.transform : Matrix4x4.identity;
                foreach (Vector3 v in m.m_Vertices)
                {
                    verts.Add(mat.MultiplyPoint3x4(v));
                }
                Append(norms, m.m_Normals, baseVertex, n, v => mat.MultiplyVector(v).normalized);
                Append(uvs, m.m_Uv, baseVertex, n, v => v);
                Append(cols, m.m_Colors, baseVertex, n, c => c);
                Append(weights, m.m_BoneWeights, baseVertex, n, w =>
                {
                    w.boneIndex0 += baseBone; w.boneIndex1 += baseBone; w.boneIndex2 += baseBone; w.boneIndex3 += baseBone;
                    return w;
                });
                poses.AddRange(m.m_Bindposes);
                int[] tris = ci.subMeshIndex < m.m_SubMeshes.Length ? m.m_SubMeshes[ci.subMeshIndex] : new int[0];
                int[] shifted = new int[tris.Length];
                for (int i = 0; i < tris.Length; i++)
                {
                    shifted[i] = tris[i] + baseVertex;
                }
                if (mergeSubMeshes)
                {
                    merged.AddRange(shifted);
                }
                else
                {
                    subs.Add(shifted);
                }
            }
            if (mergeSubMeshes || subs.Count == 0)
            {
                subs.Clear();
                subs.Add(merged.ToArray());
            }
            m_Vertices = verts.ToArray();
            m_Normals = norms.ToArray();
            m_Uv = uvs.ToArray();
            m_Colors = cols.ToArray();
            m_BoneWeights = weights.ToArray();
            m_Bindposes = poses.ToArray();
            m_SubMeshes = subs.ToArray();
            RecalculateBounds();
        }

        /// <summary>Appends one channel; a channel only some parts have is padded with defaults.</summary>
        static void Append<T>(List<T> list, T[] src, int baseVertex, int count, Func<T, T> map)
        {
            if (src.Length == 0 && list.Count == 0)
            {
                return;
            }
            while (list.Count < baseVertex)
            {
                list.Add(default(T));
            }
            for (int i = 0; i < count; i++)
            {
                list.Add(i < src.Length ? map(src[i]) : default(T));
            }
        }
    }

    public sealed class MeshFilter : Component
    {
        [SerializeField] Mesh m_Mesh;
        bool m_Owned;

        public Mesh sharedMesh
        {
            get { return m_Mesh; }
            set
            {
                m_Mesh = value;
                m_Owned = false;
            }
        }
    }

    public class Renderer : Component
    {
        [SerializeField] Material[] m_Materials = new Material[0];
        [SerializeField] Bounds m_LocalBounds;
        [SerializeField] bool m_HasLocalBounds;
        readonly MaterialPropertyBlock m_Block = new MaterialPropertyBlock();
        readonly HashSet<Material> m_Instances = new HashSet<Material>();

        [field: SerializeField] public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        [field: SerializeField] public bool receiveShadows { get; set; } = true;
        [field: SerializeField] public int sortingOrder { get; set; }
        [field: SerializeField] public int sortingLayerID { get; set; }
        [field: SerializeField] public int lightmapIndex { get; set; } = -1;
        [field: SerializeField] public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);

        [Obsolete("Property castShadows has been deprecated. Use shadowCastingMode instead.")]
        public bool castShadows
        {
            get { return shadowCastingMode != ShadowCastingMode.Off; }
            set { shadowCastingMode = value ? ShadowCastingMode.On : ShadowCastingMode.Off; }
        }

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                if (m_Materials.Length == 0)
                {
                    m_Materials = new Material[1];
                }
                m_Materials[0] = value;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        /// <summary>The first material, copied for this renderer the first time it is asked for.</summary>
        public Material material
        {
            get { return m_Materials.Length > 0 ? Instanced(0) : null; }
            set { sharedMaterial = value; }
        }

        /// <summary>All materials, each copied for this renderer the first time.</summary>
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_Materials.Length; i++)
                {
                    Instanced(i);
                }
                return (Material[])m_Materials.Clone();
            }
            set { sharedMaterials = value; }
        }

        Material Instanced(int i)
        {
            Material m = m_Materials[i];
            if (m != null && !m_Instances.Contains(m))
            {
                m = new Material(m);
                m.name = m_Materials[i].name + " (Instance)";
                m_Materials[i] = m;
                m_Instances.Add(m);
            }
            return m;
        }

        public void GetMaterials(List<Material> m)
        {
            m.Clear();
            m.AddRange(materials);
        }

        public void GetPropertyBlock(MaterialPropertyBlock properties) { properties.m_Props.CopyFrom(m_Block.m_Props); }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            if (properties == null)
            {
                m_Block.Clear();
            }
            else
            {
                m_Block.m_Props.CopyFrom(properties.m_Props);
            }
        }

        /// <summary>The mesh's bounds in the renderer's space, unless set.</summary>
        public Bounds localBounds
        {
            get { return m_HasLocalBounds ? m_LocalBounds : MeshBounds(); }
            set
            {
                m_LocalBounds = value;
                m_HasLocalBounds = true;
            }
        }

        internal virtual Bounds MeshBounds() { return new Bounds(); }
        internal virtual Transform BoundsSpace { get { return transform; } }

        /// <summary>The world-space box around the local bounds.</summary>
        public Bounds bounds { get { return TransformBounds(localBounds, BoundsSpace.localToWorldMatrix); } }

        internal static Bounds TransformBounds(Bounds b, Matrix4x4 m)
        {
            Vector3 c = m.MultiplyPoint3x4(b.center), e = b.extents;
            Vector3 ax = m.MultiplyVector(new Vector3(e.x, 0f, 0f)), ay = m.MultiplyVector(new Vector3(0f, e.y, 0f)), az = m.MultiplyVector(new Vector3(0f, 0f, e.z));
            Vector3 ext = new Vector3(Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x),
                Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y), Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
            return new Bounds(c, ext * 2f);
        }
    }

    public sealed class MeshRenderer : Renderer
    {
        internal override Bounds MeshBounds()
        {
            MeshFilter f = GetComponent<MeshFilter>();
            return f != null && f.sharedMesh != null ? f.sharedMesh.bounds : new Bounds();
        }
    }

    public sealed class SkinnedMeshRenderer : Renderer
    {
        [SerializeField] Transform[] m_Bones = new Transform[0];

        [field: SerializeField] public Mesh sharedMesh { get; set; }
        [field: SerializeField] public Transform rootBone { get; set; }
        [field: SerializeField] public SkinQuality quality { get; set; }
        [field: SerializeField] public bool updateWhenOffscreen { get; set; }

        public Transform[] bones
        {
            get { return (Transform[])m_Bones.Clone(); }
            set { m_Bones = value == null ? new Transform[0] : (Transform[])value.Clone(); }
        }

        internal override Bounds MeshBounds() { return sharedMesh != null ? sharedMesh.bounds : new Bounds(); }
        internal override Transform BoundsSpace { get { return rootBone != null ? rootBone : transform; } }

        /// <summary>
        /// Writes the posed mesh into the given one: each vertex moved by its weighted bones
        /// (bone matrix times bind pose), in this renderer's space without its scale.
        /// </summary>
        public void BakeMesh(Mesh mesh)
        {
            Mesh src = sharedMesh;
            mesh.Clear();
            if (src == null)
            {
                return;
            }
            Vector3[] verts = src.vertices, norms = src.normals;
            BoneWeight[] weights = src.boneWeights;
            Matrix4x4[] poses = src.bindposes;
            if (weights.Length == verts.Length && poses.Length > 0)
            {
                Matrix4x4 toLocal = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
                Matrix4x4[] skin = new Matrix4x4[poses.Length];
                for (int i = 0; i < poses.Length; i++)
                {
                    Transform bone = i < m_Bones.Length ? m_Bones[i] : null;
                    skin[i] = toLocal * (bone != null ? bone.localToWorldMatrix : transform.localToWorldMatrix) * poses[i];
                }
                for (int v = 0; v < verts.Length; v++)
                {
                    BoneWeight w = weights[v];
                    Vector3 p = verts[v], n = v < norms.Length ? norms[v] : Vector3.zero;
                    verts[v] = Skin(skin, w, m => m.MultiplyPoint3x4(p));
                    if (v < norms.Length)
                    {
                        norms[v] = Skin(skin, w, m => m.MultiplyVector(n)).normalized;
                    }
                }
            }
            mesh.vertices = verts;
            mesh.normals = norms;
            mesh.uv = src.uv;
            mesh.colors = src.colors;
            mesh.subMeshCount = src.subMeshCount;
            for (int s = 0; s < src.subMeshCount; s++)
            {
                mesh.SetTriangles(src.GetTriangles(s), s);
            }
        }

        static Vector3 Skin(Matrix4x4[] skin, BoneWeight w, Func<Matrix4x4, Vector3> apply)
        {
            Vector3 r = Vector3.zero;
            int[] idx = { w.boneIndex0, w.boneIndex1, w.boneIndex2, w.boneIndex3 };
            float[] wt = { w.weight0, w.weight1, w.weight2, w.weight3 };
            for (int i = 0; i < 4; i++)
            {
                if (wt[i] > 0f && idx[i] >= 0 && idx[i] < skin.Length)
                {
                    r += apply(skin[idx[i]]) * wt[i];
                }
            }
            return r;
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
    }

    public sealed class LineRenderer : Renderer
    {
    }

    public sealed class TrailRenderer : Renderer
    {
        [field: SerializeField] public float widthMultiplier { get; set; } = 1f;
    }

    public sealed class Projector : Behaviour
    {
        [field: SerializeField] public float nearClipPlane { get; set; } = 0.1f;
        [field: SerializeField] public float farClipPlane { get; set; } = 100f;
        [field: SerializeField] public float fieldOfView { get; set; } = 60f;
        [field: SerializeField] public float aspectRatio { get; set; } = 1f;
        [field: SerializeField] public bool orthographic { get; set; }
        [field: SerializeField] public float orthographicSize { get; set; } = 10f;
        [field: SerializeField] public Material material { get; set; }
    }

    public sealed class Skybox : Behaviour
    {
        [field: SerializeField] public Material material { get; set; }
    }

    public static class StaticBatchingUtility
    {
        /// <summary>Batches nothing: the objects stay as they are.</summary>
        public static void Combine(GameObject staticBatchRoot) { }
    }
}
