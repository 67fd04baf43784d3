internal static class Program
{
    /// <summary>
    /// The start: the first commit's WinMain sets up the thread and runs Form1.
    /// </summary>
    [System.STAThread]
    private static unsafe void Main()
    {
        Module.WinMain(null, null, null, 0);
    }
}
