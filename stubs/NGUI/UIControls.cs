// Stand-in for NGUI's controls: UIButton, UIToggle, UIInput, UIPopupList, UIProgressBar, UISlider,
// UIScrollBar, UITextList, UIColorPicker, the tweeners (UITweener, TweenPosition, TweenRotation,
// UIPlayTween) and UISpriteAnimation. Values and callback lists are kept and fired as NGUI fires
// them; tweens and sprite animations advance with the frames.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
    public enum State { Normal, Hover, Pressed, Disabled }

    public GameObject tweenTarget;
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;

    [NonSerialized] protected Color mDefaultColor = Color.white;
    [NonSerialized] protected bool mInitDone = false;

    public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

    protected virtual void OnInit()
    {
        mInitDone = true;
        if (tweenTarget == null)
        {
            tweenTarget = gameObject;
        }
        UIWidget w = tweenTarget.GetComponent<UIWidget>();
        if (w != null)
        {
            mDefaultColor = w.color;
        }
    }

    /// <summary>Colours the target widget for the state.</summary>
    public virtual void SetState(State state, bool instant)
    {
        if (!mInitDone) OnInit();
        UIWidget w = tweenTarget != null ? tweenTarget.GetComponent<UIWidget>() : null;
        if (w != null)
        {
            w.color = state == State.Hover ? hover : state == State.Pressed ? pressed : state == State.Disabled ? disabledColor : mDefaultColor;
        }
    }

    protected virtual void OnHover(bool isOver) { if (isEnabled) SetState(isOver ? State.Hover : State.Normal, false); }
    protected virtual void OnPress(bool isPressed) { if (isEnabled) SetState(isPressed ? State.Pressed : State.Normal, false); }
}

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>Enabled with an active collider, as NGUI's buttons are.</summary>
    public override bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider col = GetComponent<Collider>();
            return col != null && col.enabled;
        }
        set
        {
            if (isEnabled == value) return;
            Collider col = GetComponent<Collider>();
            if (col != null)
            {
                col.enabled = value;
                SetState(value ? State.Normal : State.Disabled, false);
            }
            else
            {
                enabled = value;
            }
        }
    }

    protected virtual void OnClick()
    {
        if (current == null && isEnabled)
        {
            current = this;
            EventDelegate.Execute(onClick);
            current = null;
        }
    }
}

public class UIToggle : UIWidgetContainer
{
    public delegate bool Validate(bool choice);

    public static BetterList<UIToggle> list = new BetterList<UIToggle>();
    public static UIToggle current;

    public int group = 0;
    public UIWidget activeSprite;
    public bool startsActive = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public Validate validator;

    [NonSerialized] bool mIsActive = true;
    [NonSerialized] bool mStarted = false;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set { if (!mStarted) startsActive = value; else if (group == 0 || value) Set(value); }
    }

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }

    void Start()
    {
        mStarted = true;
        mIsActive = !startsActive;
        Set(startsActive);
    }

    void OnClick()
    {
        if (enabled)
        {
            value = !value;
        }
    }

    /// <summary>Switches the toggle; in a group, the others go off.</summary>
    public void Set(bool state)
    {
        if (validator != null && !validator(state))
        {
            return;
        }
        if (!mStarted)
        {
            mIsActive = state;
            startsActive = state;
            return;
        }
        if (mIsActive == state)
        {
            return;
        }
        if (group != 0 && state)
        {
            foreach (UIToggle t in list.ToArray())
            {
                if (t != this && t.group == group)
                {
                    t.Set(false);
                }
            }
        }
        mIsActive = state;
        if (activeSprite != null)
        {
            activeSprite.alpha = state ? 1f : 0f;
        }
        if (current == null)
        {
            UIToggle tog = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = tog;
        }
    }
}

public class UIInput : MonoBehaviour
{
    public delegate char OnValidate(string text, int charIndex, char addedChar);
}

public class UIPopupList : UIWidgetContainer
{
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public List<object> itemData = new List<object>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected string mSelectedItem;

    public string value
    {
        get { return mSelectedItem; }
        set { Set(value, true); }
    }

