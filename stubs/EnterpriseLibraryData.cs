// Stand-in for Enterprise Library's data block, which no registry here serves:
// the members the page calls, handed on to Npgsql.
using System.Data;
using Npgsql;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string strConnectionString, bool bIsConnectionString)
        {
            return new Database { strConnectionString = strConnectionString };
        }
    }

    public class Database
    {
        internal string strConnectionString;

        public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(storedProcedureName, new NpgsqlConnection(strConnectionString));
            cmd.CommandType = CommandType.StoredProcedure;
            foreach (object value in parameterValues)
            {
                // Values become unnamed parameters without discovery, unlike Enterprise Library,
                // which derives the procedure's parameters first.
                cmd.Parameters.Add(new NpgsqlParameter { Value = value });
            }
            DataSet ds = new DataSet();
            new NpgsqlDataAdapter(cmd).Fill(ds);
            return ds;
        }
    }
}
