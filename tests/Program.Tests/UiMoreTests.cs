using System.Collections.Generic;
using System.IO;
using Core.Common;
using Core.Utilities;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    public class UiMoreTests : PlayerTest
    {
        class ClickClient : LuaClient
        {
            public static string folder;

            protected override LuaFileUtils InitLoader()
            {
                LuaFileUtils files = new LuaFileUtils();
                files.AddSearchPath(folder);
                return files;
            }
        }

        static void NewGameConfig()
        {
            GameObject host = new GameObject("Config");
            host.SetActive(false);
            host.AddComponent<GameConfig>().platformTag = PlatformDataEnum.ixdevikTest;
            host.SetActive(true);
        }

        static void WaitForSpring(GameObject panel)
        {
            SpringPanel spring = panel.GetComponent<SpringPanel>();
            Assert.True(PlayerLoop.RunUntil(() => !spring.enabled));
            PlayerLoop.RunFrames(2);
        }

        /// <summary>A press on the item, a drag of total over frames, held still for hold frames, and the release.</summary>
        static void Drag(GameObject item, Vector2 total, int frames, int hold)
        {
            UICamera.Notify(item, "OnPress", true);
            for (int i = 0; i < frames; i++)
            {
                UICamera.Notify(item, "OnDrag", total * (1f / frames));
                PlayerLoop.RunFrames(1);
            }
            PlayerLoop.RunFrames(hold);
            UICamera.Notify(item, "OnPress", false);
        }

        [Fact]
        public void ScrollViewExFillsVisibleIndexesReusesItemsWhenScrolledAndGoesToAnIndex()
        {
            GameObject view = new GameObject("list");
            UIPanel panel = view.AddComponent<UIPanel>();
            panel.baseClipRegion = new Vector4(0f, 0f, 300f, 100f);
            UIScrollView scroll = view.AddComponent<UIScrollView>();
            scroll.movement = UIScrollView.Movement.Vertical;
            UIScrollViewEx ex = view.AddComponent<UIScrollViewEx>();
            ex._gridSize = new Vector2(1f, 1f);
            ex._itemSize = new Vector2(100f, 50f);
            ex._spaceSize = new Vector2(0f, 10f);
            UIWidget cell = new GameObject("item").AddComponent<UIWidget>();
            cell.width = 100;
            cell.height = 50;
            GameObject prefab = cell.gameObject;
            prefab.AddComponent<UIDragScrollView>();

            List<int> filled = new List<int>();
            Dictionary<GameObject, int> shown = new Dictionary<GameObject, int>();
            ex.SetData(prefab, 20, 4, (item, dataIndex, itemIndex) =>
            {
                filled.Add(dataIndex);
                shown[item] = dataIndex;
            });
            PlayerLoop.RunFrames(5);
            Assert.Equal(new[] { 0, 1, 2, 3 }, filled);
            Transform root = view.transform.Find("ROOT");
            Assert.Equal(4, root.childCount);

            // Two rows (50 + 10 each) scrolled: the two top items take entries 4 and 5.
            filled.Clear();
            GameObject first = root.GetChild(0).gameObject;
            scroll.MoveRelative(new Vector3(0f, 130f, 0f));
            PlayerLoop.RunFrames(1);
            Assert.Equal(new[] { 4, 5 }, filled);
            Assert.Equal(4, shown[first]);
            Assert.Equal(4, root.childCount);

            ex.GotoIndex(10);
            WaitForSpring(view);
            GameObject tenth = null;
            foreach (KeyValuePair<GameObject, int> pair in shown)
            {
                if (pair.Value == 10)
                {
                    tenth = pair.Key;
                }
            }
            Assert.NotNull(tenth);
            Assert.Equal(4, root.childCount);
            // Entry 10 sits at the top of the view.
            Vector4 clip = panel.finalClipRegion;
            float y = view.transform.InverseTransformPoint(tenth.transform.position).y;
            Assert.Equal(clip.y + clip.w / 2f - 25f, y, 1);

            // Dragged on past the pool it showed when the list was laid out, the list stays there.
            float before = view.transform.localPosition.y;
            Drag(root.GetChild(0).gameObject, new Vector2(0f, 240f), 4, 30);
            PlayerLoop.RunFrames(60);
            Assert.InRange(view.transform.localPosition.y, before + 240f, before + 245f);
        }

        [Fact]
        public void MyCenterOnChildCentresTheChildNearestTheCentreAfterADragAndReportsItsName()
        {
            GameObject root = new GameObject("UIRootPrefab");
            root.AddComponent<UIRoot>();
            GameObject view = new GameObject("view");
            view.transform.SetParent(root.transform, false);
            UIPanel panel = view.AddComponent<UIPanel>();
            panel.clipping = UIDrawCall.Clipping.SoftClip;
            panel.baseClipRegion = new Vector4(0f, 0f, 300f, 200f);
            view.AddComponent<UIScrollView>();
            GameObject list = new GameObject("grid");
            list.transform.SetParent(view.transform, false);
            for (int i = 0; i < 6; i++)
            {
                UIWidget child = new GameObject("C" + i).AddComponent<UIWidget>();
                child.transform.SetParent(list.transform, false);
                child.transform.localPosition = new Vector3(100f * i, 0f, 0f);
                child.width = 80;
                child.height = 80;
                child.gameObject.AddComponent<UIDragScrollView>();
            }
            MyUICenterOnChild centre = list.AddComponent<MyUICenterOnChild>();
            centre.springStrength = 20f;
            List<string> finished = new List<string>();
            centre.onFinishedHandler = finished.Add;
            PlayerLoop.RunFrames(2);
            Assert.Equal(new[] { "C0" }, finished);

            // A throw left from C0 let go halfway between C1 and C2 carries on to C3; the next one
            // runs out at the last child, which is centred, not left at the content's edge.
            Drag(list.transform.GetChild(2).gameObject, new Vector2(-150f, 0f), 5, 0);
            PlayerLoop.RunFrames(60);
            Assert.Equal(-300f, view.transform.localPosition.x, 1);
            Drag(list.transform.GetChild(4).gameObject, new Vector2(-150f, 0f), 5, 0);
            PlayerLoop.RunFrames(60);
            Assert.Equal(-500f, view.transform.localPosition.x, 1);
            // A drag held still before the release has lost its throw: the child nearest the centre.
            Drag(list.transform.GetChild(4).gameObject, new Vector2(130f, 0f), 5, 30);
            PlayerLoop.RunFrames(60);
            Assert.Equal(-400f, view.transform.localPosition.x, 1);
            // A tap leaves the centred child where it is. Each drag and the tap report once.
            Drag(list.transform.GetChild(4).gameObject, Vector2.zero, 0, 1);
            PlayerLoop.RunFrames(60);
            Assert.Equal(-400f, view.transform.localPosition.x, 1);
            Assert.Equal(new[] { "C0", "C3", "C5", "C4", "C4" }, finished);
        }

        [Fact]
        public void CurvesSortScalesAndOffsetsChildrenByTheirDistanceToTheMiddleAndCentresTheTarget()
        {
            GameObject root = new GameObject("UIRootPrefab");
            root.AddComponent<UIRoot>();
            GameObject view = new GameObject("view");
            view.transform.SetParent(root.transform, false);
            view.AddComponent<UIPanel>();
            UIScrollView scroll = view.AddComponent<UIScrollView>();
            GameObject list = new GameObject("grid");
            list.transform.SetParent(view.transform, false);
            UIGrid grid = list.AddComponent<UIGrid>();
            grid.cellWidth = 100f;
            List<Transform> children = new List<Transform>();
            for (int i = 0; i < 5; i++)
            {
                Transform child = new GameObject("node" + i).transform;
                child.SetParent(list.transform, false);
                children.Add(child);
            }
            Transform middle = new GameObject("middle").transform;
            middle.SetParent(root.transform, false);
            middle.localPosition = new Vector3(200f, 0f, 0f);

            UIScrollViewCurvesSort sort = list.AddComponent<UIScrollViewCurvesSort>();
            sort.uiRoot = root.transform;
            sort.middlePoint = middle;
            sort.scrollView = scroll;
            sort.centerPosDiffer = 200;
            sort.canScale = true;
            sort.isAutoMoving = true;
            // Straight lines: down by half (scale) and by one curveValueScale (offset) at 200 away.
            sort.scaleCurve = new AnimationCurve(new Keyframe(-1f, -0.5f, 0.5f, 0.5f), new Keyframe(0f, 0f, 0.5f, -0.5f), new Keyframe(1f, -0.5f, -0.5f, -0.5f));
            sort.positionCurve = new AnimationCurve(new Keyframe(-1f, -1f, 1f, 1f), new Keyframe(0f, 0f, 1f, -1f), new Keyframe(1f, -1f, -1f, -1f));
            int centred = 0;
            sort.afterMovingToCenter = index => centred = index;
            sort.CollectChild();

            float[] scales = { 0.5f, 0.75f, 1f, 0.75f, 0.5f };
            float[] offsets = { -100f, -50f, 0f, -50f, -100f };
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(100f * i, children[i].localPosition.x, 3);
                Assert.Equal(offsets[i], children[i].localPosition.y, 3);
                Assert.Equal(scales[i], children[i].localScale.x, 3);
            }

            sort.targetIndex = 5;
            sort.MoveToTargetIndex();
            Assert.Equal(5, centred);
            WaitForSpring(view);
            Assert.Equal(-200f, view.transform.localPosition.x, 2);
            Assert.Equal(1f, children[4].localScale.x, 2);
            Assert.Equal(0f, children[4].localPosition.y, 2);
            Assert.Equal(0.5f, children[2].localScale.x, 2);
            Assert.Equal(-100f, children[2].localPosition.y, 2);

            // A press and drag on an item move the list through its UIDragScrollView; on release the
            // list snaps to the nearest item on the side it was dragged from.
            GameObject item = children[3].gameObject;
            item.AddComponent<UIDragScrollView>();
            UICamera.Notify(item, "OnPress", true);
            UICamera.Notify(item, "OnDrag", new Vector2(60f, 0f));
            Assert.Equal(-140f, view.transform.localPosition.x, 2);
            UICamera.Notify(item, "OnPress", false);
            WaitForSpring(view);
            Assert.Equal(4, centred);
            Assert.Equal(-100f, view.transform.localPosition.x, 2);
        }

        [Fact]
        public void UIUtilFindsChildrenAndComponentsByNameAndMakesAQRTextureOfTheAskedSize()
        {
            NewGameConfig();
            GameObject go = new GameObject("window");
            Transform box = new GameObject("Box").transform;
            box.SetParent(go.transform, false);
            for (int i = 1; i <= 3; i++)
            {
                GameObject item = new GameObject("Item" + i);
                item.transform.SetParent(box, false);
                item.AddComponent<UISprite>();
            }
            UILabel title = new GameObject("Title").AddComponent<UILabel>();
            title.transform.SetParent(box.Find("Item2"), false);

            Assert.Same(box, UIUtil.GetChildByName(go, "Box"));
            Assert.Same(title, UIUtil.GetChildByName(go, "UILabel", "Box/Item2/Title"));
            Assert.Null(UIUtil.GetChildByName(go, "UILabel", "Title"));
            Assert.Same(title, UIUtil.GetChildByName(go, "UILabel", "Title", true));
            Component[] sprites = UIUtil.GetChildrenByName(box.gameObject, "UISprite", "Item", 1, 3);
            Assert.Equal(new[] { "Item1", "Item2", "Item3" }, System.Array.ConvertAll(sprites, c => c.name));
            Assert.IsType<UISprite>(sprites[2]);
            Assert.Equal(new Component[] { title }, UIUtil.GetComponentsInChildren(go, "UILabel"));

            Texture2D tex = UIUtil.GetQRCodeTex("https://example.org/q?id=42", 120, 120);
            Assert.Equal(120, tex.width);
            Assert.Equal(120, tex.height);
        }

        [Fact]
        public void LuaUIEventListenerForwardsAClickFromUICameraToTheRegisteredLuaFunction()
        {
            File.WriteAllText(Path.Combine(CacheDir, "Main.lua"), @"
                clicks = 0
                function Main() end
                function onClick(go) clicks = clicks + 1; clicked = go end");
            ClickClient.folder = CacheDir;
            ClickClient client = new GameObject("Lua").AddComponent<ClickClient>();
            LuaState lua = LuaClient.GetMainState();
            GameObject button = new GameObject("button");
            BoxCollider box = button.AddComponent<BoxCollider>();
            LuaUIEventListener listener = button.AddComponent<LuaUIEventListener>();
            listener.RegisterDelegate("OnClick", lua.GetFunction("onClick"));
            try
            {
                UICamera.Notify(button, "OnClick", null);
                Assert.Equal(1.0, lua["clicks"]);
                Assert.Same(button, lua["clicked"]);

                // NGUI does not deliver clicks to an object whose collider is off.
                box.enabled = false;
                UICamera.Notify(button, "OnClick", null);
                Assert.Equal(1.0, lua["clicks"]);
            }
            finally
            {
                Object.DestroyImmediate(button);
                Object.DestroyImmediate(client.gameObject);
            }
        }
    }
}
