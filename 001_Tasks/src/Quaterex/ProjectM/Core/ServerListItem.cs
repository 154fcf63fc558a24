namespace Quaterex.ProjectM.Core
{
    /// <summary>
    /// One game server of the login server list, as the login owner hands it to the screen.
    /// </summary>
    public class ServerListItem
    {
        public string ServerName { get; set; }

        /// <summary>
        /// The server's own announcement; null or empty means the shared one is shown.
        /// </summary>
        public string Announcement { get; set; }
    }
}
