// Stand-in for SQL Server: a TDS 7.4 server on 127.0.0.1 (port from the first argument, default
// 1433) that hands each batch and RPC call to MariaDB, one MariaDB connection per client connection.
// The MariaDB server is taken from the environment variable SQLSTANDIN_MARIADB
// (default "Server=127.0.0.1;Port=3306"); user, password and database come from each LOGIN7.
using System.Net;
using System.Net.Sockets;

int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
string mariaDb = Environment.GetEnvironmentVariable("SQLSTANDIN_MARIADB") ?? "Server=127.0.0.1;Port=3306";
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
while (true)
{
    var session = new SqlServerStandIn.TdsSession(listener.AcceptTcpClient(), mariaDb);
    new Thread(session.Run) { IsBackground = true }.Start();
}
