/*
 * Contract for an NGUI sprite atlas: its material, texture and sprite data, lookup by name, name
 * listings with an optional match filter, reference checks against another atlas, change marking
 * and alphabetical sorting.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// NGUI atlas interface.
/// </summary>
public interface INGUIAtlas
{
    Material spriteMaterial { get; set; }
    List<UISpriteData> spriteList { get; set; }
    Texture texture { get; }
    float pixelSize { get; set; }
    bool premultipliedAlpha { get; }
    INGUIAtlas replacement { get; set; }

    UISpriteData GetSprite(string name);
    BetterList<string> GetListOfSprites();
    BetterList<string> GetListOfSprites(string match);
    bool References(INGUIAtlas atlas);
    void MarkAsChanged();
    void SortAlphabetically();
}
