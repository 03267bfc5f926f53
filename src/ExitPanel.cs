/*
 * Runs an exit confirmation panel: OK quits the application and Cancel destroys the panel.
 * Destruction detaches the button handlers, resets the title and button labels to localized text
 * and clears SDKHelper's record of a shown panel.
 */
using UnityEngine;

public class ExitPanel : MonoBehaviour {

    public UIButton btnOk;
    public UIButton btnCancle;
    public UILabel txtTitle;//标题
    public UILabel txtCancel;//取消按钮
    public UILabel txtConfirm;//确定按钮

    private void Start()
    {
        btnOk.GetComponent<UIEventListener>().onClick += _OnClickBtnOk;
        btnCancle.GetComponent<UIEventListener>().onClick += _OnClickBtnCancle;

        // When SDKHelper.liveness is false, the body label under trsContent shows the localized
        // exit hint instead of its prefab text.
        if (!SDKHelper.liveness)
        {
            transform.Find("trsContent/txt_label").GetComponent<UILabel>().text = GameConfig.instance.GetLanguageById(LanguageId.ExitGameHint);
        }
    }
    private void OnDestroy()
    {
        btnOk.GetComponent<UIEventListener>().onClick -= _OnClickBtnOk;
        btnCancle.GetComponent<UIEventListener>().onClick -= _OnClickBtnCancle;

        if (txtTitle != null)
        {
            txtTitle.text = GameConfig.instance.GetLanguageById(LanguageId.TipTitle);
        }
        if (txtCancel != null)
        {
            txtCancel.text = GameConfig.instance.GetLanguageById(LanguageId.Cancel);
        }
        if (txtConfirm != null)
        {
            txtConfirm.text = GameConfig.instance.GetLanguageById(LanguageId.Confirm);
        }

        btnOk = null;
        btnCancle = null;
        // Clearing these marks that no exit panel is open.
        SDKHelper.showExitPanel = false;
        SDKHelper.exitPanel = null;
    }
    private void _OnClickBtnOk(GameObject go)
    {
        // Before Lua starts no quit action is set, and MyRunTime's quit wait would hold the quit.
        if (LuaClient.Instance == null)
        {
            MyRunTime.RemoveQuitWait();
        }
        Application.Quit();
    }
    private void _OnClickBtnCancle(GameObject go)
    {
        // Destroying the object runs OnDestroy, which does the cleanup.
        Destroy(gameObject);
    }
}
