/*
 * Shows atlas sprites inline in an NGUI UILabel. Each #dd# code in the text whose digits name a
 * sprite in the atlas is replaced by a run of placeholder characters, and a UISprite is placed
 * over that run. UpdateLabel drives the work: it calls Init lazily to size the placeholder from
 * the font, rewrites the text, and optionally adds line breaks so rows holding symbols have room.
 * It then reads exact character positions back from NGUIText and moves each sprite there.
 * Character positions are cached in static lists shared by every instance, and sprites are
 * recycled through a static queue and a hidden pool object.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// 支持字符串中插入symbol 字符串中需要用#dd#（dd为两位数字）表示一个symbol
/// 使用步骤1.将symbol放入图集中  2. 将本脚本挂载到需要显示symbol的label对象上  3.界面中label调用UpdateLabel方法
/// </summary>
public class SymbolLabel : MonoBehaviour
{
    /// <summary>
    /// 字符#前缀
    /// </summary>
    private const string patternFlg = @"#";
    /// <summary>
    /// 字符格式
    /// 例：
    ///#01#
    /// </summary>
    private const string pattern = @"(#\d{2}#)";
    /// <summary>
    /// symbol插入占位符
    /// </summary>
    private const string placeHolder = "*";
    /// <summary>
    /// Printed size of one placeholder character with the label's current font settings, measured
    /// in Init.
    /// </summary>
    private Vector2 placeHolderSize;
    /// <summary>
    /// 字符label
    /// </summary>
    public UILabel label;
    /// <summary>
    /// 图集
    /// </summary>
    public UIAtlas atlas;
    /// <summary>
    /// symbol的父对象
    /// </summary>
    public Transform symbolParent;
    /// <summary>
    /// symbol的x轴偏移量，向右为正
    /// </summary>
    public int offsetX = 0;
    /// <summary>
    /// symbol的y轴偏移量，向上为正
    /// </summary>
    public int offsetY = 0;
    /// <summary>
    /// symbol的size，精灵宽高都等于symbolWidth值，如果设定为-1则取label中文字大小的两倍
    /// </summary>
    public int symbolSize = -1;
    /// <summary>
    /// How much wider the placeholder run prints than the code "#00#"; set at the end of Init and
    /// returned by GetSymTxtSizeToPlaceTxtSize.
    /// </summary>
    private float SymTxtSizeToPlaceTxtSize;
    /// <summary>
    /// 是否检查并调整被symbol链接的行的行间距
    /// </summary>
    public bool calTraLine = true;
    /// <summary>
    /// 占位时symbol格式
    /// </summary>
    private string symbolPlace = "";
    /// <summary>
    /// 部分特例：占位symbol时的通过增加换行符调整行间距
    /// </summary>
    private string symToNewLine = "";
    private string symToNewLineForFirst = "";

    /// <summary>
    /// The placeholder run wrapped in an NGUI color tag, built at the end of UpdateLabel.
    /// </summary>
    private string symbolPlace2;
    /// <summary>
    /// Sprite names in the atlas. Null means Init has not run yet, and Clear sets it back to null
    /// so that the next UpdateLabel runs Init again.
    /// </summary>
    BetterList<String> symbolNames;
    /// <summary>
    ///symbol类用来创建symbol图片并保存信息
    /// </summary>
    List<SymbolInfo> symbols = new List<SymbolInfo>();

    /// <summary>
    /// Depth given to each sprite, one above the label's own depth.
    /// </summary>
    private int depth;
    private void Init()
    {
        if (label == null)
        {
            label = gameObject.GetComponent<UILabel>();
        }
        depth = label.depth + 1;

        if (symbolNames==null)
        {
            symbolNames = atlas.GetListOfSprites();
        }
        //获取所有symbol名字
        if (!symbolParent)
        {
            symbolParent = transform;
        }

        // Approximate positions fill the shared caches; UpdateNGUIText then loads the label's font
        // settings into NGUIText, which CalculatePrintedSize measures with.
        this.UpdateCharacterPosition(false);

        label.UpdateNGUIText();
        placeHolderSize = NGUIText.CalculatePrintedSize(placeHolder);//获取占位字符精灵信息
        // Only the first Init replaces -1, so later Init calls keep the size chosen then.
        if (symbolSize == -1)
        {
            symbolSize = (int)(placeHolderSize.x * 2);//symbol大小默认为字符宽度的2倍
        }
        int idx = 1;
        symbolPlace = "";
        // Finds the smallest count of placeholder characters, at least one, whose total advance
        // covers symbolSize. Example: width 10, spacingX 0, symbolSize 20: 20 > 10 so idx becomes
        // 2, then 20 > 20 fails, leaving idx at 2.
        while (symbolSize > (placeHolderSize.x + label.spacingX) * idx)//len存放symbol需要占位宽度
        {
            idx++;
        }
        for (int i = 1; i <= idx; i++) //生成占位symbol
        {
            symbolPlace = placeHolder + symbolPlace;
        }

        // The first character becomes '=' and one '*' is dropped, so the length stays idx: with
        // idx 2 the run is "=*".
        symbolPlace = symbolPlace.Insert(0, "=");
        symbolPlace = symbolPlace.Remove(symbolPlace.Length - 1);
        //---
        int idx2 = 0;
        symToNewLine = "";
        symToNewLineForFirst = "";
        // Adds one line break for each extra text row, spacing included, that the symbol's height
        // needs beyond the first. Example: height 20, spacingY 4, symbolSize 40: 40 > 24 adds one,
        // then 40 > 48 fails, giving one break.
        while (symbolSize > (placeHolderSize.y + label.spacingY) * (1 + idx2))
        {
            idx2++;
            symToNewLine += Environment.NewLine;
        }
        idx2 = 0;
        // Same count without line spacing, so it can be larger than symToNewLine.
        while (symbolSize > placeHolderSize.y * (1 + idx2)) //保证每行symbol高度一定大于文字高度(确保每行需要有一个换行符)
        {
            idx2++;
            symToNewLineForFirst += Environment.NewLine;
        }
        label.UpdateNGUIText();
        SymTxtSizeToPlaceTxtSize = NGUIText.CalculatePrintedSize(symbolPlace).x - NGUIText.CalculatePrintedSize("#00#").x;
    }

    void OnDestroy()
    {
        Clear();
    }

    /// <summary>
    /// Returns sprites to the pool and empties the shared caches; label and symbolNames become
    /// null, so a later UpdateLabel fetches the label from this object again and reruns Init.
    /// </summary>
    public void Clear()
    {
        ClearCharacterPositions();
        ClearSymbols();
        label = null;
        symbolParent = null;
        symbolNames = null;
    }

    /// <summary>
    /// 清除所有symbol
    /// </summary>
    void ClearSymbols()
    {
        foreach (SymbolInfo symbol in symbols)
        {
            symbol.Clear();
        }
        symbols.Clear();
    }

    /// <summary>
    /// 更新Symbol位置
    /// </summary>
    /// <returns></returns>
    [ContextMenu("Execute")]
    public bool UpdateLabel()
    {
        // Sprites from the previous call go back to the queue before new ones are taken, so
        // repeated calls reuse them.
        ClearSymbols();
        if (label == null)
        {
            label = gameObject.GetComponent<UILabel>();
        }
        string allString = label.text;
        #region MatchCollection
        MatchCollection matchCollection = Regex.Matches(allString, pattern);
        int count = matchCollection.Count;
        // With no code in the text, the method returns false before Init and leaves the text
        // unchanged.
        if (count == 0)
        {
            return false;
        }

        if (symbolNames==null)
        {
            Init();
        }
        Match match;
        #endregion
        int preIndex = 0;
        Vector3 setPos = Vector3.zero;
        List<int> listOff = new List<int>();
        List<int> newLineIdxList = new List<int>();
        List<string> newLineResult = new List<string>();
        #region for1
        for (int i = 0; i < count; i++)
        {
            match = matchCollection[i];
            string matchStr = match.Value;
            // Example: "#05#" gives the name "05"; codes with no matching sprite stay in the text
            // as written.
            string symbolName = matchStr.Replace(patternFlg, string.Empty);

            if (symbolNames.Contains(symbolName))
            {
                var symbolInfo = default(SymbolInfo);
                // match.Index is the code's position in the original text, before any replacement;
                // Init fills this local, which is then copied into the list.
                symbolInfo.Init(symbolName, symbolParent, symbolSize, depth, match.Index,atlas);
                symbols.Add(symbolInfo);

                // Replace swaps every copy of the code at once. A repeated code is therefore
                // replaced in the first pass, while later matches still add their own sprites.
                // Each sprite thus still pairs with one placeholder run, in text order.
                allString = allString.Replace(matchStr, symbolPlace);   //替换symbol为占位字符
            }
        }
        label.text = allString;               //必须更新，否则label.text仍为匹配前信息
        // Exact positions of the rewritten text feed CheckIfSameLine and FindLineFirstIndex below.
        this.UpdateCharacterPosition(true);
        #endregion
        if (calTraLine)
        {
            #region for2
            for (int i = 0; i < symbols.Count; i++) //添加必要换行符
            {
                // Finds the next placeholder run after the previous one; preIndex then points at
                // its first character.
                preIndex = allString.IndexOf(symbolPlace, preIndex);
                int idx = FindLineFirstIndex(preIndex);

                // Compares the run's first character with the character just after it; if they sit
                // on different rows, the run was wrapped, so a line break is inserted before it
                // and positions are measured again.
                if (!CheckIfSameLine(preIndex, preIndex + symbolPlace.Length)) //检查symbol占位与文字是否同行，不同行的情况下添加换行符
                {
                    label.text = allString.Insert(preIndex, Environment.NewLine);
                    this.UpdateCharacterPosition(true);

                    allString = label.text;
                    // Line starts reached through such an inserted break are remembered, so no
                    // second break is added for them below.
                    idx = FindLineFirstIndex(preIndex + Environment.NewLine.Length);

                    if (!newLineIdxList.Contains(idx))
                    {
                        newLineIdxList.Add(idx);
                    }

                }

                // listOff collects each distinct line start that holds a symbol, in the order
                // found.
                if (!listOff.Contains(idx))
                {
                    listOff.Add(idx);
                }
                preIndex += symbolPlace.Length;
            }


            // -1 marks the end, so the loop below also emits the tail of the text.
            listOff.Add(-1);
            int tagIndex = 0;
            // Cuts the text at each recorded line start and puts symToNewLine before every piece
            // that begins a symbol line, which gives those rows blank lines above them. A piece
            // whose start is neither 0 nor an inserted break gets one more line break.
            foreach (int idx in listOff)  //添加附加换行符
            {
                // The first recorded start yields the text before it, with nothing added.
                if (idx == listOff[0])    //首页添加换行
                {
                    if (listOff[0] == 8)
                    {
                        tagIndex = 0;
                        continue;
                    }
                    tagIndex = idx;
                    string sttr = allString.Substring(0, tagIndex);
                    newLineResult.Add(sttr);
                }
                else if (idx == -1)
                {
                    string sttr = allString.Substring(tagIndex);
                    if (tagIndex != 0 && !newLineIdxList.Contains(tagIndex))
                    {
                        sttr = symToNewLine + Environment.NewLine + sttr;//需要检查并换行 
                    }
                    else
                    {
                        sttr = symToNewLine + sttr;//无需换行
                    }
                    newLineResult.Add(sttr);
                }
                else
                {
                    string sttr = allString.Substring(tagIndex, idx - tagIndex);

                    if (tagIndex != 0 && !newLineIdxList.Contains(tagIndex))
                    {
                        sttr = symToNewLine + Environment.NewLine + sttr;
                        newLineResult.Add(sttr);
                    }
                    else
                    {
                        sttr = symToNewLine + sttr;
                        newLineResult.Add(sttr);
                    }
                }
                tagIndex = idx;
            }
            // The pieces are joined in order and set as the new text, and positions are taken
            // again, since the added breaks moved every run.
            string result = "";
            foreach (string str in newLineResult)
            {
                result += str;
            }
            label.text = result;
            allString = result;
            this.UpdateCharacterPosition(true);
            #endregion
        }

        //根据占位positions赋值symbol
        preIndex = 0;

        #region for3
        // The loop runs over symbols, since an unknown #NN# code leaves fewer entries than
        // count.
        for (int i = 0; i < symbols.Count; i++)
        {
            // Reads the cached positions from the last exact update; each sprite goes to the
            // center of its run's first character, shifted by offsetX and offsetY.
            preIndex = allString.IndexOf(symbolPlace, preIndex);
            setPos = (Vector3)CalculateSinglePosition(preIndex, false);
            SymbolInfo symbolInfo = symbols[i];
            Vector2 pos = new Vector2(setPos.x + offsetX, setPos.y + offsetY);
            symbolInfo.SetPos(pos.x, pos.y);
            preIndex += symbolPlace.Length;
        }
        #endregion

        // The shared caches and NGUIText.bitmapFont are reset once the sprites are placed.
        this.ClearCharacterPositions();
        // Each run is wrapped in an NGUI color tag closed by [-]; this happens after positioning,
        // so the tag characters never shift the measured indices.
        symbolPlace2 = string.Format("[{0}]{1}[-]", "00000000", symbolPlace);
        allString = allString.Replace(symbolPlace, symbolPlace2);
        label.text = allString;
        return true;
    }

    public float GetSymTxtSizeToPlaceTxtSize()
    {
        return SymTxtSizeToPlaceTxtSize;
    }


    /// <summary>
    /// Uses this label's current text; with fouceUpdate false it reads the shared caches as last
    /// filled.
    /// </summary>
    public Vector2 CalculateSinglePosition(int index, bool fouceUpdate = true)
    {
        return CalculateSinglePosition(label, label.text, index, fouceUpdate);
    }
    /// <summary>
    /// Finds the character in mTempIndices, which holds one entry for each pair of vertices, and
    /// returns the midpoint of that pair. A character with no entry falls back to the last pair.
    /// Example: indices [0,1,3] and index 3 give entry 2, which is vertices 4 and 5.
    /// </summary>
    public static Vector2 CalculateSinglePosition(UILabel label, string text, int index, bool fouceUpdate = true)
    {
        if (fouceUpdate)
            _UpdateCharacterPosition(label, text, out mTempVerts, out mTempIndices);
        index = mTempIndices.IndexOf(index);

        Vector3 pos;
        if (index != -1 && mTempVerts.Count > index * 2 + 1)
        {
            pos = (mTempVerts[index * 2] + mTempVerts[index * 2 + 1]) * 0.5f;
        }
        else
        {
            pos = (mTempVerts[mTempVerts.Count - 1] + mTempVerts[mTempVerts.Count - 2]) * 0.5f;
        }
        return pos;
    }

    /// <summary>
    /// Shared by all instances: the vertex positions filled by the last position update of any
    /// SymbolLabel.
    /// </summary>
    private static List<Vector3> mTempVerts = new List<Vector3>();
    /// <summary>
    /// Populate the UILabel's list of characters using the current font.
    /// </summary>
    public void UpdateCharacterPosition(bool precise)
    {
        // Precise mode measures glyphs exactly and rewrites label.text; approximate mode fills the
        // same shared lists and lets label.ApplyOffset shift them for the pivot.
        if (precise)
        {
            _UpdateCharacterPosition(label, label.text, out mTempVerts, out mTempIndices);
            return;
        }
        NGUIText.PrintApproximateCharacterPositions(label.text, mTempVerts, mTempIndices);
        label.ApplyOffset(mTempVerts, 0);
    }

    /// <summary>
    /// Character index for each vertex pair in mTempVerts, also shared by all instances.
    /// </summary>
    private static List<int> mTempIndices = new List<int>();    //简化index存储
    /// <summary>
    /// for one String;
    /// 
    /// </summary>
    public static void _UpdateCharacterPosition(UILabel label, string str, out List<Vector3> verts, out List<int> indices)
    {
        // Assigning the text and calling UpdateNGUIText loads the label's font settings into
        // NGUIText before measuring; a caller passing a different string thereby changes the
        // label's text.
        label.text = str;
        label.UpdateNGUIText();

        List<Vector3> ver00ts = new List<Vector3>();
        List<int> indi00es = new List<int>();
        NGUIText.PrintExactCharacterPositions(str, ver00ts, indi00es);
        // New lists are handed back, so callers passing the static caches get them replaced rather
        // than filled.
        verts = ver00ts;
        indices = indi00es;

        // Moves each vertex by its pivot's offset from the top-left corner, leaving TopLeft
        // unchanged. Example: a Center pivot on a 200 by 100 label moves (50, -30) to (-50, 20).
        for (int i = 0; i < verts.Count; i++)
        {
            UIWidget.Pivot lp00ivot = label.pivot;
            switch (lp00ivot)
            {
                case UIWidget.Pivot.TopLeft:
                    verts[i] += new Vector3(0, 0);
                    break;
                case UIWidget.Pivot.Top:
                    verts[i] += new Vector3(-label.width * 0.5f, 0);
                    break;
                case UIWidget.Pivot.TopRight:
                    verts[i] += new Vector3(-label.width, 0);
                    break;
                case UIWidget.Pivot.Left:
                    verts[i] += new Vector3(0, label.height * 0.5f);
                    break;
                case UIWidget.Pivot.Center:
                    verts[i] += new Vector3(-label.width * 0.5f, label.height * 0.5f);
                    break;
                case UIWidget.Pivot.Right:
                    verts[i] += new Vector3(-label.width, label.height * 0.5f);
                    break;
                case UIWidget.Pivot.BottomLeft:
                    verts[i] += new Vector3(0, label.height);
                    break;
                case UIWidget.Pivot.Bottom:
                    verts[i] += new Vector3(-label.width * 0.5f, label.height);
                    break;
                case UIWidget.Pivot.BottomRight:
                    verts[i] += new Vector3(-label.width, label.height);
                    break;
            }
        }
    }

    private static Queue<UISprite> mTempUISprites = new Queue<UISprite>();   //缓存UISprite

    private void ClearCharacterPositions()
    {
        mTempVerts.Clear();
        mTempIndices.Clear();
        NGUIText.bitmapFont = null;
    }

    /// <summary>
    /// Same row means the two characters' cached positions have exactly equal y.
    /// </summary>
    private bool CheckIfSameLine(int firstIndex, int SecondIndex)
    {
        Vector3 first = (Vector3)CalculateSinglePosition(firstIndex, false);
        Vector3 second = (Vector3)CalculateSinglePosition(SecondIndex, false);
        if (first.y == second.y)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Steps back one character at a time while the previous character is on the same row,
    /// recursing once per step, and returns the first index of that row, or 0 at the start of the
    /// text.
    /// </summary>
    int FindLineFirstIndex(int index)
    {
        if (index > 0)
        {
            if (CheckIfSameLine(index, index - 1))
            {
                return FindLineFirstIndex(index - 1);
            }
            else
            {
                return index;
            }
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// One inline sprite: its GameObject, UISprite and Transform, plus the code's index in the
    /// original text.
    /// </summary>
    private struct SymbolInfo : IClear
    {
        /// <summary>
        /// Inactive object, created once and placed under the scene's UIRoot when there is one;
        /// returned sprites are parented to it, which keeps them hidden.
        /// </summary>
        private static Transform symbolPool;
        GameObject go;
        UISprite sprite;
        Transform trf;
        public int index;
        public SymbolInfo Init(string spriteName, Transform parent, int symbolSize, int depth, int index,UIAtlas atlas)
        {
            // A sprite is reused from the shared queue before a new one is made; a reused sprite
            // takes the given atlas.
            while (!go && mTempUISprites.Count > 0)
            {
                sprite = mTempUISprites.Dequeue();
                // Sprites destroyed while queued test false and are skipped.
                if (!sprite)
                {
                    continue;
                }
                go = sprite.gameObject;
                trf = sprite.transform;
                sprite.atlas = atlas;
                sprite.spriteName = spriteName;
            }
            // If no live sprite was left in the queue, a new GameObject is made, and the shared
            // pool is created on first need.
            if (!go)
            {
                go = new GameObject();
                sprite = go.AddComponent<UISprite>();
                trf = sprite.gameObject.transform;

                if (symbolPool == null)
                {
                    InitPool();
                }

                sprite.atlas = atlas;
                sprite.spriteName = spriteName;
            }
            // Whether reused or new, the sprite is reparented, named after its sprite and sized as
            // a symbolSize square at the given depth.
            trf.parent = parent;
            trf.name = spriteName;
            sprite.width = symbolSize;
            sprite.height = symbolSize;
            sprite.depth = depth;
            trf.localScale = Vector3.one;
            this.index = index;
            // Returns a copy; callers keep the local they called Init on, which holds the same
            // values.
            return this;
        }

        public void SetPos(float x, float y)
        {
            trf.localPosition = new Vector3(x, y, 0);
        }

        private void InitPool()
        {
            GameObject poolGo = new GameObject("symbolPool");
            UIRoot root = UnityEngine.Object.FindObjectOfType<UIRoot>();
            symbolPool = poolGo.transform;
            if (root)
            {
                symbolPool.parent = root.transform;
            }
            symbolPool.localPosition = Vector3.zero;
            symbolPool.localRotation = Quaternion.identity;
            symbolPool.localScale = Vector3.one;
            poolGo.SetActive(false);
        }

        /// <summary>
        /// Puts the sprite back in the shared queue and moves it under the hidden pool; the
        /// struct's fields still refer to it.
        /// </summary>
        public void Clear()
        {
            if (sprite)
            {
                mTempUISprites.Enqueue(sprite);
            }
            if (trf)
            {
                trf.parent = symbolPool;
            }
        }
    }
}
