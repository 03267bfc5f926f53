/*
 * Draws an on-screen immediate-mode debug panel for shadow and quality settings. state switches
 * between a lone show button (1) and the full panel (2), and quality_type picks which option
 * submenu is drawn beside the main buttons, with 0 meaning none. Submenu buttons write straight to
 * QualitySettings, keep the chosen text for the info labels and set quality_type back to 0, so
 * each submenu closes after one choice. OnGUI redraws every button on each GUI event and reacts to
 * clicks within the same call.
 */
using UnityEngine;

public class SystemQualitySeting : MonoBehaviour
{
    /// <summary>
    /// 1 shows only the show button and 2 shows the full panel; any other value draws nothing.
    /// </summary>
    int state = 1;
    int px;

    /// <summary>
    /// Label texts for showInfo, changed only when a submenu button is pressed.
    /// </summary>
    string Projection = "Stable Fit";
    string Cascades = "Four Cascades";
    string Distance = "150";
    string Levels = "Fastest";

    // quality_type = 1 是项目 阴影
    // quality_type = 2 是项目 阴影分辨率
    // quality_type = 3 是项目 阴影投影
    // quality_type = 4 是项目 阴影的层级
    // quality_type = 5 是项目 阴影的距离
    // quality_type = 6 是项目 阴影等级
    int quality_type = 0;

    void OnGUI()
    {
        // 隐藏状态时 显示 debug 按钮
        if (state == 1)
        {
            on_show_tipbt();
        }
        // 显示状态 时 show 所有信息
        else if(state == 2)
        {
            // The hide button uses the same top-left rectangle as the show button, so the toggle
            // stays in one place.
            on_hide_tipbt();
            show_Quality_Shadows();

            // Runs after the main buttons, so a click that sets quality_type draws its submenu in
            // the same OnGUI call.
            checkAndShowByQuality_type();

            showInfo();
        }
    }

    void on_show_tipbt()
    {
        if(GUI.Button(new Rect(0,0,150,25), "显示debug")){
            state = 2;
        }
    }

    void on_hide_tipbt()
    {
        if (GUI.Button(new Rect(0, 0, 150, 25), "隐藏debug"))
        {
            state = 1;
        }
    }

    void checkAndShowByQuality_type()
    {
        // Values without a case, including 0, draw no submenu.
        switch (quality_type)
        {
            // 阴影
            case 1:
            item_shadows();
            break;

            // 阴影分辨率
            case 2:
            item_shadowsResolution();
            break;

            // 阴影的投影
            case 3:
            item_shadowsProjection();
            break;

            // 阴影的级联
            case 4:
            item_shadowsCascades();
            break;

            // 阴影距离
            case 5:
            item_shadowsDistance();
            break;
            // 阴影等级
            case 6:
            item_Levels();
            break;
            default:
               
                break;
        }
    }

