using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ShowEffectFormExl : MonoBehaviour
{
    [SerializeReference]
    public Dictionary<string, GameObject> effects = new Dictionary<string, GameObject>();
    private List<string> effectAndNode = new List<string>();

    public string all = "";
    void Start()
    {
        // Only one trailing space is removed.
        if (all.Length > 0 && all[all.Length - 1] == ' ')
        {
            all = all.Substring(0, all.Length - 1);
        }
        // The text is read as comma-separated pairs. "a,b,c,d,e" gives "a,b" and "c,d", and an
        // unpaired last item is dropped.
        var numS = all.Split(',');
        if (numS.Length != 0)
        {
            for (int i = 0; i < numS.Length; i += 2)
            {
                if (i + 1 >= numS.Length)
                {
                    break;
                }
                effectAndNode.Add(numS[i] + "," + numS[i + 1]);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }


    /// <summary>
    /// Returns the first file under Assets/Res whose name matches, ignoring case and extension and
    /// skipping .meta files. Returns "" when none is found.
    /// </summary>
    protected string GetEditorResPath(string path)
    {
        string EditorResPath = System.IO.Path.GetDirectoryName(path);
        string[] all = System.IO.Directory.GetFiles(string.Format("Assets/Res/{0}", EditorResPath));
        foreach (var file in all)
        {
            Debug.LogWarning(file);
            if (System.IO.Path.GetFileNameWithoutExtension(file).ToLower() == System.IO.Path.GetFileNameWithoutExtension(path).ToLower() && System.IO.Path.GetExtension(file) != ".meta")
            {
                return file;
            }
        }
        Debug.LogError("AssetMgr.GetEditorResPath() can't find res path:" + path);
        return "";
    }
}
