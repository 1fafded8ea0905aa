// Stand-in for the Unity engine: Material and Shader (property values stored and returned; nothing renders).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A shader; Find returns a named instance.</summary>
    public sealed class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader carrying that name in this stub, unlike Unity, where Find
        /// returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { m_Name = name }; }
    }

    /// <summary>A material: shader plus named colors, floats, textures and vectors.</summary>
    public class Material : Object
    {
        readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; m_Name = shader?.name ?? ""; }

        public Material(Material source)
        {
            shader = source.shader;
            m_Name = source.m_Name;
            foreach (KeyValuePair<string, object> p in source.m_Props) m_Props[p.Key] = p.Value;
        }

        internal override Object ShallowCopy() { return new Material(this); }

        public Shader shader { get; set; }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public Vector2 mainTextureOffset { get { return Get("_MainTex_off", Vector2.zero); } set { m_Props["_MainTex_off"] = value; } }
        public Vector2 mainTextureScale { get { return Get("_MainTex_scale", Vector2.one); } set { m_Props["_MainTex_scale"] = value; } }

        T Get<T>(string name, T fallback) { return m_Props.TryGetValue(name, out object v) && v is T t ? t : fallback; }

        /// <summary>
        /// This is true only for names already set on this material, unlike Unity, which also
        /// answers true for properties that the material's shader declares.
        /// </summary>
        public bool HasProperty(string propertyName) { return m_Props.ContainsKey(propertyName); }
        public void SetColor(string propertyName, Color color) { m_Props[propertyName] = color; }
        public Color GetColor(string propertyName) { return Get(propertyName, Color.white); }
        public void SetFloat(string propertyName, float value) { m_Props[propertyName] = value; }
        public void SetTexture(string propertyName, Texture texture) { m_Props[propertyName] = texture; }
        public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }
    }
}
