// Stand-in for the Crystal Reports runtime (CrystalDecisions.Shared): only the members that
// AplicacionReportes calls.
namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }
}
