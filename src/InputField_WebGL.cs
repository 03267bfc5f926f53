using UnityEngine;

#if UNITY_WEBGL && !UNITY_EDITOR
#endif
public class InputField_WebGL : MonoBehaviour
{

    [HideInInspector]
    public UIInput inputField;
    [HideInInspector]
    public UIWidget widget;
    [HideInInspector]
    public UILabel label;

}
