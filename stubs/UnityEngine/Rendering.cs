// Stand-in for the Unity engine: renderers, meshes, text meshes and particle systems (values kept, nothing drawn).
using System;

namespace UnityEngine
{
    /// <summary>Base of renderers: materials and visibility flags.</summary>
    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        bool m_OwnMaterial;

        public bool enabled { get; set; } = true;

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                if (m_Materials.Length == 0) m_Materials = new Material[1];
                m_Materials[0] = value;
                m_OwnMaterial = false;
            }
        }

        /// <summary>The first material; the first read copies a shared material for this renderer, as the engine does.</summary>
        public Material material
        {
            get
            {
                Material m = sharedMaterial;
                if (m != null && !m_OwnMaterial)
                {
                    m = new Material(m) { name = m.name + " (Instance)" };
                    m_Materials[0] = m;
                    m_OwnMaterial = true;
                }
                return m;
            }
            set
            {
                sharedMaterial = value;
                m_OwnMaterial = true;
            }
        }
    }

    /// <summary>Draws a MeshFilter's mesh (nothing here).</summary>
    public sealed class MeshRenderer : Renderer { }

    /// <summary>A skinned mesh renderer: bones and mesh kept.</summary>
    public sealed class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public Mesh sharedMesh { get; set; }
    }

    /// <summary>Per-vertex bone indices and weights.</summary>
    public struct BoneWeight
    {
        public int boneIndex0 { get; set; }
        public int boneIndex1 { get; set; }
        public int boneIndex2 { get; set; }
        public int boneIndex3 { get; set; }
    }

    /// <summary>A mesh plus matrix to merge in Mesh.CombineMeshes.</summary>
    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    /// <summary>Mesh data kept in arrays.</summary>
    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
        public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];
        public int subMeshCount { get; set; } = 1;
        public Bounds bounds { get; set; }
        public int vertexCount { get { return vertices.Length; } }

        public void RecalculateBounds()
        {
            Vector3 min = vertices.Length > 0 ? vertices[0] : Vector3.zero, max = min;
            foreach (Vector3 v in vertices)
            {
                min = new Vector3(Mathf.Min(min.x, v.x), Mathf.Min(min.y, v.y), Mathf.Min(min.z, v.z));
                max = new Vector3(Mathf.Max(max.x, v.x), Mathf.Max(max.y, v.y), Mathf.Max(max.z, v.z));
            }
            bounds = new Bounds((min + max) * 0.5f, max - min);
        }

        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true)
        {
            int count = 0;
            foreach (CombineInstance c in combine) count += c.mesh != null ? c.mesh.vertexCount : 0;
            Vector3[] v = new Vector3[count];
            int i = 0;
            foreach (CombineInstance c in combine)
                if (c.mesh != null)
                    foreach (Vector3 p in c.mesh.vertices) v[i++] = useMatrices ? c.transform.MultiplyPoint3x4(p) : p;
            vertices = v;
            subMeshCount = mergeSubMeshes ? 1 : combine.Length;
        }
    }

    /// <summary>A line renderer: positions and widths kept.</summary>
    public sealed class LineRenderer : Renderer
    {
        Vector3[] m_Positions = new Vector3[0];

        public bool useWorldSpace { get; set; } = true;

        public void SetVertexCount(int count) { Array.Resize(ref m_Positions, count); }
        public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }
        public void SetWidth(float start, float end) { }
    }

    /// <summary>3D text: text and style kept.</summary>
    public sealed class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    /// <summary>A particle system: play state and start settings kept; no particles.</summary>
    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public float startSize { get; set; } = 1f;
        public float startSpeed { get; set; } = 5f;
        public float startLifetime { get; set; } = 5f;
        public float duration { get; set; } = 5f;
        public float gravityModifier { get; set; }

        public void Play(bool withChildren = true) { isPlaying = true; }
        public void Stop(bool withChildren = true) { isPlaying = false; }
    }
}
