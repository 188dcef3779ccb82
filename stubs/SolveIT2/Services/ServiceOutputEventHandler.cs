// Replacement for the ServiceOutputEventHandler delegate that FirebirdClient 10.3 no longer has, written from its callers in this program.
namespace FirebirdSql.Data.Services
{
    public delegate void ServiceOutputEventHandler(object sender, ServiceOutputEventArgs e);
}
