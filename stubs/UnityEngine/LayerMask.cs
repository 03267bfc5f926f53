// Stand-in for the Unity engine's LayerMask and its 32 named layers: Unity's built-in names, then
// the project's own from data/ProjectSettings/TagManager.txt ("index=name" lines), as the editor's
// Tag Manager holds them.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct LayerMask
    {
        static readonly string[] s_Names = new string[32];

        static LayerMask()
        {
            string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
            for (int i = 0; i < builtIn.Length; i++)
            {
                s_Names[i] = builtIn[i];
            }
            string file = Application.dataPath + "/ProjectSettings/TagManager.txt";
            if (System.IO.File.Exists(file))
            {
                foreach (string line in System.IO.File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    int layer;
                    if (eq > 0 && int.TryParse(line.Substring(0, eq), out layer) && layer >= 0 && layer < 32)
                    {
                        s_Names[layer] = line.Substring(eq + 1).Trim();
                    }
                }
            }
        }

        int m_Mask;

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

        public static string LayerToName(int layer)
        {
            return layer >= 0 && layer < 32 ? s_Names[layer] ?? "" : "";
        }

        public static int NameToLayer(string layerName)
        {
            for (int i = 0; i < 32; i++)
            {
                if (!string.IsNullOrEmpty(s_Names[i]) && s_Names[i] == layerName)
                {
                    return i;
                }
            }
            return -1;
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
            {
                int layer = NameToLayer(n);
                if (layer != -1)
                {
                    mask |= 1 << layer;
                }
            }
            return mask;
        }
    }
}
