/*
 * Parses the timeout argument, prints the connection Cmd builds from the connection string, then
 * runs the SQL argument as a scalar query on an in-memory SQLite connection.
 */
using System;
using DevFw.Database;
using Microsoft.Data.Sqlite;

// Usage: dotnet run --project example -- "<connection string>" <timeout> "<sql>"
int timeout = int.Parse(args[1]);
Cmd sql = Cmd.Create(args[0], timeout);
Console.WriteLine($"{sql.Connection.GetType().Name}: \"{sql.Connection.ConnectionString}\", {sql.Connection.State}, timeout {sql.Command.CommandTimeout}s");

using var connection = new SqliteConnection("Data Source=:memory:");
connection.Open();
Cmd cmd = Cmd.Create(connection, timeout);
cmd.Command.CommandText = args[2];
Console.WriteLine($"{args[2]} => {cmd.Command.ExecuteScalar()}");