    void item_shadows()
    {
        if (GUI.Button(new Rect(200,50, 150, 25), "Disable Shadows"))
        {
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 80, 150, 25), "Hard Shadows Only"))
        {
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 110, 150, 25), "Hard and Soft Shadows"))
        {
            quality_type = 0;
        }
    }

    void item_shadowsResolution()
    {
        if (GUI.Button(new Rect(200, 50, 150, 25), "Low Resolution"))
        {
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 80, 150, 25), "medium Resolution"))
        {
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 110, 150, 25), "Hight Resolution"))
        {
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 140, 150, 25), "Very Hight Resolution"))
        {
            quality_type = 0;
        }
    }

    void item_shadowsProjection()
    {
        if (GUI.Button(new Rect(200, 50, 150, 25), "Close Fit"))
        {
            // Sets the global projection mode at once; the label text is kept separately for
            // showInfo.
            QualitySettings.shadowProjection = ShadowProjection.CloseFit;
            Projection = "Close Fit";
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 80, 150, 25), "Stable Fit"))
        {
            QualitySettings.shadowProjection = ShadowProjection.StableFit;
            Projection = "Stable Fit";
            quality_type = 0;
        }
    }

    void item_shadowsCascades()
    {
        if (GUI.Button(new Rect(200, 50, 150, 25), "No Cascades"))
        {
            // shadowCascades takes the cascade count, here 0, 2 or 4.
            QualitySettings.shadowCascades = 0;
            Cascades = "No Cascades";
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 80, 150, 25), "TWO Cascades"))
        {
            QualitySettings.shadowCascades = 2;
            Cascades = "TWO Cascades";
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 110, 150, 25), "Four Cascades"))
        {
            QualitySettings.shadowCascades = 4;
            Cascades = "Four Cascades";
            quality_type = 0;
        }
    }

    void item_shadowsDistance()
    {
        if (GUI.Button(new Rect(200, 50, 150, 25), "130"))
        {
            // Distances are in world units; the five fixed choices sit 30 pixels apart, from y 50
            // to y 170.
            QualitySettings.shadowDistance = 130;
            Distance = "130";
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 80, 150, 25), "140"))
        {
            QualitySettings.shadowDistance = 140;
            Distance = "140";
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 110, 150, 25), "150"))
        {
            QualitySettings.shadowDistance = 150;
            Distance = "150";
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 140, 150, 25), "160"))
        {
            QualitySettings.shadowDistance = 160;
            Distance = "160";
            quality_type = 0;
        }
        if (GUI.Button(new Rect(200, 170, 150, 25), "170"))
        {
            QualitySettings.shadowDistance = 170;
            Distance = "170";
            quality_type = 0;
        }
    }

    void item_Levels()
    {
        // One button per quality level, in QualitySettings.names order, so the button index is the
        // level index passed to SetQualityLevel.
        string[] allNames = QualitySettings.names;
        int yy = 50;
        for (int nn = 0; nn < allNames.Length; nn++)
        {
            if (GUI.Button(new Rect(200, yy, 150, 25), allNames[nn]))
            {
                // The second argument applies expensive changes as well, such as anti-aliasing.
                QualitySettings.SetQualityLevel(nn, true);
                Levels = allNames[nn];
                quality_type = 0;
            }
            // Buttons step down 30 pixels each: with six levels they sit at y 50, 80, …, 200.
            yy += 30;
        }
    }

    void show_Quality_Shadows()
    {
        // The main column starts at y 110 and steps 30 pixels; these buttons set quality_type to 3
        // through 6.
        if (GUI.Button(new Rect(0, 110, 150, 25), "shadows Projection"))
        {
            quality_type = 3;
        }
        if (GUI.Button(new Rect(0, 140, 150, 25), "shadows Cascades"))
        {
            quality_type = 4;
        }
        if (GUI.Button(new Rect(0, 170, 150, 25), "shadows distance"))
        {
            quality_type = 5;
        }
        if (GUI.Button(new Rect(0, 200, 150, 25), "Levels "))
        {
            quality_type = 6;
        }
    }

    void showInfo()
    {
        // Info rows start at y 250 and step 25 pixels, so the sixth row sits at y 375.
        int px = 250;
        GUI.Label(new Rect(0, px, 300, 25), "Shadows: Hard and Sort Shadows");
        px = px + 25;
        GUI.Label(new Rect(0, px, 300, 25), "Shadows Resolution: Very Hight Resolution");
        px = px + 25;
        GUI.Label(new Rect(0, px, 300, 25), "shadows Projection: " + Projection);
        px = px + 25;
        GUI.Label(new Rect(0, px, 300, 25), "shadows Cascades: " + Cascades);
        px = px + 25;
        GUI.Label(new Rect(0, px, 300, 25), "shadows Distance: " + Distance);
        px = px + 25;
        GUI.Label(new Rect(0, px, 300, 25), "Levels: " + Levels);
    }
}
