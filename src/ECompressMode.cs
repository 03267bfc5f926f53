/// <summary>
/// 压缩模式
/// </summary>
public enum ECompressMode
{
    /// <summary>
    /// No explicit values, so rar is 0 and LZMA is 3. Reordering renumbers them.
    /// </summary>
    rar,
    aab,
    lz4,
    LZMA,
}
