/*
 * Holds the plain data types and constants for running the InstaLOD command-line pipeline over FBX
 * models and rebuilding prefabs from its output. The Profile classes are Unity-serializable, so
 * JsonUtility can read or write a profile JSON by matching field names. FolderConfigData sets a
 * triangle cap and an ignore list for each folder. InstaLODToolsConst supplies the path and
 * command templates that are filled with string.Format and joined into a single shell command.
 */
using System.Collections.Generic;
using UnityEngine;

namespace InstaLODTools
{
    #region 构建生成unity工程的FBX模型，输入fbx模型，输出批量创建Prefab的数据
    //根据构建生成unity工程的FBX模型
    public class SourceWithTargetPath
    {
        /// <summary>
        /// SourcePath and TargetPath pair one input model with its output location, and
        /// ChangedMeshNames lists the meshes recorded for that pair.
        /// </summary>
        public string SourcePath;
        public string TargetPath;
        public string MeshPathDirectory;
        public List<string> ChangedMeshNames;

        //编辑器命令:cdcmd+cmdcmd+fbxcmd
        public string Command;
        public bool IsCreatedMesh;
    }

    //根据构建生成unity工程的prefab模型
    public class SourceWithTargetMeshPrefabData
    {
        /// <summary>
        /// MeshPathInHierarchy maps each mesh name to every hierarchy path that uses it, so one
        /// mesh asset can replace several objects.
        /// </summary>
        public string OutPutMeshPath;
        //Dictionary[不同用的Mesh Name, 要替换的物体的层级]
        public Dictionary<string, List<string>> MeshPathInHierarchy;
    }

    //根据构建生成unity工程的mesh的具体数据
    public class MeshPrefabData
    {
        //Assets资源路径
        public string PrefabPath;
        //路径
        public string HierarchyPath;
    }

    //根据构建生成unity工程的prefab的具体数据
    public class PrefabChangedData
    {
        public GameObject Prefab;
        public bool isChanged;
        public GameObject OriginPrefab;
    }

    /// <summary>
    /// JsonUtility only writes nested objects whose class is marked Serializable, which is why
    /// every profile class carries this attribute.
    /// </summary>
    [System.Serializable]
    public class ProfileSkeletonOptimize
    {
        public float LeafBoneWeldDistance;
        public int MaximumBoneDepth;
        public int MaximumBoneInfluencesPerVertex;
        public float MinimumBoneInfluenceThreshold;
        public string IgnoreJointRegEx;
    }

    [System.Serializable]
    public class ProfileMeshOperationEntrySettings
    {
        /// <summary>
        /// Field names must match the JSON keys exactly, because JsonUtility maps by name and skips
        /// keys that do not match.
        /// </summary>
        public string AlgorithmStrategy;
        public float PercentTriangles;
        public int AbsoluteTriangles;
        public int ScreenSizeInPixels;
        public float MaxDeviation;
        public bool OverrideSmoothingGroups;
        public float WeldingThreshold;
        public bool WeldingProtectDistinctUVShells;
        public float WeldingNormalAngleThreshold;
        public float HealTJunctionThreshold;
        public bool OptimizerVertexWeights;
        public bool OptimalPlacement;
        public bool RecalculateNormals;
        public float HardAngleThreshold;
        public bool WeightedNormals;
        public string NormalHealingMode;
        public bool LockBoundaries;
        public bool LockSplits;
        public bool ProtectSplits;
        public bool ProtectBoundaries;
        public string BoundaryImportance;
        public string TextureImportance;
        public string ShadingImportance;
        public string SilhouetteImportance;
        public string SkinningImportance;

        [SerializeField]
        public ProfileSkeletonOptimize SkeletonOptimize;
    }

    [System.Serializable]
    public class ProfileMeshOperationEntry
    {
        public string Name;
        public string Type;
        public string MeshNameFilterRegEx;
        public bool ForceOptimization;
        public string OptimizerWeightsColorSetNameRegEx;
        public int OptimizerWeightsColorIndex;
        public string OptimizerWeightsSelectionSetNameRegEx;

        [SerializeField]
        public ProfileMeshOperationEntrySettings Settings;
    }

    [System.Serializable]
    public class ProfileMeshOperation
    {
        public bool GlobalScope;
        public bool UsePreviousOutputAsInput;
        public bool PreserveInputMesh;

        /// <summary>
        /// The Entries array keeps the order of the JSON array.
        /// </summary>
        [SerializeField]
        public ProfileMeshOperationEntry[] Entries;

    }

