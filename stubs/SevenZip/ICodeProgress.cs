// Stand-in for the LZMA SDK's SevenZip.ICodeProgress, which Engine.cs's CodeProgress implements.
namespace SevenZip
{
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}