    public void Set(string value, bool notify)
    {
        if (mSelectedItem != value)
        {
            mSelectedItem = value;
            if (notify && mSelectedItem != null)
            {
                UIPopupList old = current;
                current = this;
                EventDelegate.Execute(onChange);
                current = old;
            }
        }
    }

    public void Clear()
    {
        items.Clear();
        itemData.Clear();
    }
}

public class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

    public delegate void OnDragFinished();

    public static UIProgressBar current;

    public int numberOfSteps = 0;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected UIWidget mFG;
    [SerializeField] protected UIWidget mBG;
    [SerializeField] protected FillDirection mFill = FillDirection.LeftToRight;
    [SerializeField] [Range(0f, 1f)] protected float mValue = 1f;

    /// <summary>0..1, snapped to the steps; a change fires onChange with current set.</summary>
    public float value
    {
        get { return numberOfSteps > 1 ? Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1) : mValue; }
        set { Set(value, true); }
    }

    protected void Set(float val, bool notify)
    {
        val = Mathf.Clamp01(val);
        if (mValue == val)
        {
            return;
        }
        float before = value;
        mValue = val;
        if (notify && before != value && current == null)
        {
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
        ForceUpdate();
    }

    /// <summary>Shows the value: a sprite's fill amount, or the foreground's length.</summary>
    public virtual void ForceUpdate()
    {
        if (mFG == null)
        {
            return;
        }
        UIBasicSprite sprite = mFG as UIBasicSprite;
        if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
        {
            sprite.fillAmount = value;
        }
        else if (mBG != null)
        {
            bool horizontal = mFill == FillDirection.LeftToRight || mFill == FillDirection.RightToLeft;
            if (horizontal) mFG.width = Mathf.RoundToInt(mBG.width * value);
            else mFG.height = Mathf.RoundToInt(mBG.height * value);
        }
    }
}

public class UISlider : UIProgressBar
{
}

public class UIScrollBar : UISlider
{
}

/// <summary>A chat-style list of paragraphs shown in a label, newest last.</summary>
public class UITextList : MonoBehaviour
{
    public UILabel textLabel;
    public int paragraphHistory = 100;

    protected List<string> mParagraphs = new List<string>();

    void Start()
    {
        if (textLabel == null)
        {
            textLabel = GetComponentInChildren<UILabel>();
        }
        UpdateVisibleText();
    }

    public void Clear()
    {
        mParagraphs.Clear();
        UpdateVisibleText();
    }

    public void Add(string text)
    {
        mParagraphs.Add(text);
        while (mParagraphs.Count > paragraphHistory)
        {
            mParagraphs.RemoveAt(0);
        }
        UpdateVisibleText();
    }

    protected void UpdateVisibleText()
    {
        if (textLabel != null)
        {
            textLabel.text = string.Join("\n", mParagraphs);
        }
    }
}

public class UIColorPicker : MonoBehaviour
{
    public static UIColorPicker current;

    public Color value = Color.white;
}

