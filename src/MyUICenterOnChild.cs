using UnityEngine;

/// <summary>
/// Centres the scroll view on the nearest child and reports by name to script: onPressedHandler
/// with the child that was centred when a drag starts, onFinishedHandler with the newly centred
/// child once the spring has arrived.
/// </summary>
public class MyUICenterOnChild : UICenterOnChild
{
    public delegate void OnFinishedCallback(string name);

    public OnFinishedCallback onFinishedHandler;
    public OnFinishedCallback onPressedHandler;

    private UIScrollView _hooked;

    protected override void Start()
    {
        onFinished = OnCenterFinished;
        base.Start();
        HookScrollView();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        HookScrollView();
    }

    private void HookScrollView()
    {
        if (mScrollView != null && _hooked != mScrollView)
        {
            _hooked = mScrollView;
            mScrollView.onDragStarted += OnDragStarted;
        }
    }

    private void OnDragStarted()
    {
        if (onPressedHandler != null && mCenteredObject != null)
        {
            onPressedHandler(mCenteredObject.name);
        }
    }

    private void OnCenterFinished()
    {
        if (onFinishedHandler != null && mCenteredObject != null)
        {
            onFinishedHandler(mCenteredObject.name);
        }
    }
}
