using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

/// <summary>
/// PC 渠道基类：取游戏窗口句柄，供嵌入启动器窗口时移动、刷新窗口
/// </summary>
public class PCSDKParent : SDKParent
{
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    public enum GetAncestorFlags
    {
        GA_PARENT = 1,
        GA_ROOT = 2,
        GA_ROOTOWNER = 3,
    }

    protected IntPtr unityHWnd = IntPtr.Zero;

    [DllImport("user32.dll")]
    protected static extern IntPtr GetAncestor(IntPtr hwnd, int flags);

    [DllImport("user32.dll")]
    protected static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

    [DllImport("user32.dll")]
    protected static extern bool MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);

    [DllImport("user32.dll")]
    protected static extern bool UpdateWindow(IntPtr hWnd);

    /// <summary>
    /// 游戏主窗口句柄；非 Windows 没有窗口，返回 IntPtr.Zero
    /// </summary>
    protected IntPtr GetProcessWnd()
    {
        if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            return IntPtr.Zero;
        }
        return Process.GetCurrentProcess().MainWindowHandle;
    }
}
