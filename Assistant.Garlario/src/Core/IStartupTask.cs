namespace Assistant.Garlario.Core
{
    /// <summary>
    /// Represents a task that runs on application start-up
    /// </summary>
    public interface IStartupTask
    {
        /// <summary>
        /// Gets order of this task
        /// </summary>
        int Order { get; }

        /// <summary>
        /// Gets a task description
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Executes a task
        /// </summary>
        void Execute();
    }
}
