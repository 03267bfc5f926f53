/*
 * Holds grid layout settings for copies of a template object: rows, columns, row-first order,
 * spacing, counts and a delay. It hides the template when the component wakes and drops the
 * reference on destroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class LuaAsynPhalanx : MonoBehaviour
{

    public GameObject template;
    public int maxRows = 4;
    public int maxColumns = 4;
    public bool isRowFirst = true;
    public int firstCount = 0;
    public int asynCount = 0;
    public Vector2 spacing = new Vector2(100, 100);
    public float asynTime = 0.2f;

    private List<GameObject> _items = new List<GameObject>();
    public GameObject[] items
    {
        get
        {
            // ToArray returns a new array each time, so changing the result never touches the
            // internal list.
            return _items.ToArray();
        }
    }
    private int _curBuildingIndex = 0;

#region 方法

    void Awake()
    {
        if (template == null)
        {
            LuaInterface.Debugger.LogError((gameObject.name ?? "") + "template为空");
        }

        if (template != null)
        {
            template.SetActive(false);
        }
    }

    void OnDestroy()
    {
        template = null;
    }
#endregion
}