/// <summary>NGUI's own tweens: from a start to an end over duration, once, looped or ping-pong.</summary>
public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;

    public Style style = Style.Once;
    public float delay = 0f;
    public float duration = 1f;
    public bool ignoreTimeScale = true;
    public int tweenGroup = 0;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    [NonSerialized] bool mStarted = false;
    [NonSerialized] float mStartTime = 0f;
    [NonSerialized] float mFactor = 0f;
    [NonSerialized] float mAmountPerDelta = 1f;

    public float amountPerDelta { get { return duration > 0f ? Mathf.Abs(mAmountPerDelta) / duration * Mathf.Sign(mAmountPerDelta) : 1000f; } }
    public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }

    protected virtual void Start()
    {
        Update();
    }

    protected virtual void Update()
    {
        float delta = ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
        float time = ignoreTimeScale ? RealTime.time : Time.time;
        if (!mStarted)
        {
            mStarted = true;
            mStartTime = time + delay;
        }
        if (time < mStartTime)
        {
            return;
        }
        mFactor += amountPerDelta * delta;
        if (style == Style.Loop && mFactor > 1f)
        {
            mFactor -= Mathf.Floor(mFactor);
        }
        else if (style == Style.PingPong && (mFactor > 1f || mFactor < 0f))
        {
            mFactor = mFactor > 1f ? 2f - mFactor : -mFactor;
            mAmountPerDelta = -mAmountPerDelta;
        }
        if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            if (current == null)
            {
                current = this;
                EventDelegate.Execute(onFinished);
                current = null;
            }
        }
        else
        {
            Sample(mFactor, false);
        }
    }

    public void Sample(float factor, bool isFinished)
    {
        OnUpdate(Mathf.Clamp01(factor), isFinished);
    }

    public void Play(bool forward)
    {
        mAmountPerDelta = Mathf.Abs(mAmountPerDelta);
        if (!forward) mAmountPerDelta = -mAmountPerDelta;
        if (!enabled)
        {
            enabled = true;
            mStarted = false;
        }
        Update();
    }

    protected abstract void OnUpdate(float factor, bool isFinished);
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool worldSpace = false;

    public Vector3 value
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool quaternionLerp = false;

    public Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor)
            : Quaternion.Euler(new Vector3(Mathf.Lerp(from.x, to.x, factor), Mathf.Lerp(from.y, to.y, factor), Mathf.Lerp(from.z, to.z, factor)));
    }
}

/// <summary>Plays the tweens of a group on a target when clicked.</summary>
public class UIPlayTween : MonoBehaviour
{
    public GameObject tweenTarget;
    public int tweenGroup = 0;
    public AnimationOrTween.Direction playDirection = AnimationOrTween.Direction.Forward;
    public bool resetOnPlay = false;
    public bool includeChildren = false;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    void OnClick()
    {
        if (enabled)
        {
            Play(true);
        }
    }

    public void Play(bool forward)
    {
        GameObject go = tweenTarget == null ? gameObject : tweenTarget;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();
        bool dirForward = playDirection == AnimationOrTween.Direction.Reverse ? !forward : forward;
        foreach (UITweener tw in tweens)
        {
            if (tw.tweenGroup == tweenGroup)
            {
                if (resetOnPlay)
                {
                    tw.tweenFactor = dirForward ? 0f : 1f;
                }
                foreach (EventDelegate d in onFinished)
                {
                    EventDelegate.Add(tw.onFinished, d);
                }
                tw.Play(dirForward);
            }
        }
    }
}

/// <summary>Cycles a sprite through the atlas sprites whose names start with namePrefix.</summary>
[RequireComponent(typeof(UISprite))]
public class UISpriteAnimation : MonoBehaviour
{
    [SerializeField] protected int mFPS = 30;
    [SerializeField] protected string mPrefix = "";
    [SerializeField] protected bool mLoop = true;

    [NonSerialized] protected UISprite mSprite;
    [NonSerialized] protected float mDelta = 0f;
    [NonSerialized] protected int mIndex = 0;
    [NonSerialized] protected bool mActive = true;
    [NonSerialized] protected List<string> mSpriteNames = new List<string>();

    protected virtual void Start()
    {
        RebuildSpriteList();
    }

    protected virtual void Update()
    {
        if (mActive && mSpriteNames.Count > 1 && mFPS > 0)
        {
            mDelta += Mathf.Min(1f, RealTime.deltaTime);
            float rate = 1f / mFPS;
            while (rate < mDelta)
            {
                mDelta = rate > 0f ? mDelta - rate : 0f;
                if (++mIndex >= mSpriteNames.Count)
                {
                    mIndex = 0;
                    mActive = mLoop;
                }
                if (mActive)
                {
                    mSprite.spriteName = mSpriteNames[mIndex];
                }
            }
        }
    }

    public void RebuildSpriteList()
    {
        if (mSprite == null) mSprite = GetComponent<UISprite>();
        mSpriteNames.Clear();
        if (mSprite != null && mSprite.atlas != null)
        {
            foreach (UISpriteData s in mSprite.atlas.spriteList)
            {
                if (string.IsNullOrEmpty(mPrefix) || s.name.StartsWith(mPrefix))
                {
                    mSpriteNames.Add(s.name);
                }
            }
            mSpriteNames.Sort();
        }
    }
}
