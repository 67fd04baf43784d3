internal static class Program
{
    /// <summary>
    /// The start: Module.WinMain sets up the thread and runs Form1.
    /// </summary>
    [System.STAThread]
    private static unsafe void Main()
    {
        Module.WinMain(null, null, null, 0);
    }
}
