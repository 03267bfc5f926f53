/*
 * Shows the engine's error log in a text list and appends each new log line as Engine.logCallBack
 * fires. On wake it also writes the current error log to "/log.txt" through IOStream. The close
 * button destroys the panel and clears Engine's reference to it, and OnDestroy unsubscribes so the
 * static callback no longer reaches a destroyed panel.
 */
using UnityEngine;
using Core.Utilities;
public class LogPanel : MonoBehaviour {
    #region Public member data
    public UIButton btn;
    public UITextList textList;
    #endregion

    #region Private member data
    string dbPath = "/log.txt";
    #endregion

    #region Public override member functions
    void Awake()
    {
        textList.Add(Engine.instance.GetLogError());
        Engine.logCallBack += _OnLogChange;
        IOStream io = IOStream.OpenStream(dbPath, System.IO.FileMode.OpenOrCreate);
        io.WriteString(Engine.instance.GetLogError(), true);
        io.Flush();
        io.Close();
        io.Dispose();
    }

    public void _OnBtnClick(GameObject go)
    {
        Destroy(gameObject);
        Engine.instance._logPanel = null;
    }

    void _OnLogChange(string content)
    {
        textList.Add(content);
    }

    /// <summary>
    /// Clears both the displayed list and the engine's string builder, the latter by setting its
    /// length to 0.
    /// </summary>
    public void ClearLog(GameObject go)
    {
        textList.Clear();
        Engine.instance.strBuilder.Length = 0;
    }

    void OnDestroy()
    {
        Engine.logCallBack -= _OnLogChange;
        textList = null;
        btn = null;
    }

    #endregion
}
