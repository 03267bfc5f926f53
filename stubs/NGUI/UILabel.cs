// Stand-in for NGUI's UILabel and NGUIText: text kept, laid out with a fixed advance per character
// (half the font size for narrow characters, the full size for wide ones such as CJK), wrapped at
// the label's width, with NGUI's [colour] and style tags skipped, so printed sizes and character
// positions are computable. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public static class NGUIText
{
    public static UIFont bitmapFont;
    public static int fontSize = 16;
    public static float spacingX = 0f;
    public static float spacingY = 0f;
    public static int rectWidth = 1000000;
    public static int rectHeight = 1000000;
    public static int maxLines = 0;
    public static bool encoding = false;

    static readonly Regex s_Symbol = new Regex(@"^\[(-|[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|/?[biusc]|/?sub|/?sup|url=[^\]]*|/url)\]");

    public static float GetGlyphWidth(char ch)
    {
        return ch >= '\u1100' ? fontSize : fontSize * 0.5f;
    }

    /// <summary>Length of the encoding tag that starts at index, or 0.</summary>
    public static int ParseSymbol(string text, int index)
    {
        if (!encoding || text[index] != '[')
        {
            return 0;
        }
        Match m = s_Symbol.Match(text.Substring(index, Math.Min(64, text.Length - index)));
        return m.Success ? m.Length : 0;
    }

    /// <summary>Walks the printed characters: index, left x, line number and advance of each.</summary>
    static void Layout(string text, Action<int, float, int, float> onChar, out float maxWidth, out int lines)
    {
        maxWidth = 0f;
        lines = 0;
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        lines = 1;
        float x = 0f;
        for (int i = 0; i < text.Length; i++)
        {
            char ch = text[i];
            int skip = ParseSymbol(text, i);
            if (skip > 0)
            {
                i += skip - 1;
                continue;
            }
            if (ch == '\r')
            {
                continue;
            }
            if (ch == '\n')
            {
                if (maxLines > 0 && lines >= maxLines)
                {
                    break;
                }
                lines++;
                x = 0f;
                continue;
            }
            float w = GetGlyphWidth(ch);
            if (x > 0f && x + w > rectWidth)
            {
                if (maxLines > 0 && lines >= maxLines)
                {
                    break;
                }
                lines++;
                x = 0f;
            }
            if (onChar != null)
            {
                onChar(i, x, lines - 1, w);
            }
            maxWidth = Mathf.Max(maxWidth, x + w);
            x += w + spacingX;
        }
    }

    public static Vector2 CalculatePrintedSize(string text)
    {
        float width;
        int lines;
        Layout(text, null, out width, out lines);
        return lines == 0 ? Vector2.zero : new Vector2(width, lines * fontSize + (lines - 1) * spacingY);
    }

    /// <summary>Two vertices per character, its bottom-left and top-right, from a top-left origin.</summary>
    public static void PrintExactCharacterPositions(string text, List<Vector3> verts, List<int> indices)
    {
        float width;
        int lines;
        Layout(text, (i, x, line, w) =>
        {
            float y = line * (fontSize + spacingY);
            verts.Add(new Vector3(x, -y - fontSize));
            verts.Add(new Vector3(x + w, -y));
            indices.Add(i);
        }, out width, out lines);
    }

    /// <summary>One vertex per character, at the middle of its left edge.</summary>
    public static void PrintApproximateCharacterPositions(string text, List<Vector3> verts, List<int> indices)
    {
        float width;
        int lines;
        Layout(text, (i, x, line, w) =>
        {
            verts.Add(new Vector3(x, -line * (fontSize + spacingY) - fontSize * 0.5f));
            indices.Add(i);
        }, out width, out lines);
    }
}

public class UILabel : UIWidget
{
    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    public delegate string ModifierFunc(string s);

    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] UIFont mFont;
    [SerializeField] Material mMat;
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] int mSpacingX = 0;
    [SerializeField] int mSpacingY = 0;
    [SerializeField] bool mEncoding = true;
    [SerializeField] int mMaxLineCount = 0;

    public ModifierFunc customModifier;

    Vector2 mCalculatedSize = Vector2.zero;

    public string text
    {
        get { return mText; }
        set
        {
            if (value == null)
            {
                value = "";
            }
            if (mText != value)
            {
                mText = value;
                ProcessText();
                MarkAsChanged();
            }
        }
    }

    /// <summary>The text as printed, after the custom modifier.</summary>
    public string processedText { get { return customModifier != null ? customModifier(mText) : mText; } }

    public int fontSize { get { return mFontSize; } set { if (mFontSize != value) { mFontSize = value; ProcessText(); MarkAsChanged(); } } }
    public int spacingX { get { return mSpacingX; } set { if (mSpacingX != value) { mSpacingX = value; ProcessText(); MarkAsChanged(); } } }
    public int spacingY { get { return mSpacingY; } set { if (mSpacingY != value) { mSpacingY = value; ProcessText(); MarkAsChanged(); } } }

    public override Material material
    {
        get { return mMat; }
        set { if (mMat != value) { RemoveFromPanel(); mMat = value; CreatePanel(); MarkAsChanged(); } }
    }

    /// <summary>Sets NGUIText's layout values from this label.</summary>
    public void UpdateNGUIText()
    {
        NGUIText.bitmapFont = mFont;
        NGUIText.fontSize = mFontSize;
        NGUIText.spacingX = mSpacingX;
        NGUIText.spacingY = mSpacingY;
        NGUIText.encoding = mEncoding;
        NGUIText.maxLines = mMaxLineCount;
        NGUIText.rectWidth = mOverflow == Overflow.ResizeFreely ? 1000000 : mWidth;
        NGUIText.rectHeight = mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight ? 1000000 : mHeight;
    }

    /// <summary>Measures the text; a resizing label takes the printed size.</summary>
    public void ProcessText()
    {
        UpdateNGUIText();
        mCalculatedSize = NGUIText.CalculatePrintedSize(processedText);
        if (mOverflow == Overflow.ResizeFreely)
        {
            SetDimensions(Mathf.Max(2, Mathf.CeilToInt(mCalculatedSize.x)), Mathf.Max(2, Mathf.CeilToInt(mCalculatedSize.y)));
        }
        else if (mOverflow == Overflow.ResizeHeight)
        {
            SetDimensions(mWidth, Mathf.Max(2, Mathf.CeilToInt(mCalculatedSize.y)));
        }
    }

    /// <summary>Moves vertices laid out from a top-left origin to the label's pivot.</summary>
    public Vector2 ApplyOffset(List<Vector3> verts, int start)
    {
        Vector2 po = pivotOffset;
        float fx = Mathf.Round(Mathf.Lerp(0f, -mWidth, po.x));
        float fy = Mathf.Round(Mathf.Lerp(mHeight, 0f, po.y) + Mathf.Lerp(mCalculatedSize.y - mHeight, 0f, po.y));
        for (int i = start; i < verts.Count; i++)
        {
            verts[i] = new Vector3(verts[i].x + fx, verts[i].y + fy, verts[i].z);
        }
        return new Vector2(fx, fy);
    }
}
