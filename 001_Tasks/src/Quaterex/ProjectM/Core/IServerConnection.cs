namespace Quaterex.ProjectM.Core
{
    /// <summary>
    /// The client's link to the game server: Send passes a request message on, Receive returns the
    /// next message the server sent back, or null when none is waiting.
    /// </summary>
    public interface IServerConnection
    {
        void Send(object msg);
        object Receive();
    }
}
