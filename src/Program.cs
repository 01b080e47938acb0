internal static class Program
{
    /// <summary>
    /// A profile file given as the first argument is read before the main window is created.
    /// </summary>
    [System.STAThread]
    private static void Main(string[] args)
    {
        System.Windows.Forms.Application.EnableVisualStyles();
        if (args.Length > 0)
        {
            Globals.CurrentProfile = Globals.ReadProfile(args[0]);
        }
        System.Windows.Forms.Application.Run(new ChartForm());
    }
}
