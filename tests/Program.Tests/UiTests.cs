using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    public class UiTests : PlayerTest
    {
        static void AssertNear(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
        {
            Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + " but was " + actual);
        }

        [Fact]
        public void CircleTablePlacesChildrenOnTheCircleAndDragTurnsItWithInertiaAndBouncesBackAtTheStart()
        {
            GameObject tableGo = new GameObject("table");
            UICircleTable table = tableGo.AddComponent<UICircleTable>();
            table.radius = 100f;
            table.angle = 45f;
            table.showNum = 3;
            List<GameObject> children = new List<GameObject>();
            for (int i = 0; i < 6; i++)
            {
                GameObject child = new GameObject("node" + i);
                child.transform.SetParent(tableGo.transform, false);
                children.Add(child);
            }
            GameObject handle = children[0];
            handle.AddComponent<UIDragCircleTable>();
            table.RePosition();
            AssertNear(new Vector3(0f, 100f, 0f), children[0].transform.localPosition);
            AssertNear(new Vector3(100f, 0f, 0f), children[2].transform.localPosition);
            AssertNear(new Vector3(0f, -100f, 0f), children[4].transform.localPosition);
            PlayerLoop.RunFrames(1);

            // Dragging to the right turns the ring back past its first child: it springs back to 0.
            UICamera.Notify(handle, "OnPress", true);
            for (int i = 0; i < 3; i++)
            {
                UICamera.Notify(handle, "OnDrag", new Vector2(10f, 0f));
            }
            Assert.True(tableGo.transform.localEulerAngles.z > 300f);
            UICamera.Notify(handle, "OnDragEnd", null);
            UICamera.Notify(handle, "OnPress", false);
            PlayerLoop.RunFrames(90);
            Assert.Equal(Quaternion.identity, tableGo.transform.localRotation);

            // Dragging to the left turns it on, and it keeps turning for a while after the release.
            UICamera.Notify(handle, "OnPress", true);
            for (int i = 0; i < 3; i++)
            {
                UICamera.Notify(handle, "OnDrag", new Vector2(-10f, 0f));
            }
            float released = tableGo.transform.localEulerAngles.z;
            Assert.InRange(released, 10f, 12f);
            UICamera.Notify(handle, "OnDragEnd", null);
            PlayerLoop.RunFrames(5);
            float coasting = tableGo.transform.localEulerAngles.z;
            PlayerLoop.RunFrames(90);
            float rest = tableGo.transform.localEulerAngles.z;
            Assert.True(coasting > released && rest > coasting + 10f && rest < 180f, released + " " + coasting + " " + rest);
            PlayerLoop.RunFrames(10);
            Assert.Equal(rest, tableGo.transform.localEulerAngles.z);
        }

        [Fact]
        public void EllipseTableMovesTheChosenNodeToTheFrontAlongTheEllipse()
        {
            GameObject root = new GameObject("UIRootPrefab");
            GameObject tableGo = new GameObject("ellipse");
            tableGo.transform.SetParent(root.transform, false);
            List<Transform> children = new List<Transform>();
            for (int i = 0; i < 4; i++)
            {
                Transform child = new GameObject("node" + i).transform;
                child.SetParent(tableGo.transform, false);
                children.Add(child);
            }
            UIEllipseTable table = tableGo.AddComponent<UIEllipseTable>();
            table.xAxis = 100f;
            table.yAxis = 50f;
            table.speed = 0.5f;
            table.startScale = 0.5f;
            table.endScale = 1f;
            table.endProgress = 0.5f;
            table.moveIndex = 2;
            List<int> moved = new List<int>();
            table.SetMovingAction((index, progress) => moved.Add(index));
            PlayerLoop.RunFrames(1);

            table.MoveNodeToTarget();
            PlayerLoop.RunFrames(10);
            Vector3 halfway = children[1].localPosition;
            Assert.True(halfway.x > 1f && halfway.y < 0f && halfway.y > -50f, halfway.ToString());
            PlayerLoop.RunFrames(40);

            AssertNear(new Vector3(0f, -50f, 0f), children[1].localPosition);
            Assert.Equal(1f, children[1].localScale.x, 3);
            AssertNear(new Vector3(-100f, 0f, 0f), children[2].localPosition);
            AssertNear(new Vector3(0f, 50f, 0f), children[3].localPosition);
            Assert.Equal(0.5f, children[3].localScale.x, 3);
            foreach (Transform child in children)
            {
                Vector3 p = child.localPosition;
                Assert.Equal(1f, p.x * p.x / 10000f + p.y * p.y / 2500f, 3);
            }
            Assert.Contains(4, moved);
        }

        [Fact]
        public void SymbolLabelTurnsSymbolCodesIntoSpritesAfterTheRightCharacters()
        {
            GameObject atlasGo = new GameObject("atlas");
            UIAtlas atlas = atlasGo.AddComponent<UIAtlas>();
            atlas.spriteList = new List<UISpriteData>
            {
                new UISpriteData { name = "01", width = 32, height = 32 },
                new UISpriteData { name = "02", width = 32, height = 32 },
            };
            GameObject labelGo = new GameObject("label");
            UILabel label = labelGo.AddComponent<UILabel>();
            label.fontSize = 20;
            label.width = 200;
            label.height = 40;
            label.depth = 3;
            SymbolLabel symbols = labelGo.AddComponent<SymbolLabel>();
            symbols.label = label;
            symbols.atlas = atlas;

            label.text = "no symbols";
            Assert.False(symbols.UpdateLabel());

            label.text = "\u4f60\u597d#01#ab#02#";
            Assert.True(symbols.UpdateLabel());

            // Two wide characters (20 each) then the placeholder "=*": the first symbol sits on
            // "=" (x 40..50), the second on the "=" after "ab" (x 80..90); the label is 200x40
            // with its pivot in the centre, so x shifts by -100 and y by +20.
            Transform first = labelGo.transform.Find("01");
            Transform second = labelGo.transform.Find("02");
            Assert.NotNull(first);
            Assert.NotNull(second);
            AssertNear(new Vector3(-55f, 10f, 0f), first.localPosition);
            AssertNear(new Vector3(-15f, 10f, 0f), second.localPosition);
            UISprite sprite = first.GetComponent<UISprite>();
            Assert.Equal("01", sprite.spriteName);
            Assert.Equal(20, sprite.width);
            Assert.Equal(4, sprite.depth);
            Assert.Same(atlas, sprite.atlas);
            Assert.Equal("\u4f60\u597d[00000000]=*[-]ab[00000000]=*[-]", label.text);

            // A code the atlas lacks stays as text; the one before it still gets its sprite.
            label.text = "ab#01#cd#99#";
            Assert.True(symbols.UpdateLabel());
            Assert.Equal("ab[00000000]=*[-]cd#99#", label.text);
        }
    }
}
