/*
 * Checks both Cmd factories: a connection string yields a closed SqlConnection shared with its
 * command and a 10-second default timeout, while an open SQLite connection is reused as is, with
 * the given timeout.
 */
using System;
using System.Data;
using Microsoft.Data.Sqlite;
using Xunit;

namespace DevFw.Database.Tests
{
    public class CmdTests
    {
        [Fact]
        public void CreateFromStringConfiguresUnopenedSqlConnection()
        {
            Cmd c = Cmd.Create("Server=db;Database=app");
            Assert.Equal("System.Data.SqlClient.SqlConnection", c.Connection.GetType().FullName);
            Assert.Equal("Server=db;Database=app", c.Connection.ConnectionString);
            Assert.Equal(ConnectionState.Closed, c.Connection.State);
            Assert.Same(c.Connection, c.Command.Connection);
            Assert.Equal(10, c.Command.CommandTimeout);
            // A connection string of just "Server", with no key-value pair, must throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => Cmd.Create("Server"));
        }

        [Fact]
        public void CreateFromOpenConnectionRunsSqlOnIt()
        {
            using (var connection = new SqliteConnection("Data Source=:memory:"))
            {
                connection.Open();
                Cmd c = Cmd.Create(connection, 30);
                Assert.Same(connection, c.Connection);
                Assert.Equal(30, c.Command.CommandTimeout);
                c.Command.CommandText = "SELECT 6 * 7";
                // SQLite returns integer results as Int64, so the expected value must be a long to
                // compare equal.
                Assert.Equal(42L, c.Command.ExecuteScalar());
            }
        }
    }
}
