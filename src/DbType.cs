namespace DevFw.Database
{
    /// <summary>
    /// Names the supported database kind; only SQL Server exists, with value zero.
    /// </summary>
    public enum DbType
    {
        /// <summary>
        /// MS SQL server
        /// </summary>
        SqlServer = 0
    }
}
