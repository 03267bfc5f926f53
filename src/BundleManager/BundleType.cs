/*
 * Enumerates bundle asset kinds, with None as zero and Script through UnityMap numbered one to
 * eleven.
 */
namespace BundleManager
{
    public enum BundleType
    {
       //下面的类型都是打在同一个Bundle路径下的，一个文件只能对应一种Bundle
        None = 0,
        Script,
        Shader,
        Font,
        Texture,
        Material,
        Animation,
        Controller,
        FBX,
        TextAsset ,
        
        Prefab ,
        UnityMap,
    }


}
