/*
 * Stores assignment results in eResult and keeps each student's per-offer total in eScore in step
 * with them. Adding or updating a result calls UpdateScoreTable, which sums the weighted scores of
 * the offer's assignments. Depending on the offer type, it turns that sum into a number string or
 * a grade text and then updates or inserts the student's eScore row. For assignments of type 1 or
 * 2 the result's own score, converted the same way, is also written to sc_final or sc_sFinal. As
 * in ReservationDB, the backend is picked once in the constructor, errors are logged, lookups
 * return null and most writes return -1 on failure.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Security.Cryptography;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// ResultDB 的摘要说明
	/// </summary>
	public class ResultDB
	{
		#region Define
		/// <summary>
		/// Backend name read at construction; every method branches on it to choose between msql
		/// and sql, only one of which is created.
		/// </summary>
		string dbtype;
		SqlClient sql;
		MySqlClient msql;
		#endregion

		#region Constructor 构造函数
		/// <summary>
		/// 构造函数。
		/// </summary>
		public ResultDB()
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
		#endregion

		#region GetResult
		/// <summary>
		/// Returns every result row for one assignment, or null when there are none or the query
		/// fails.
		/// </summary>
		public DataSet GetResultListByAssignment(int AssignmentID)
		{
			try
			{
				string strSQL = string.Empty;
				strSQL += "select * ";
				strSQL += "from eResult ";
				strSQL += "WHERE re_as_id = {0} ";
				DataSet ds;
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					ds = msql.Query(strSQL, AssignmentID);
				}
				else
				{
					sql.Open();
					ds = sql.Query(strSQL, AssignmentID);
				}
				if (ds.Tables[0].Rows.Count > 0)
				{
					return ds;
				}
				else
					return null;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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
		/// Returns the result row with the given re_id; no match, more than one match or an error
		/// all give null.
		/// </summary>
		public DataSet GetResultDetails(int ResultID)
		{
			try
			{
				string strSQL = string.Empty;
				strSQL += "select * ";
				strSQL += "from eResult WHERE re_id = {0} ";
				DataSet ds;
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					ds = msql.Query(strSQL, ResultID);
				}
				else
				{
					sql.Open();
					ds = sql.Query(strSQL, ResultID);
				}
				if (ds.Tables[0].Rows.Count == 1)
				{
					return ds;
				}
				else
					return null;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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
		/// Looks up one student's result for one assignment; null unless exactly one row matches,
		/// so a duplicated student and assignment pair also yields null.
		/// </summary>
		public DataSet GetResultDetailsByStudentAndAssignment(int StudentID, int AssignmentID)
		{
			try
			{
				string strSQL = string.Empty;
				strSQL += "select * ";
				strSQL += "from eResult ";
				strSQL += "WHERE re_st_id = {0} ";
				strSQL += "AND re_as_id = {1} ";
				DataSet ds;
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					ds = msql.Query(strSQL, StudentID, AssignmentID);
				}
				else
				{
					sql.Open();
					ds = sql.Query(strSQL, StudentID, AssignmentID);
				}
				if (ds.Tables[0].Rows.Count == 1)
				{
					return ds;
				}
				else
					return null;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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
		#endregion


		#region AddResult
		/// <summary>
		/// Inserts a result, then rebuilds the student's eScore total for the assignment's offer;
		/// returns 1 on success and -1 otherwise, and if the total cannot be written the inserted
		/// row is deleted again.
		/// </summary>
		public int AddResult(Result aResult)
		{
			try
			{
				string systemDate = string.Empty;
				string modifyDate = string.Empty;

				string theSQL = "INSERT INTO eResult (";
				theSQL += "re_st_id, re_as_id, re_score, re_createDate, re_createdBy, re_modifyDate, re_modifiedBy, re_comments ";
				theSQL += ") VALUES ( ";
				// {3} and {5} receive the backend's current-time function name instead of a .NET
				// date, chosen in the branches below, so both stamps get the same expression.
				theSQL += "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7} ";
				theSQL += ")";
				int re_st_id = aResult.ResultStudentID;
				int re_as_id = aResult.ResultAssignmentID;
				double re_score = aResult.ResultScore;
				int re_createdBy = aResult.ResultCreatedBy;
				int re_modifiedBy = aResult.ResultModifiedBy;
				string comments = sql.Encode(aResult.Comments);

				int intResult = -1;
				if (dbtype.Equals("MySQL"))
				{
					systemDate = "now()";
					modifyDate = "now()";
					msql.Open();
					intResult = msql.Execute(theSQL, re_st_id, re_as_id, re_score, systemDate, re_createdBy, modifyDate, re_modifiedBy, comments);
					
				}
				else
				{
					systemDate = "getDate()";
					modifyDate = "getDate()";
					sql.Open();
					intResult = sql.Execute(theSQL, re_st_id, re_as_id, re_score, systemDate, re_createdBy, modifyDate, re_modifiedBy, comments);
					
				}

				// A negative Execute result stops here before any score work, leaving eScore
				// untouched.
				if (intResult < 0) return intResult;

				//Get Assignment Detail
				AssignmentDB assignment = new AssignmentDB();
				DataSet dsAssignment = assignment.GetAssignmentDetails(re_as_id);
				if (dsAssignment == null) return -1;
				// Only the first row of the assignment details is read: as_type decides which
				// extra eScore column is set below, and as_of_id names the offer whose total is
				// recalculated.
				int assignType = (int)dsAssignment.Tables[0].Rows[0]["as_type"];
				int assignOfferID = (int)dsAssignment.Tables[0].Rows[0]["as_of_id"];
				if (assignOfferID < 0 || assignType < 0) return -1;

				//Recalculate Score
				intResult = UpdateScoreTable(re_st_id , assignOfferID);

				//若更新eScore成功，则eScore表中的sc_final或sc_sFinal字段需要更新,否则把插入的这条result数据删除
				if (intResult > 0)
				{
					// Type 1 writes the converted score to sc_final and type 2 to sc_sFinal; any
					// other type writes neither. The results of these writes are not checked, and
					// 1 is returned either way.
					string score = "-";
					if (assignType == 1)
					{
						score = GetStringByScore(assignOfferID, re_score);
						UpdateFinalScore(re_st_id, assignOfferID, score);
					}
					else if (assignType == 2)
					{
						score = GetStringByScore(assignOfferID, re_score);
						UpdateSemiFinalScore(re_st_id, assignOfferID, score);
					}
					return 1;
				}
				else
				{
					// Removes the just-inserted row, together with any other row for the same
					// student and assignment, when the eScore total could not be written.
					theSQL = "Delete From eResult ";
					theSQL += "WHERE re_st_id = {0} ";
					theSQL += "AND re_as_id = {1} ";
					if (dbtype.Equals("MySQL"))
					{
						msql.Open();
						intResult = msql.Execute(theSQL, re_st_id, re_as_id);

					}
					else
					{
						sql.Open();
						intResult = sql.Execute(theSQL, re_st_id, re_as_id);

					}
					// -1 is returned whether or not the delete itself succeeded.
					return -1;
				}

				
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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
		#endregion

		#region UpdateResult
		/// <summary>
		/// Overwrites score, comments, modifier and modify date of the result keyed by student and
		/// assignment, then reruns the recalculation used by AddResult; for types 1 and 2 it
		/// returns that column update's result, and it never undoes the result change.
		/// </summary>
		public int UpdateResult(Result aResult)
		{
			try
			{
				string modifyDate = string.Empty;

				string theSQL = "UPDATE eResult SET ";
				theSQL += "re_score = {2}, re_modifyDate = {3}, re_modifiedBy = {4}, re_comments = {5} ";
				// {0} and {1} appear last in the text but are passed first, matching the Execute
				// calls below.
				theSQL += "WHERE re_st_id = {0} AND re_as_id = {1} ";
				int re_st_id = aResult.ResultStudentID;
				int re_as_id = aResult.ResultAssignmentID;
				double re_score = aResult.ResultScore;
				int re_modifiedBy = aResult.ResultModifiedBy;
				string comments = sql.Encode(aResult.Comments);

				int intResult = -1;
				if (dbtype.Equals("MySQL"))
				{
					modifyDate = "now()";
					msql.Open();
					intResult = msql.Execute(theSQL, re_st_id, re_as_id, re_score, modifyDate, re_modifiedBy, comments);
					
				}
				else
				{
					modifyDate = "getDate()";
					sql.Open();
					intResult = sql.Execute(theSQL, re_st_id, re_as_id, re_score, modifyDate, re_modifiedBy, comments);
					
				}

				// Only a negative result stops here; a result of 0, with no matching row, still
				// goes on to recalculate the total.
				if (intResult < 0) return intResult;

				//Get Assignment Detail
				AssignmentDB assignment = new AssignmentDB();
				DataSet dsAssignment = assignment.GetAssignmentDetails(re_as_id);
				if (dsAssignment == null) return -1;
				int assignType = (int)dsAssignment.Tables[0].Rows[0]["as_type"];
				int assignOfferID = (int)dsAssignment.Tables[0].Rows[0]["as_of_id"];
				if (assignOfferID < 0 || assignType < 0) return -1;

				//Recalculate Score
				intResult = UpdateScoreTable(re_st_id , assignOfferID);

				//若修改eScore成功，则eScore表中的sc_final或sc_sFinal字段需要更新
				if (intResult > 0)
				{
					string score = "-";
					int intProcess = -1;
					
					if (assignType == 1)
					{
						score = GetStringByScore(assignOfferID, re_score);
						intProcess = UpdateFinalScore(re_st_id, assignOfferID, score);
						return intProcess;
					}
					else if (assignType == 2)
					{
						score = GetStringByScore(assignOfferID, re_score);
						intProcess = UpdateSemiFinalScore(re_st_id, assignOfferID, score);
						return intProcess;
					}						
					else
					{
						return 1;
					}
				}
				else
				{
					return -1;
				}
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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
		#endregion

		#region Update eScore
		/// <summary>
		/// 确定该Result中的StudentID和OfferID是否在eScore里
		/// </summary>
		/// <param name="StudentID"></param>
		/// <param name="OfferID"></param>
		/// <returns></returns>
		private bool IsInScore(int StudentID, int OfferID)
		{
			// True when the student already has an eScore row for the offer; a query failure gives
			// false, which makes UpdateScoreTable take the insert path.
			try
			{
				string strSQL = string.Empty;
				strSQL += "SELECT * FROM eScore ";
				strSQL += "WHERE sc_st_id = {0} ";
				strSQL += "AND sc_of_id = {1} ";
				DataSet ds;
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					ds = msql.Query(strSQL, StudentID, OfferID);
				}
				else
				{
					sql.Open();
					ds = sql.Query(strSQL, StudentID, OfferID);
				}

				if (ds.Tables[0].Rows.Count > 0) return true;
				else return false;

			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
				return false;
			}
		}

		/// <summary>
		/// Sums GetFinalMarkByAssignment over all assignments of the offer; an assignment without a
		/// result for the student adds 0. Example: weights 40 and 60 with scores 80 and 50 give 32
		/// + 30 = 62.
		/// </summary>
		public double RecalculateTotalScore(int StudentID, int OfferID)
		{
			try
			{
				string strSQL = string.Empty;
				strSQL += "SELECT as_id ";
				strSQL += "FROM eAssignment ";
				// Only {1} appears, so the StudentID passed as the first argument has no effect on
				// this query.
				strSQL += "WHERE as_of_id = {1} ";
				DataSet ds;
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					ds = msql.Query(strSQL, StudentID, OfferID);
				}
				else
				{
					sql.Open();
					ds = sql.Query(strSQL, StudentID, OfferID);
				}

				double score = 0;
				if (ds != null)
				{
					for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
					{
						score += GetFinalMarkByAssignment(StudentID, int.Parse(ds.Tables[0].Rows[i]["as_id"].ToString()));
					}
				}
				return score;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
				// On error the total is 0, which UpdateScoreTable then stores like any other
				// total.
				return 0;
			}
		
		}


		/// <summary>
		/// 根据该Result的StudentID和OfferID修改eScore表的数据，若在eScore里不存在，则新建该条记录
		/// </summary>
		/// <param name="StudentID"></param>
		/// <param name="OfferID"></param>
		/// <returns></returns>
		public int UpdateScoreTable(int StudentID, int OfferID)
		{
			// Offer type "P" stores the total's number as text, and "T" stores the grade text from
			// GetTextByScore. Any other type writes nothing and returns -1, as does missing offer
			// data.
			try
			{
				OfferDB offer = new OfferDB();
				DataSet dsOffer = offer.GetOfferDetails(OfferID);
				if (dsOffer == null) return -1;
				// The total is computed before the existence check, so the same value goes to
				// either the update or the insert.
				double totalscore = RecalculateTotalScore(StudentID, OfferID);
				string offerType = dsOffer.Tables[0].Rows[0]["of_type"].ToString();

				ScoreDB sdb = new ScoreDB();
				int ret = -1;
				if (IsInScore(StudentID, OfferID))
				{
					if (offerType == "P")
						ret = sdb.UpdateScoreTotal(StudentID, OfferID, totalscore, totalscore.ToString());
					else if (offerType == "T")
						ret = sdb.UpdateScoreTotal(StudentID, OfferID, totalscore, GetTextByScore(totalscore));
				}
				else
				{
					if (offerType == "P")
						ret = sdb.AddScoreTotal(StudentID, OfferID, totalscore, totalscore.ToString());
					else if (offerType == "T")
						ret = sdb.AddScoreTotal(StudentID, OfferID, totalscore, GetTextByScore(totalscore));
				}

				return ret;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
				return -1;
			}
		}

		//根据分数取得相对应的文字描述，比如 80分 -> A
		private string GetTextByScore(double score)
		{
			// Walks the score-exchange rows in the order returned and takes the text of the first
			// range with sx_min <= score <= sx_max; a score in no range, or an error, gives "-".
			// Example: with a range of 80 to 89, both 80 and 89 match it, and 89.5 does not.
			string sTmp = "-";

			try
			{
				ScoreExchangeDB sedb = new ScoreExchangeDB();
				DataSet ds = sedb.GetScoreExchangeList();

				for (int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					double ssmin = Convert.ToDouble(ds.Tables[0].Rows[i]["sx_min"]);
					double ssmax = Convert.ToDouble(ds.Tables[0].Rows[i]["sx_max"]);

					if (score >= ssmin && score <= ssmax)
					{
						sTmp = ds.Tables[0].Rows[i]["sx_text"].ToString();
						break;
					}
				}

				return sTmp;
			}
			catch (Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return sTmp;
			}
		}


		/// <summary>
		/// 根据学生得到的原始成绩和作业权重,通过公式来得到折算成绩
		/// </summary>
		/// <param name="StudentID"></param>
		/// <param name="AssignmentID"></param>
		/// <returns></returns>
		private double GetFinalMarkByAssignment(int StudentID, int AssignmentID)
		{
			// The weighted mark is computed in SQL as re_score * as_weight / 100; for example, a
			// score of 75 with weight 20 gives 15. No result row gives 0, and an error also gives
			// 0.
			try
			{
				string strSQL = string.Empty;
				strSQL += "SELECT re_score*as_weight/100 as finalMark ";
				strSQL += "FROM eResult, eAssignment ";
				strSQL += "WHERE re_as_id = as_id ";
				strSQL += "AND re_st_id = {0} ";
				strSQL += "AND re_as_id = {1} ";
				DataSet ds;
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					ds = msql.Query(strSQL, StudentID, AssignmentID);
				}
				else
				{
					sql.Open();
					ds = sql.Query(strSQL, StudentID, AssignmentID);
				}

				double mark = 0;
				
				if (ds.Tables[0].Rows.Count > 0)
				{
					// If more than one result exists for the pair, only the first row returned is
					// used.
					mark = Convert.ToDouble(ds.Tables[0].Rows[0]["finalMark"].ToString());
				}
				return mark;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
				return 0;
			}
		}

		#endregion

		#region GetResultByOffer
		/// <summary>
		/// The results of this offer's assignments for each student who has a score row in it.
		/// </summary>
		public DataSet GetResultListByOffer(int OfferID)
		{
			// Joins results to score rows by student, keeps only assignments of the offer, and
			// orders by student then assignment; null when empty or on error.
			try
			{
				string strSQL = string.Empty;
				strSQL += "select eResult.* ";
				strSQL += "from eResult, eScore ";
				strSQL += "WHERE re_st_id = sc_st_id ";
				strSQL += "AND sc_of_id = {0} ";
				strSQL += "AND re_as_id IN (select as_id from eAssignment where as_of_id = @p0) ";
				strSQL += "ORDER BY re_st_id, re_as_id ";
				DataSet ds;
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					ds = msql.Query(strSQL, OfferID);
				}
				else
				{
					sql.Open();
					ds = sql.Query(strSQL, OfferID);
				}
				if (ds.Tables[0].Rows.Count > 0)
				{
					return ds;
				}
				else
					return null;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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
		#endregion

		#region PropertyTable Update
		/// <summary>
		/// 根据学生StudentID,课程OfferID和折算后的分数score，修改eScore中的sc_final字段
		/// </summary>
		/// <param name="StudentID"></param>
		/// <param name="offerID"></param>
		/// <param name="score"></param>
		/// <returns></returns>
		public int UpdateFinalScore(int StudentID, int offerID, string score)
		{
			try
			{
				int intResult = -1;
				// An offerID of 0 or less skips the update and returns -1.
				if (offerID > 0)
				{
					string theSQL = string.Empty;
					theSQL += "UPDATE eScore SET sc_final = {2} ";
					theSQL += "WHERE sc_st_id = {0} AND sc_of_id = {1}";

					if (dbtype.Equals("MySQL"))
					{
						msql.Open();
						// The score string is passed through Encode before substitution, since it
						// may be a grade text rather than a number.
						intResult = msql.Execute(theSQL, StudentID, offerID, msql.Encode(score));
					}
					else
					{
						sql.Open();
						intResult = sql.Execute(theSQL, StudentID, offerID, sql.Encode(score));
					}
				}
				return intResult;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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
		/// 根据学生StudentID,课程OfferID和折算后的分数score，修改eScore中的sc_sFinal字段
		/// </summary>
		/// <param name="StudentID"></param>
		/// <param name="offerID"></param>
		/// <param name="score"></param>
		/// <returns></returns>
		public int UpdateSemiFinalScore(int StudentID, int offerID, string score)
		{
			try
			{
				int intResult = -1;
				// Same guard and return rules as UpdateFinalScore, writing sc_sFinal instead of
				// sc_final.
				if (offerID > 0)
				{
					string theSQL = string.Empty;
					theSQL += "UPDATE eScore SET sc_sFinal = {2} ";
					theSQL += "WHERE sc_st_id = {0} AND sc_of_id = {1}";

					if (dbtype.Equals("MySQL"))
					{
						msql.Open();
						intResult = msql.Execute(theSQL, StudentID, offerID, msql.Encode(score));
					}
					else
					{
						sql.Open();
						intResult = sql.Execute(theSQL, StudentID, offerID, sql.Encode(score));
					}
				}
				return intResult;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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

		private string GetStringByScore(int OfferID, double score)
		{
			// Formats a score for the offer's type: "P" gives the number as text and "T" the grade
			// text. An unknown type, missing offer data or an error leaves "-".
			string sTmp = "-";

			try
			{
				OfferDB offer = new OfferDB();
				DataSet dsOffer = offer.GetOfferDetails(OfferID);
				string offerType = string.Empty;
				if (dsOffer != null) offerType = dsOffer.Tables[0].Rows[0]["of_type"].ToString();

				if (offerType == "P")
					sTmp = score.ToString();
				else if (offerType == "T")
					sTmp = GetTextByScore(score);
			
				return sTmp;
			}
			catch (Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return sTmp;
			}
		}
		#endregion
		
		
	}
}
