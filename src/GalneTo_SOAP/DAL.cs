/*
 * Runs a named stored procedure, adding one parameter per Hashtable entry, and can return the
 * procedure's integer RETURN status.
 */
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace lemnisk
{
    public class DAL
    {
        /// <summary>
        /// This is read on every construction; a missing "constr" entry makes the indexer return
        /// null and this line throw.
        /// </summary>
        string constr = ConfigurationManager.ConnectionStrings["constr"].ConnectionString;

        public int execute_sprc_with_return(string sprc, Hashtable ht)
        {
            using (SqlConnection con = new SqlConnection(constr))
            using (SqlCommand cmd = new SqlCommand(sprc, con))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                // Each key's ToString becomes the parameter name, and an entry named @ReturnValue
                // would clash with the return parameter added below.
                foreach (DictionaryEntry de in ht)
                    cmd.Parameters.AddWithValue(de.Key.ToString(), de.Value);
                SqlParameter ret = cmd.Parameters.Add("@ReturnValue", SqlDbType.Int);
                ret.Direction = ParameterDirection.ReturnValue;
                con.Open();
                cmd.ExecuteNonQuery();
                // SQL Server sets this to 0 when the procedure ends without an explicit RETURN
                // value.
                return (int)ret.Value;
            }
        }

        public void execute_sprc(string sprc, Hashtable ht)
        {
            // Same call with the status discarded.
            execute_sprc_with_return(sprc, ht);
        }
    }
}
