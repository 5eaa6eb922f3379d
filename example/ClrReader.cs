/*
 * Runs ClrReader once with the count parsed from the first command-line argument.
 */
#:project ../src/BackEnd.csproj
using System.Data.SqlTypes;

Alrelio.Sample.WinDev0612.StoredProcedures.ClrReader(SqlInt64.Parse(args[0]));
