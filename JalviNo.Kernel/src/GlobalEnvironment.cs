namespace JalviNo.Kernel
{
    /// <summary>Where the running service host lives; its settings files (l4n.config ...) are read from there.</summary>
    public static class GlobalEnvironment
    {
        public static string ServerRuntimePath { get; set; }
    }
}
