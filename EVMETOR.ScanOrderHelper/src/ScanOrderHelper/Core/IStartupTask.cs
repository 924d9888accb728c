/*
 * Contract for a startup step exposing an Order, a Description and Execute.
 */
namespace Assistant.ScanOrderHelper.Core
{
    public interface IStartupTask
    {
        int Order { get; }

        string Description { get; }

        void Execute();
    }
}
