/*
 * Tests ClrReader in a fresh temporary directory: it fails until HumanResources.db holds an
 * Employee table, and rejects null and counts past int range.
 */
using System;
using System.Data.SqlTypes;
using System.IO;
using Alrelio.Sample.WinDev0612;
using Microsoft.Data.Sqlite;
using Xunit;

public class StoredProceduresTests
{
    public StoredProceduresTests()
    {
        // Each test gets its own empty directory, because the connection stub attaches every .db
        // file in the current directory.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
    }

    [Fact]
    public void ClrReaderReadsEmployee()
    {
        Assert.Throws<SqliteException>(() => StoredProcedures.ClrReader(1));
        using (SqliteConnection db = new SqliteConnection("Data Source=HumanResources.db"))
        {
            db.Open();
            new SqliteCommand("CREATE TABLE Employee (EmployeeID int); INSERT INTO Employee VALUES (1), (2)", db).ExecuteNonQuery();
        }
        StoredProcedures.ClrReader(3);
    }

    [Fact]
    public void ClrReaderChecksTheCount()
    {
        StoredProcedures.ClrReader(0);
        Assert.Throws<SqlNullValueException>(() => StoredProcedures.ClrReader(SqlInt64.Null));
        // 2147483648 is one past int.MaxValue.
        Assert.Throws<OverflowException>(() => StoredProcedures.ClrReader(int.MaxValue + 1L));
    }
}
