/*
 * Holds a scene's saved data (index bounds, cubes, per-uuid resource ID lists and resource paths)
 * and builds lookup dictionaries from it at runtime. initDict must run before any uuid lookup,
 * since the lookup methods read dictionaries that it creates.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Map
{
    //编辑场景前请先熟悉hash编码  
    
    public class RuntimeCube
    {
        //坐标  
        public Vector3 pos;

        //实际上是hash处理过的坐标  
        public int key;

        //根GO下的所有GO的uuid  
        public string[] uuidArray;
    }


    public class RuntimeGameObjectRes
    {
        public string uuid;

        //特效和音频不支持复合  
        public short[] resIDArray;
    }

    public class RuntimeSceneData
    {
        /////////////////////////////// 以下为保存的数据 ///////////////////////////////
        
        //最小数组下标  
        public int minArrayIndexX;
        //最大数组下标  
        public int maxArrayIndexX;
        //最小数组下标  
        public int minArrayIndexY;
        //最大数组下标  
        public int maxArrayIndexY;
        //最小数组下标  
        public int minArrayIndexZ;
        //最大数组下标  
        public int maxArrayIndexZ;

        /// <summary>
        /// Set to null by initDict once its cubes are copied into cubeDict.
        /// </summary>
        public RuntimeCube[] cubeList;

        //以uuid为key保存  
        public RuntimeGameObjectRes[] runtimeGameObjectResArray;

        //保存使用过的资源路径  
        public string[] pathArray;

        /////////////////////////////以下是运行时数据////////////////////////////  
        public Dictionary<int, RuntimeCube> cubeDict;

        public Dictionary<string, RuntimeGameObjectRes> uuid2RuntimeGameObjectRes;

        //根据资源ID得到路径  
        public string GetPath(short resID)
        {
            // resID is used directly as an array index, so a negative or too-large ID throws
            // IndexOutOfRangeException.
            return this.pathArray[resID];
        }
        
        //构造字典  
        public void initDict()
        {
            cubeDict = new Dictionary<int, RuntimeCube>();

            foreach (var cube in cubeList)
            {
                // Dictionary.Add throws ArgumentException if two cubes share a key.
                cubeDict.Add(cube.key, cube);
            }

            // The arrays are dropped after copying, so a second initDict call throws
            // NullReferenceException in the foreach.
            cubeList = null;


            uuid2RuntimeGameObjectRes = new Dictionary<string, RuntimeGameObjectRes>();

            foreach (var runtimeGameObjectRes in runtimeGameObjectResArray)
            {
                // A duplicate uuid also makes Add throw, partway through the build.
                uuid2RuntimeGameObjectRes.Add(runtimeGameObjectRes.uuid, runtimeGameObjectRes);
            }

            runtimeGameObjectResArray = null;
        }


        //根据uuid得到RuntimeGameObjectRes  
        public RuntimeGameObjectRes GetRuntimeGameObjectResByUUID(string uuid)
        {
            // A missing uuid returns null rather than throwing; a null uuid throws
            // ArgumentNullException.
            if (!uuid2RuntimeGameObjectRes.ContainsKey(uuid))
            {
                return null;
            }
            return uuid2RuntimeGameObjectRes[uuid];
        }

        //根据uuid得到resIDArray  
        public short[] GetResIDArrayByUUID(string uuid)
        {
            // Returns null both for an unknown uuid and for a known one whose resIDArray is null.
            if (!uuid2RuntimeGameObjectRes.ContainsKey(uuid))
            {
                return null;
            }
            return uuid2RuntimeGameObjectRes[uuid].resIDArray;
        }
    }
}
