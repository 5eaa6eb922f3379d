/*
 * SQL CLR stored procedure that opens the in-process context connection and runs the same
 * single-row employee query readCount times, reading one row each time and discarding it.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;

namespace Alrelio.Sample.WinDev0612
{
    public class StoredProcedures
    {
        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void ClrReader(SqlInt64 readCount)
        {
            // A value beyond int range throws OverflowException, and a null argument throws on
            // conversion. A count of zero or less runs no query.
            int count = checked((int)(long)readCount);
            const string COMMAND_TEXT = "SELECT * FROM HumanResources.Employee WHERE EmployeeID=1";

            // コンテキスト接続（つまり自分のインスタンス）
            // に接続する．
            using (SqlConnection connection = new SqlConnection("context connection=true"))
            {
                connection.Open();
                // 引数で指定した回数だけネスティッドクエリを実行
                // してみる．
                for (int i = 1; i <= count; i++)
                {
                    // Each reader closes before the next ExecuteReader, because the context
                    // connection allows only one open reader at a time.
                    using (SqlCommand command = new SqlCommand(COMMAND_TEXT, connection))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            // 結果を読み込む
                            reader.Read();
                            reader.Close();
                        }
                    }
                }
            }
        }
    }
}