    [System.Serializable]
    public class ProfileExport
    {
        public bool FBXEmbedMedia;
        public bool FBXGroupByMeshOperationEntry;
        public bool FBXGroupApplyLODGroupAttribute;
        public bool FBXGroupCreateInRoot;
        public bool FBXExportUVs;
        public bool FBXExportNormals;
        public bool FBXExportBinormalsAndTangents;
        public bool FBXExportSmoothingGroups;
        public bool FBXExportColors;
        public bool FBXExportEmptyMeshes;
        public bool FBXExportEmptyNodes;
    }

    [System.Serializable]
    public class ProfileData
    {
        public string Version;
        public string Name;
        public string Description;

        [SerializeField]
        public ProfileExport Export;

        public string Operation;
        public bool CombineInputMeshes;
        public string SmoothingGroupImport;

        [SerializeField]
        public ProfileMeshOperation MeshOperation;
    }

    // 面数指定

    [System.Serializable]
    public class FolderReMeshConfigData
    {
        /// <summary>
        /// Each entry applies MaxTriangles to the models under FolderPath and skips any file named
        /// in IgnoreFBXFiles.
        /// </summary>
        public string FolderPath;
        public int MaxTriangles;
        public List<string> IgnoreFBXFiles;
    }

    [System.Serializable]
    public class FolderConfigData
    {
        public List<FolderReMeshConfigData> FolderReMeshConfigs;
    }

    #endregion

    public class InstaLODToolsConst
    {
        public static readonly string JsonFileName = "Optimize_BRANOBEX";
        public static readonly string ProfileName = "OptimizeBRANOBEX";

        /// <summary>
        /// Starts with a backslash so it can be appended directly to a root directory, for example
        /// "D:\proj" gives "D:\proj\Addons\InstaLODTools\Config\InstaLODToolsFolderConfig.json".
        /// </summary>
        public static readonly string FolderConfigJsonFilePath = @"\Addons\InstaLODTools\Config\InstaLODToolsFolderConfig.json";

        //Json所在路径
        public static readonly string JsonPathFormat = @"{0}\tool\InstaLODPipeline\Profiles\{1}.json";
        /// <summary>
        /// With "D:\out" and "Rock" this gives "D:\out\Rock_LOD1.fbx".
        /// </summary>
        public static readonly string OutPutFilePathFormat = @"{0}\{1}_LOD1.fbx";
        /// <summary>
        /// Ends with a backslash, so a name from OutPutMeshNameFormat such as "Rock.asset" can be
        /// appended directly.
        /// </summary>
        public static readonly string OutPutMeshPathDirectoryFormat = @"{0}\Mesh\";
        public static readonly string OutPutMeshNameFormat = @"{0}.asset";

        /// <summary>
        /// Ends with "&amp;&amp;" so the profile and file parts can follow in the same shell line.
        /// Because the shell first changes into the pipeline folder, the relative
        /// "Profiles\{0}.json" in ProfileCmdFormat resolves to the same folder that JsonPathFormat
        /// writes to. For example, "D:\proj" gives "cd D:\proj\tool\InstaLODPipeline &amp;&amp; ".
        /// </summary>
        public static readonly string CdCmdFormat = @"cd {0}\tool\InstaLODPipeline && ";
        //profile
        public static readonly string ProfileCmdFormat = @"InstaLODCmd -profile Profiles\{0}.json ";
        //fbx
        public static readonly string FileCmdFormat = @"-file {0} {1} {2} ";

        /// <summary>
        /// FBX source folders for each FolderType.
        /// </summary>
        public static readonly Dictionary<FolderType, string> FBXFolderPathDic = new Dictionary<FolderType, string>()
        {
            {FolderType.Roles, "Assets/Roles"},
            {FolderType.Equip, "Assets/Equip"},
            {FolderType.Scenes, "Assets/Scenes"},
            {FolderType.Effect, "Assets/Effect"},
        };

        /// <summary>
        /// Prefab folders for each FolderType. Scenes uses the same path as in FBXFolderPathDic,
        /// while the other types sit under Assets/Res.
        /// </summary>
        public static readonly Dictionary<FolderType, string> PrefabFolderPathDic = new Dictionary<FolderType, string>()
        {
            {FolderType.Roles, "Assets/Res/Roles"},
            {FolderType.Equip, "Assets/Res/Equip"},
            {FolderType.Scenes, "Assets/Scenes"},
            {FolderType.Effect, "Assets/Res/Effect"},
        };
    }
}
