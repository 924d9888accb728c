namespace Assistant.Kernel
{
    /// <summary>One shared instance of T per process, set and read by its owner.</summary>
    public static class Singleton<T> where T : class
    {
        public static T Instance { get; set; }
    }
}
