using System.Data.Common;

namespace DevFw.Database
{
    /// <summary>
    /// Pairs one connection with one command made from it. Create is the only way to build it,
    /// since the constructor is private.
    /// </summary>
    public class Cmd
    {
        DbProviderFactory _factory = null;
        /// <summary>
        /// 커넥션
        /// </summary>
        public DbConnection Connection { get; private set; } = null;

        /// <summary>
        /// 명령
        /// </summary>
        public DbCommand Command { get; private set; } = null;

        private Cmd()
        {
        }

        /// <summary>
        /// 명령 생성
        /// </summary>
        /// <param name="strConnect">연결 문자열</param>
        /// <param name="timeout">타임아웃 시간 (초단위)</param>
        public static Cmd Create(string strConnect, int timeout = 10)
        {
            Cmd c = new Cmd();
            // Fixed to the SQL Server provider, so the connection string must suit SqlClient.
            c._factory = System.Data.SqlClient.SqlClientFactory.Instance;
            c.Connection = c._factory.CreateConnection();
            // Only configures the connection; the caller must still open it before running the
            // command.
            c.Connection.ConnectionString = strConnect;
            c.Command = c.Connection.CreateCommand();
            // Seconds; zero means the command waits without limit. The default is 10.
            c.Command.CommandTimeout = timeout;
            return c;
        }

        /// <summary>
        /// 명령 생성
        /// </summary>
        /// <param name="connection">연결된 커넥션 : 커넥션이 열려있어야 함</param>
        /// <param name="timeout">타임아웃 시간 (초단위)</param>
        public static Cmd Create(DbConnection connection, int timeout = 10)
        {
            Cmd c = new Cmd();
            c._factory = System.Data.SqlClient.SqlClientFactory.Instance;
            // The caller keeps ownership of this connection, which must already be open.
            c.Connection = connection;
            c.Command = c.Connection.CreateCommand();
            c.Command.CommandTimeout = timeout;
            return c;
        }
    }
}
