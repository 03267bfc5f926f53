namespace Core
{
    /// <summary>
    /// Every value is written out, so reordering members does not change their numbers.
    /// </summary>
    public enum WebLoadStatus
    {
        None = 0,
        Inited = 1,         // 刚刚初始化，请求资源
        WaitReauest = 2,    //    刚刚初始化，请求资源
        Loading = 3,        // 已经请求，正在加载
        Done = 4,           // 加载完成，可以对 text 或 bytes 进行操作
        Error = 5,          // 加载失败
        WaitNet = 6,		// 等待网络
        MulPartFile = 7,	//分段文件状态
    }
}
