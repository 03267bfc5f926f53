using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Addons.PostProcessingExtend.Scripts;
using Core;
using Core.Utilities;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using Xunit;
using CustomBloomSettings = Addons.PostProcessingExtend.Effects.CustomBloom;

namespace Program.Tests
{
    public class RenderTests : PlayerTest
    {
        /// <summary>Steps the asset loaders every frame, as AssetsBehaviour.Step does.</summary>
        class AssetStepper : MonoBehaviour
        {
            void Update()
            {
                AssetMgr.instance.Step();
                Resourcer.Step();
            }
        }

        /// <summary>An asset cache read from this test's folder, cleared as a game restart clears it.</summary>
        public RenderTests()
        {
            VersionMgr.instance.Init();
            AssetMgr.instance.Clear();
            new GameObject("Loader").AddComponent<AssetStepper>();
        }

        /// <summary>Writes a bundle into the cache folder: entry names and texts in turn.</summary>
        void Bundle(string path, params string[] entries)
        {
            string file = Path.Combine(CacheDir, path.ToLowerInvariant() + ".unity3d");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                for (int i = 0; i < entries.Length; i += 2)
                {
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(entries[i]).Open()))
                    {
                        w.Write(entries[i + 1]);
                    }
                }
            }
        }

        static Transform Child(Transform parent, string name)
        {
            Transform t = new GameObject(name).transform;
            t.SetParent(parent, false);
            return t;
        }

        /// <summary>A part's bundle: a prefab whose renderer names its mesh (a triangle skinned to the prefab's copies of the named bones) and material.</summary>
        void Part(string name, params string[] boneNames)
        {
            string bones = string.Join(",", boneNames.Select(b => "{\"ref\":\"" + b + "\"}"));
            string weights = string.Join(",", Enumerable.Range(0, 3).Select(i => "{\"boneIndex0\":" + i % boneNames.Length + ",\"weight0\":1}"));
            Bundle("roles/" + name, name + ".prefab", "{\"components\":[{\"type\":\"SkinnedMeshRenderer\",\"fields\":{\"sharedMesh\":\"" + name + "_mesh\",\"sharedMaterials\":[\"" + name
                + "_mat\"],\"bones\":[" + bones + "]}}],\"children\":[" + string.Join(",", boneNames.Select(b => "{\"name\":\"" + b + "\"}")) + "]}",
                name + "_mesh.mesh", "{\"vertices\":[[0,0,0],[0,1,0],[1,0,0]],\"triangles\":[0,1,2],\"boneWeights\":[" + weights + "],\"bindposes\":["
                + string.Join(",", boneNames.Select(b => "{\"m00\":1,\"m11\":1,\"m22\":1,\"m33\":1}")) + "]}",
                name + "_mat.mat", "{\"shader\":\"GameX/Hero\"}");
        }

        const string Clip = "AnimationClip:\n  m_AnimationClipSettings:\n    m_StartTime: 0\n    m_StopTime: ";

        [Fact]
        public void AvatarJoinsPartsOnTheSkeletonPlaysLoadedClipsAndSwapsShaders()
        {
            Bundle("animations/m1/animation/idle", "idle.anim", Clip + "1.5");
            Bundle("animations/m1/animation/run", "run.anim", Clip + "0.75");
            string[] shaders = { "GameX/Hero", "GameX/Hero_X", "WZRYCharacter_PBR_UI", "GameX/Hero_creatShow_alone" };
            Bundle("shader/shader", shaders.SelectMany(s => new[] { s.Replace('/', '-') + ".shader",
                "Shader \"" + s + "\" { SubShader { Tags { \"RenderType\"=\"Opaque\" \"RoleShadow\"=\"Role\" } Pass { } } }" }).ToArray());
            Part("body", "hip", "head");
            Part("arm", "hand");
            Bundle("animations/m1/m1", "m1.controller", "{\"states\":[\"idle\",\"run\"]}");
            Bundle("prefabs/materials/glow", "glow.mat", "{\"shader\":\"GameX/Glow\",\"renderQueue\":3100}");
            GameObject host = new GameObject("Engine");
            host.SetActive(false);
            host.AddComponent<GameConfig>().platformTag = PlatformDataEnum.ixdevikTest;
            host.SetActive(true);
            // The engine runs the shader loader's coroutine; disabled, it starts no update.
            host.AddComponent<Engine>().enabled = false;
            Resourcer.WarmupShader();
            Assert.True(PlayerLoop.RunUntil(() => AssetsBehaviour.instance.loadShaderStatus == LoadShaderStatus.loadShader_Async_done, 5f));

            GameObject role = new GameObject("role");
            Avtar avtar = role.AddComponent<Avtar>();
            Transform skeleton = Child(role.transform, "skeleton");
            Transform hip = Child(skeleton, "hip"), head = Child(hip, "head"), hand = Child(hip, "hand");
            avtar.SetSkeleton(skeleton.gameObject);
            avtar.ChangeSkinnedMesh("body", Resourcer.GetPrefab("roles", "body"), false);
            avtar.ChangeSkinnedMesh("arm", Resourcer.GetPrefab("roles", "arm"), true);

            SkinnedMeshRenderer combined = skeleton.GetComponent<SkinnedMeshRenderer>();
            Assert.Equal(new[] { hip, head, hand }, combined.bones);
            Assert.Equal(6, combined.sharedMesh.vertexCount);
            Assert.Equal(2, combined.sharedMesh.subMeshCount);
            Assert.Equal(new[] { "body_mat", "arm_mat" }, combined.sharedMaterials.Select(m => m.name));
            // The arm's vertices are weighted past the body's two bones, to the hand.
            Assert.Equal(2, combined.sharedMesh.boneWeights[5].boneIndex0);

            Animator animator = role.AddComponent<Animator>();
            Avtar.SetAnimatorController(animator, "animations/m1/m1");
            avtar.SetAnimation(animator, "m1", "");
            AnimatorOverrideController clips = (AnimatorOverrideController)animator.runtimeAnimatorController;
            Assert.True(avtar.PlayAnimation("idle"));
            Assert.Equal(1.5f, clips["idle"].length);
            PlayerLoop.RunFrames(3, 0.25f);
            Assert.Equal(0.5f, avtar.GetAnimationNormalizedTime(), 3);
            Assert.True(avtar.PlayAnimationMix("run", 0.2f));
            Assert.Equal(0.75f, clips["run"].length);
            Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("run"));
            // A clip that fails to load gives way to its fallback, which plays.
            avtar.PlayAnimationAsyn("fly", 0, "idle");
            Assert.True(PlayerLoop.RunUntil(() => animator.GetCurrentAnimatorStateInfo(0).IsName("idle"), 5f));

            Avtar.ChangeShader(role, "x");
            Assert.All(combined.sharedMaterials, m => Assert.Equal("GameX/Hero_X", m.shader.name));
            Avtar.ResetShader(role);
            Assert.All(combined.sharedMaterials, m => Assert.Equal("GameX/Hero", m.shader.name));

            // A restart clears the caches and a refresh loads the shaders again: the shaders swap as before.
            AssetMgr.instance.Clear();
            Resourcer.RefershShader();
            Assert.True(PlayerLoop.RunUntil(() => AssetsBehaviour.instance.loadShaderStatus == LoadShaderStatus.loadShader_Async_done, 5f));
            Avtar.ChangeShader(role, "x");
            Assert.All(combined.sharedMaterials, m => Assert.Equal("GameX/Hero_X", m.shader.name));

            // The role's shadow camera takes the renderers whose shader is tagged RoleShadow.
            new GameObject("sun").tag = "MainLight";
            skeleton.gameObject.layer = LayerMask.NameToLayer("UIModel");
            RoleSelfShadowMapCamera roleShadow = new GameObject("role shadow", typeof(Camera)).AddComponent<RoleSelfShadowMapCamera>();
            Camera roleCam = roleShadow.GetComponent<Camera>();
            Assert.Equal(RenderTextureFormat.Depth, roleCam.targetTexture.format);
            roleShadow.cullingMask = LayerMask.GetMask("UIModel");
            roleShadow.followTarget = role;
            roleShadow.CollectRenderer();
            roleShadow.shadowOn = true;
            PlayerLoop.RunFrames(2, 0.1f);
            Assert.True(roleCam.enabled);
            Assert.All(combined.sharedMaterials, m => Assert.True(m.IsKeywordEnabled("USE_ROLE_SHADOW_MAP")));
            Assert.Same(roleCam.targetTexture, combined.sharedMaterial.GetTexture("_RoleShadowTexture"));

            avtar.AddExtraMat("glow");
            Assert.True(PlayerLoop.RunUntil(() => combined.sharedMaterials.Last().shader.name == "GameX/Glow", 5f));
            Assert.Equal(3100, combined.sharedMaterials.Last().renderQueue);
            Assert.Equal(new[] { "body_mat (Instance)", "arm_mat (Instance)" }, combined.sharedMaterials.Take(2).Select(m => m.name));
            avtar.AddExtraMat("");
            Assert.Equal(new[] { "body_mat (Instance)", "arm_mat (Instance)" }, combined.sharedMaterials.Select(m => m.name));

            // One part alone bakes its own geometry.
            Avtar single = new GameObject("single").AddComponent<Avtar>();
            single.SetSkeleton(Child(single.transform, "skeleton").gameObject);
            single.ChangeSkinnedMesh("body", Resourcer.GetPrefab("roles", "body"), true);
            Mesh baked = new Mesh();
            single.BakeCombinedMeshWithSkmrInfos(single.GetComponentInChildren<SkinnedMeshRenderer>(), baked);
            Assert.Equal(3, baked.vertexCount);
        }

        /// <summary>A profile with the given effects ("Type intensity", or "Type" without one), each enabled.</summary>
        static string Profile(params string[] effects)
        {
            return "{\"type\":\"PostProcessProfile\",\"fields\":{\"settings\":[" + string.Join(",", effects.Select(e => "{\"type\":\"" + e.Split(' ')[0]
                + "\",\"fields\":{\"enabled\":{\"value\":true,\"overrideState\":true}"
                + (e.Contains(' ') ? ",\"intensity\":{\"value\":" + e.Split(' ')[1] + ",\"overrideState\":true}" : "") + "}}")) + "]}}";
        }

        /// <summary>The layer's resources, the scene volumes' profiles and the UI model's; a camera with the controller.</summary>
        PostProcessingController PostProcessCamera()
        {
            Bundle("prefabs/postprocessing/PostProcessResources", "PostProcessResources.asset", "{\"type\":\"PostProcessResources\",\"fields\":{}}");
            Bundle("prefabs/postprocessing/Boot_process1", "Boot_process1.asset", Profile("Bloom 2", "CustomBloom 3", "Vignette"));
            Bundle("prefabs/postprocessing/Boot_process2", "Boot_process2.asset", Profile("CustomBloom 5"));
            Bundle("prefabs/postprocessing/UIModelVolume", "UIModelVolume.asset", Profile("Bloom 1"));
            new GameObject("Settings");
            GameObject cam = new GameObject("Main Camera");
            cam.SetActive(false);
            cam.AddComponent<Camera>();
            PostProcessingController controller = cam.AddComponent<PostProcessingController>();
            cam.SetActive(true);
            Assert.True(PlayerLoop.RunUntil(() => cam.GetComponent<PostProcessLayer>() != null, 5f));
            return controller;
        }

        static PostProcessVolume Volume(string path)
        {
            return GameObject.Find(path).GetComponent<PostProcessVolume>();
        }

        [Fact]
        public void PostProcessingSwitchesEffectsInTheSceneAndUiModelVolumesAndTheLayer()
        {
            PostProcessingController controller = PostProcessCamera();
            Camera cam = controller.GetComponent<Camera>();
            PostProcessLayer layer = cam.GetComponent<PostProcessLayer>();
            Assert.Equal(LayerMask.GetMask("PostProcess"), layer.volumeLayer.value);
            controller.QuickStart();
            controller.OutPutJsonData();
            controller.inPutJson = controller.outPutJson;
            controller.InputJsonData();
            PostProcessVolume scene = Volume("PostProcess/process1"), ui = Volume("Settings/UIModelVolume");
            Assert.True(PlayerLoop.RunUntil(() => scene.sharedProfile != null && ui.sharedProfile != null, 5f));
            PostProcessRenderContext context = new PostProcessRenderContext { camera = cam };
            CustomBloomSettings custom = (CustomBloomSettings)layer.GetBundle(typeof(CustomBloomSettings)).settings;
            Bloom bloom = (Bloom)layer.GetBundle(typeof(Bloom)).settings;
            Vignette vignette = (Vignette)layer.GetBundle(typeof(Vignette)).settings;
            // Each frame the camera's layer blends the volumes on its mask: the scene's, not the UI model's.
            PlayerLoop.RunFrame(0.1f);
            Assert.Equal(new[] { 3f, 2f }, new[] { custom.intensity.value, bloom.intensity.value });
            Assert.True(vignette.enabled.value);
            Assert.True(layer.HasActiveEffects(PostProcessEvent.AfterStack, context));

            // Package effects are found by their assembly-qualified names, the project's own by namespace.
            controller.SetEffectEnable("Bloom", false);
            controller.SetEffectEnable("CustomBloom", false);
            controller.SetEffectEnable("Vignette", false);
            Assert.False(scene.sharedProfile.GetSetting<Bloom>().active);
            Assert.False(ui.sharedProfile.GetSetting<Bloom>().active);
            PlayerLoop.RunFrame(0.1f);
            Assert.Equal(new[] { 0f, 0f }, new[] { custom.intensity.value, bloom.intensity.value });
            Assert.False(vignette.enabled.value);
            Assert.False(layer.HasActiveEffects(PostProcessEvent.AfterStack, context));

            controller.SetEffectEnable("CustomBloom", true);
            PlayerLoop.RunFrame(0.1f);
            Assert.Equal(3f, custom.intensity.value);
            Assert.False(scene.sharedProfile.GetSetting<Bloom>().active);
            // A switched-off layer blends no more.
            controller.SetSwitch(false);
            Assert.False(layer.enabled);
            controller.SetEffectEnable("CustomBloom", false);
            PlayerLoop.RunFrame(0.1f);
            Assert.Equal(3f, custom.intensity.value);
        }

        [Fact]
        public void PostProcessingLayerAndVolumesSavedAsJsonReloadTheSame()
        {
            PostProcessingController controller = PostProcessCamera();
            controller.QuickStart();
            PostProcessVolume global = Volume("PostProcess/process1");
            global.weight = 0.5f;
            global.priority = 2f;
            GameObject local = new GameObject("process2", typeof(PostProcessVolume));
            local.layer = LayerMask.NameToLayer("PostProcess");
            local.transform.SetParent(global.transform.parent);
            local.transform.localPosition = new Vector3(10f, 0f, 4f);
            BoxCollider box = local.AddComponent<BoxCollider>();
            box.size = new Vector3(4f, 2f, 4f);
            controller.OutPutJsonData();
            string saved = controller.outPutJson;

            Object.DestroyImmediate(global.transform.parent.gameObject);
            controller.inPutJson = saved;
            controller.InputJsonData();
            PostProcessVolume reloaded = Volume("PostProcess/process2");
            Assert.True(PlayerLoop.RunUntil(() => reloaded.sharedProfile != null, 5f));
            Assert.Equal(5f, reloaded.sharedProfile.GetSetting<CustomBloomSettings>().intensity.value);
            controller.OutPutJsonData();
            Assert.Equal(saved, controller.outPutJson);

            // The data manager keeps the scene's layer and volumes and rebuilds them on a new layer object.
            PostProcessingDataManager.Instance.SaveCurrentSceneData();
            PostProcessingDataManager.Instance.LoadSceneData("Boot");
            Assert.Null(GameObject.Find("Main Camera"));
            Assert.True(PlayerLoop.RunUntil(() => Object.FindObjectOfType<PostProcessLayer>() != null
                && Volume("PostProcess/process1").sharedProfile != null && Volume("PostProcess/process2").sharedProfile != null, 5f));
            Assert.Equal(LayerMask.GetMask("PostProcess"), Object.FindObjectOfType<PostProcessLayer>().volumeLayer.value);
            Assert.Equal(2f, Volume("PostProcess/process1").priority);
            Assert.Equal(new Vector3(4f, 2f, 4f), Volume("PostProcess/process2").GetComponent<BoxCollider>().size);
        }

        [Fact]
        public void CameraCurvesGoToJsonAndBackAndPlayOnTheCameraOverFrames()
        {
            GameObject editorCamera = new GameObject("editor camera", typeof(Camera));
            CameraCurvesEditor editor = editorCamera.AddComponent<CameraCurvesEditor>();
            editor.xData.curve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 4f), new Keyframe(1f, 2f, 0f, 0f));
            editor.yData.curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1f));
            editor.fieldOfViewData.curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, -10f));
            editor.Refresh();
            string xJson = editor.xData.outPutData, yJson = editor.yData.outPutData;
            CameraCurvesEditor.CurvesData back = new CameraCurvesEditor.CurvesData { outPutData = xJson };
            back.Refresh();
            Assert.Equal(editor.xData.curve.keys, back.curve.keys);
            Assert.Equal(xJson, back.outPutData);

            GameObject cameraObject = new GameObject("Main Camera", typeof(Camera));
            Camera cam = cameraObject.GetComponent<Camera>();
            cameraObject.transform.localPosition = new Vector3(0f, 5f, 0f);
            Help.CameraCurvesController player = cameraObject.AddComponent<Help.CameraCurvesController>();
            player.AddCurvesData("shake", CurvesType.Transform, xJson, yJson);
            player.AddCurvesData("zoom", CurvesType.FieldOfView, editor.fieldOfViewData.outPutData, 45);
            player.ExecuteCurves("shake");
            player.ExecuteCurves("zoom");
            PlayerLoop.RunFrames(2, 0.25f);
            Assert.True(Vector3.Distance(new Vector3(editor.xData.curve.Evaluate(0.5f), 6f, 0f), cam.transform.localPosition) < 1e-4f);
            Assert.Equal(35f, cam.fieldOfView, 3);

            PlayerLoop.RunFrames(4, 0.25f);
            Assert.False(player.GetExecuteData()["shake"].isPlaying);
            Assert.False(player.GetExecuteData()["zoom"].isPlaying);
            Assert.Equal(new Vector3(2f, 6f, 0f), cam.transform.localPosition);
            Assert.Equal(45f, cam.fieldOfView);
        }

        /// <summary>A model view: a UITexture holding an orthographic camera that renders into it.</summary>
        static HeroAnimationCamera ModelView(string name, int width = 300)
        {
            GameObject widget = new GameObject(name);
            UITexture texture = widget.AddComponent<UITexture>();
            texture.width = width;
            texture.height = 200;
            GameObject view = new GameObject("camera");
            view.SetActive(false);
            view.transform.SetParent(widget.transform, false);
            view.AddComponent<Camera>().orthographic = true;
            HeroAnimationCamera hero = view.AddComponent<HeroAnimationCamera>();
            view.AddComponent<UIColorGradientBloom>();
            view.SetActive(true);
            return hero;
        }

        [Fact]
        public void ScreenFadeModelViewsShadowAndBloomCamerasSetThemselvesUp()
        {
            List<string> calls = new List<string>();
            int frame = 0;
            ScreenEffect.instance.Fade(() => calls.Add("done@" + frame), () => calls.Add("mid@" + frame), Color.black, 0.5f, 0.5f, 0.25f);
            for (frame = 1; frame <= 12; frame++)
            {
                PlayerLoop.RunFrame(0.125f);
            }
            // The first step (no time yet) and four of 0.125 s fade in; two hold 0.25 s; four fade out.
            Assert.Equal(new[] { "mid@5", "done@11" }, calls);

            HeroAnimationCamera first = ModelView("first"), second = ModelView("second");
            PlayerLoop.RunFrame(0.1f);
            Assert.Equal(100000f, first.heroCamera.transform.localPosition.x);
            Assert.Equal(200000f, second.heroCamera.transform.localPosition.x);
            RenderTexture target = first.heroCamera.targetTexture;
            Assert.Equal(new[] { 300, 200, 24 }, new[] { target.width, target.height, target.depth });
            Assert.Same(target, first.transform.parent.GetComponent<UITexture>().mainTexture);
            Camera bloom = first.transform.GetChild(0).GetComponent<Camera>();
            Assert.Equal(new[] { 300, 200 }, new[] { bloom.targetTexture.width, bloom.targetTexture.height });
            Assert.Equal(1 << LayerMask.NameToLayer("UIModel"), bloom.cullingMask);
            first.gameObject.SetActive(false);
            HeroAnimationCamera third = ModelView("third");
            Assert.Equal(100000f, third.heroCamera.transform.localPosition.x);
            // A destroyed view's camera, while its parent's widget still stands, lets go of the texture,
            // and the widget leaves its panel for good.
            UITexture secondTexture = second.transform.parent.GetComponent<UITexture>();
            UIPanel panel = new GameObject("panel").AddComponent<UIPanel>();
            secondTexture.transform.SetParent(panel.transform, false);
            PlayerLoop.RunFrame(0.1f);
            Assert.Single(panel.widgets);
            Object.Destroy(secondTexture.gameObject);
            PlayerLoop.RunFrame(0.1f);
            Assert.Null(secondTexture.mainTexture);
            Assert.Empty(panel.widgets);
            // A view opened after two of its size went takes their textures in turn, and is drawn each frame.
            Object.Destroy(third.transform.parent.gameObject);
            UITexture fourth = ModelView("fourth").transform.parent.GetComponent<UITexture>();
            fourth.transform.SetParent(panel.transform, false);
            for (int i = 0; i < 3; i++)
            {
                PlayerLoop.RunFrame(0.1f);
                Assert.NotNull(fourth.drawCall);
            }
            // A view cleared and then destroyed gives its texture back once: two live views never share one.
            HeroAnimationCamera cleared = ModelView("cleared", 302);
            PlayerLoop.RunFrame(0.1f);
            cleared.canCreateTexture = false;
            cleared.ClearCameraTexture();
            HeroAnimationCamera kept = ModelView("kept", 302);
            PlayerLoop.RunFrame(0.1f);
            kept.canCreateTexture = false;
            Object.Destroy(cleared.transform.parent.gameObject);
            PlayerLoop.RunFrame(0.1f);
            HeroAnimationCamera later = ModelView("later", 302);
            PlayerLoop.RunFrame(0.1f);
            Assert.NotSame(kept.heroCamera.targetTexture, later.heroCamera.targetTexture);

            GameObject light = new GameObject("sun");
            light.tag = "MainLight";
            light.transform.rotation = Quaternion.Euler(50f, 30f, 0f);
            GameObject sceneShadow = new GameObject("scene shadow", typeof(Camera), typeof(SceneShadowMapCamera));
            Camera sceneCam = sceneShadow.GetComponent<Camera>();
            Assert.Equal(new[] { 512, 512 }, new[] { sceneCam.targetTexture.width, sceneCam.targetTexture.height });
            Assert.Same(sceneCam.targetTexture, Shader.GetGlobalTexture(Shader.PropertyToID("_ShadowTexture")));
            PlayerLoop.RunFrame(0.1f);
            Assert.Null(sceneCam.targetTexture);
            Assert.False(Shader.IsKeywordEnabled("USE_SCENE_SHADOW_MAP"));
            sceneShadow.GetComponent<SceneShadowMapCamera>().shadowOn = true;
            PlayerLoop.RunFrame(0.1f);
            Assert.True(sceneCam.enabled);
            Assert.NotNull(sceneCam.targetTexture);
            Assert.True(Shader.IsKeywordEnabled("USE_SCENE_SHADOW_MAP"));
            Assert.Equal(LayerMask.GetMask("Hero"), sceneCam.cullingMask);
            Assert.Equal(light.transform.rotation, sceneShadow.transform.rotation);

            GameObject main = new GameObject("main", typeof(Camera));
            CustomBloom customBloom = main.AddComponent<CustomBloom>();
            customBloom.material = new Material(Shader.Find("Custom/Bloom"));
            customBloom.cullingLayer = new[] { LayerMask.NameToLayer("Hero") };
            PlayerLoop.RunFrame(0.1f);
            Camera bloomCam = main.transform.GetChild(0).GetComponent<Camera>();
            Assert.Equal(LayerMask.GetMask("Hero"), bloomCam.cullingMask);
            Assert.Equal(new[] { Screen.width, Screen.height, 16 }, new[] { bloomCam.targetTexture.width, bloomCam.targetTexture.height, bloomCam.targetTexture.depth });
            // The camera runs its image effect each frame: the passes end on a bloom of half the camera's image.
            Texture bloomTex = customBloom.material.GetTexture("_BloomTex");
            Assert.Equal(new[] { Screen.width / 2, Screen.height / 2 }, new[] { bloomTex.width, bloomTex.height });
        }
    }
}
