/*
 * Stores and reads assignment rows in eAssignment for an offer, on MySQL or SQL Server as chosen
 * by configuration, and derives per-offer summaries from the assignment list. Each query method
 * opens the active client, runs a format-style SQL string with positional arguments, and closes
 * the client in finally; failures are logged and returned as null or -1. AddAssignment first asks
 * OfferDB whether the offer is compulsory. UpdateAssignment can rescore every student through
 * ResultDB when the weight changes. GetOfferAssignmentStatus and GetTotalWeightAssignmentByOffer
 * both build on GetAssignmentListByOffer.
 */
using System;
using ALDA_Lib;
using System.Data;

namespace EMSWS
{
    public class AssignmentDB
    {
        /// <summary>
        /// Compared against the exact string "MySQL" in every method; any other value selects the
        /// SQL Server client.
        /// </summary>
        private string dbtype;
        private SqlClient sql;
        private MySqlClient msql;

        /// <summary>
        /// Builds only one of the two clients, so every method must branch on dbtype the same way
        /// it does here.
        /// </summary>
        public AssignmentDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
            {
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
            else
            {
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
        }

        /// <summary>
        /// Returns the whole DataSet of assignments for one offer, or null when there are none or
        /// the query fails. Both summary methods below rely on that null to mean no assignments.
        /// </summary>
        public DataSet GetAssignmentListByOffer(int OfferID)
        {
            try
            {
                string strSQL = String.Empty;
                strSQL += "select * ";
                strSQL += "from eAssignment ";
                strSQL += "WHERE as_of_id = {0} ";

                DataSet Result;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Query(strSQL, OfferID);
                }
                else
                {
                    sql.Open();
                    Result = sql.Query(strSQL, OfferID);
                }

                if (Result.Tables[0].Rows.Count > 0)
                {
                    return Result;
                }

                return null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Returns the DataSet for one assignment only when exactly one row matches; otherwise it
        /// returns null.
        /// </summary>
        public DataSet GetAssignmentDetails(int AssignmentID)
        {
            try
            {
                string strSQL = String.Empty;
                strSQL += "select * ";
                strSQL += "from eAssignment WHERE as_id = {0} ";

                DataSet Result;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Query(strSQL, AssignmentID);
                }
                else
                {
                    sql.Open();
                    Result = sql.Query(strSQL, AssignmentID);
                }

                if (Result.Tables[0].Rows.Count == 1)
                {
                    return Result;
                }
                return null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Inserts an assignment and returns 1 on success, -1 on failure or an exception, and -2
        /// when the offer exists but its of_compulsory flag is not 1. If the offer lookup returns
        /// null, the insert still goes ahead.
        /// </summary>
        public int AddAssignment(Assignment aAssignment)
        {
            try
            {
                string strSQL = String.Empty;
                strSQL = "INSERT INTO eAssignment (";
                strSQL += "as_of_id, as_name, as_date, as_weight, as_note, as_type ";
                strSQL += ") VALUES ( ";
                strSQL += "{0}, {1}, {2}, {3}, {4}, {5} ";
                strSQL += ")";
                int OfferID = aAssignment.AssignemtntOfferID;
                string Name = sql.Encode(aAssignment.AssignmentName);
                // Only the date part is stored, in yyyy-MM-dd form.
                string Date = sql.Encode(aAssignment.AssignmentDate.ToString("yyyy-MM-dd"));
                int Weight = aAssignment.AssignmentWeight;
                string Note = sql.Encode(aAssignment.AssignmentNote);
                int Type = aAssignment.AssignmentType;

                OfferDB odb = new OfferDB();
                DataSet odbResult = odb.GetOfferDetails(OfferID);
                if (odbResult != null)
                {
                    // This reads the first row of the offer details and casts of_compulsory
                    // directly to int, so the column must come back as a 32-bit integer.
                    int isCompulsory = (int)odbResult.Tables[0].Rows[0]["of_compulsory"];
                    if (isCompulsory != 1)
                    {
                        return -2;
                    }
                }

                int Result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Execute(strSQL, OfferID, Name, Date, Weight, Note, Type);
                }
                else
                {
                    sql.Open();
                    Result = sql.Execute(strSQL, OfferID, Name, Date, Weight, Note, Type);
                }

                if (Result > 0)
                {
                    return 1;
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Updates the name, date, weight and note of one assignment; as_type is not changed. It
        /// returns the Execute row count, or -1 on failure. When weightChanged is true and the new
        /// weight is at least 0, it returns the result of rescoring instead.
        /// </summary>
        public int UpdateAssignment(Assignment aAssignment, bool weightChanged)
        {
            try
            {
                string strSQL = String.Empty;
                strSQL = "UPDATE eAssignment SET ";
                // The placeholders start at {1} because {0} is the WHERE key, so AssignmentID is
                // passed first to Execute.
                strSQL += "as_name = {1}, as_date = {2}, as_weight = {3}, as_note = {4} ";
                strSQL += "WHERE as_id = {0} ";
                int AssignmentID = aAssignment.AssignmentID;
                string Name = sql.Encode(aAssignment.AssignmentName);
                string Date = sql.Encode(aAssignment.AssignmentDate.ToString("yyyy-MM-dd"));
                int Weight = aAssignment.AssignmentWeight;
                string Note = sql.Encode(aAssignment.AssignmentNote);

                int Result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Execute(strSQL, AssignmentID, Name, Date, Weight, Note);
                }
                else
                {
                    sql.Open();
                    Result = sql.Execute(strSQL, AssignmentID, Name, Date, Weight, Note);
                }

                if (Result > 0)
                {
                    // Recalculate all scores of this assignment
                    if (weightChanged && Weight >= 0)
                    {
                        // After a successful update, the rescoring result replaces the row count.
                        // If rescoring returns -1, the caller sees -1 even though the row itself
                        // was updated.
                        Result = this.RecalculateAllScores(AssignmentID);
                        return Result;
                    }
                    else
                        return Result;
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Finds the offer that owns the assignment, then calls ResultDB.UpdateScoreTable once for
        /// each eResult row of the assignment, passing the row's re_st_id. It stops at the first
        /// negative result and returns the last result seen. With no result rows the loop never
        /// runs and -1 is returned.
        /// </summary>
        private int RecalculateAllScores(int AssignmentID)
        {
            try
            {
                OfferDB odb = new OfferDB();
                int OfferID = odb.GetOfferIDByAssignment(AssignmentID);

                string strSQL = String.Empty;
                strSQL += "select * ";
                strSQL += "from eResult WHERE re_as_id = {0} ";

                DataSet Result;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Query(strSQL, AssignmentID);
                }
                else
                {
                    sql.Open();
                    Result = sql.Query(strSQL, AssignmentID);
                }

                if (Result != null)
                {
                    ResultDB rdb = new ResultDB();
                    int result = -1;
                    for (int i = 0; i < Result.Tables[0].Rows.Count; i++)
                    {
                        // re_st_id goes through ToString and Int32.Parse, so a null or non-numeric
                        // value throws and ends in the catch with -1.
                        int AssignedStudentID = Int32.Parse(Result.Tables[0].Rows[i]["re_st_id"].ToString());
                        result = rdb.UpdateScoreTable(AssignedStudentID, OfferID);
                        if (result < 0)
                            break;
                    }
                    return result;
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
        }

        /// <summary>
        /// Classifies an offer's assignments: -1 when there are none, 1 when all are type 1, 2 when
        /// all are type 2, and 3 as soon as both types appear. Other type values are ignored. For
        /// example, the types 1, 1, 2 go from -1 to 1, stay at 1, and then become 3.
        /// </summary>
        public int GetOfferAssignmentStatus(int OfferID)
        {
            int status = -1;
            DataSet ds = GetAssignmentListByOffer(OfferID);
            if (ds != null)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    int type = Int32.Parse(ds.Tables[0].Rows[i]["as_type"].ToString());
                    if (type == 1 && status == -1)
                        status = 1; // Assignment has only Pass/Fail
                    if (type == 2 && status == -1)
                        status = 2; // Assignment has only score
                    // Once both kinds have been seen the answer cannot change, so the loop stops
                    // early.
                    if ((type == 2 && status == 1) || (type == 1 && status == 2))
                    {
                        status = 3; // Offer has both Pass/Fail(type 1) & score(type 2) assignments
                        break;
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Adds up as_weight over all of an offer's assignments, so weights of 30, 30 and 40 give
        /// 100. It returns 0 when there are no assignments, and -1 when a weight cannot be parsed.
        /// </summary>
        public int GetTotalWeightAssignmentByOffer(int OfferID)
        {
            try
            {
                int TotalWeight = 0;
                DataSet ds = GetAssignmentListByOffer(OfferID);
                if (ds != null)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        TotalWeight += Int32.Parse(ds.Tables[0].Rows[i]["as_weight"].ToString());
                    }
                }
                return TotalWeight;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
        }
    }
}
