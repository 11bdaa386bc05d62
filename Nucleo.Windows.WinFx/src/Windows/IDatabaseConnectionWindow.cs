namespace Nucleo.Windows
{
    using System;

    /// <summary>
    /// A form that builds a database connection string and tells when it is submitted or cancelled.
    /// </summary>
    public interface IDatabaseConnectionWindow
    {
        event EventHandler Cancelled;

        event EventHandler Submitted;

        string ConnectionString { get; }
    }
}
