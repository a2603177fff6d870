/*
 * Wraps the remote student and building web services: each method gets an authorization ticket,
 * builds a fresh client on a stored service URL, attaches the shared proxy when one is set, and
 * forwards the call with m_Ticket. Exceptions from the client or the remote call are written to
 * LogError with their stack trace. The method then returns -1 for integer results or null for
 * objects and arrays, which are the same values it returns when the ticket is not obtained. Most
 * read methods rebuild theStudentWSUrl or theBuildingWSUrl from appInfo.Server and path first. The
 * write methods and GetStudentPhoto reuse whatever URL those fields already hold, so a read on the
 * same service usually needs to have run first. m_WsStudentData and m_WsBuildingData are replaced
 * on every call and only ever hold the client of the latest request.
 */
using System;
using ALDA_Lib;

namespace TELLERA
{
	public partial class DataLayer
	{
		#region StudentWR.asmx

		/// <summary>
		/// Sends a Relationship object to the student service and returns the service's integer
		/// result. -1 means the ticket was not obtained or the call threw, and a -1 returned by the
		/// service itself looks the same to the caller.
		/// </summary>
		public int UpdateRelationship(TELLERA.StudentWR.Relationship aRelationship)
		{
			// Starts at the failure value. For example, a ticket result other than Success skips
			// the try entirely, so -1 is returned and nothing is logged.
			int iResult = -1;
			// GetAuthorizationTicket runs outside the try, so anything it throws reaches the
			// caller instead of being logged here. On success the ticket is read from m_Ticket
			// below.
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					// Uses theStudentWSUrl as it stands and does not rebuild it. In this file that
					// field is set only by the student reads that call Com.GetURL first.
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					// Only a non-null shared proxy is assigned. Otherwise the new client keeps
					// whatever proxy setting it starts with.
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					iResult = m_WsStudentData.UpdateRelationship(m_Ticket, aRelationship);
				}
				catch (Exception exp)
				{
					// Joins the message and the stack trace with CRLF so one exception becomes one
					// log entry.
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					// Resets to -1 so the failure is reported by value and the exception does not
					// propagate.
					iResult = -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Deletes a relationship by id through the student service, with the same ticket, URL and
		/// -1 handling as UpdateRelationship. The id is passed through unchecked, so zero or
		/// negative values are left to the service to judge.
		/// </summary>
		public int DeleteRelationship(int RelationshipID)
		{
			int iResult = -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					iResult = m_WsStudentData.DeleteRelationship(m_Ticket, RelationshipID);
				}
				catch (Exception exp)
				{
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					iResult = -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Sends a student's photo bytes as given. The array is not checked here for null or
		/// length, so an empty or null array goes to the service, and any exception that causes
		/// comes back as -1.
		/// </summary>
		public int InsertStudentPhoto(int StudentID, byte[] content)
		{
			int iResult = -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					iResult = m_WsStudentData.InsertStudentPhoto(m_Ticket, StudentID, content);
				}
				catch (Exception exp)
				{
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					iResult = -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Follows the same flow as InsertStudentPhoto but calls the service's UpdateStudentPhoto.
		/// Neither method checks whether a photo already exists, so choosing between them is up to
		/// the caller.
		/// </summary>
		public int UpdateStudentPhoto(int StudentID, byte[] content)
		{
			int iResult = -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					iResult = m_WsStudentData.UpdateStudentPhoto(m_Ticket, StudentID, content);
				}
				catch (Exception exp)
				{
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					iResult = -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Removes a photo by student id, not by a separate photo id, and returns the service's
		/// integer or -1.
		/// </summary>
		public int DeleteStudentPhoto(int StudentID)
		{
			int iResult = -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					iResult = m_WsStudentData.DeleteStudentPhoto(m_Ticket, StudentID);
				}
				catch (Exception exp)
				{
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					iResult = -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Returns the StudentPhoto for a student, or null on a failed ticket or exception. Unlike
		/// the other student reads, it does not rebuild theStudentWSUrl first and depends on the
		/// URL already stored.
		/// </summary>
		public TELLERA.StudentWR.StudentPhoto GetStudentPhoto(int StudentID)
		{
			// Null is also the failure value, so a null from the service and a failed call cannot
			// be told apart here.
			TELLERA.StudentWR.StudentPhoto outParam = null;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					outParam = m_WsStudentData.GetStudentPhoto(m_Ticket, StudentID);
				}
				catch (Exception exp)
				{
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// Returns the AbsentRecord array that the service's GetAbsentByStudentSemester yields for
		/// one student and semester, or null on failure.
		/// </summary>
		public TELLERA.StudentWR.AbsentRecord[] GetAbuseRecordsByStudentSemester(int StudentID, int SemesterID)
		{
			TELLERA.StudentWR.AbsentRecord[] outParam = null;
			// Rebuilds theStudentWSUrl from appInfo.Server and path with the name StudentWS. The
			// value stays in the field afterwards, and the student write methods in this file pick
			// it up.
			theStudentWSUrl = Com.GetURL(this.appInfo.Server, path, "StudentWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					outParam = m_WsStudentData.GetAbsentByStudentSemester(m_Ticket, StudentID, SemesterID);
				}
				catch (Exception exp)
				{
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}
		#endregion
		#region Behavior

		/// <summary>
		/// Lists a student's Behavior entries for one semester. Null stands for failure; an empty
		/// array, if the service sends one, means there are no entries.
		/// </summary>
		public TELLERA.StudentWR.Behavior[] GetBehaviorListBySemester(int StudentID, int SemesterID)
		{
			TELLERA.StudentWR.Behavior[] outParam = null;
			// Refreshing the URL here means this read does not depend on an earlier call having
			// set theStudentWSUrl.
			theStudentWSUrl = Com.GetURL(this.appInfo.Server, path, "StudentWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					outParam = m_WsStudentData.GetStudentBehaviorListBySemester(m_Ticket, StudentID, SemesterID);
				}
				catch (Exception exp)
				{
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// Fetches one Behavior by id through the service's GetBehaviorDetails, or returns null on
		/// failure. The id goes through unchecked.
		/// </summary>
		public TELLERA.StudentWR.Behavior GetBehaviorDetails(int BehaviorID)
		{
			TELLERA.StudentWR.Behavior outParam = null;
			theStudentWSUrl = Com.GetURL(this.appInfo.Server, path, "StudentWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					outParam = m_WsStudentData.GetBehaviorDetails(m_Ticket, BehaviorID);
				}
				catch (Exception exp)
				{
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}
		/// <summary>
		/// Sends a new Behavior and returns the service's integer result, or -1. It reuses the
		/// stored theStudentWSUrl, so calling GetBehaviorListBySemester or GetBehaviorDetails
		/// earlier leaves that URL in place.
		/// </summary>
		public int InsertBehavior(TELLERA.StudentWR.Behavior theBehavior)
		{
			int iResult = -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					iResult = m_WsStudentData.InsertBehavior(m_Ticket, theBehavior);
				}
				catch (Exception exp)
				{
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					iResult = -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Same flow as InsertBehavior. The whole object goes to the service's UpdateBehavior,
		/// which receives every field the object carries.
		/// </summary>
		public int UpdateBehavior(TELLERA.StudentWR.Behavior theBehavior)
		{
			int iResult = -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					iResult = m_WsStudentData.UpdateBehavior(m_Ticket, theBehavior);
				}
				catch (Exception exp)
				{
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					iResult = -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Asks the student service to run ReEmailAndSMSBehavior for one behavior id and returns
		/// its integer, or -1 when the ticket fails or the call throws.
		/// </summary>
		public int ReEmailAndSMSBehavior(int BehaviorID)
		{
			int iResult = -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
					if (proxy != null)
						m_WsStudentData.Proxy = proxy;
					iResult = m_WsStudentData.ReEmailAndSMSBehavior(m_Ticket, BehaviorID);
				}
				catch (Exception exp)
				{
					LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
					iResult = -1;
				}
			}
			return iResult;
		}
		#endregion


		#region BuildingWR.asmx

		/// <summary>
		/// Returns the Building array the service lists for the current ticket, or null. The URL it
		/// stores is the one the building write methods below rely on.
		/// </summary>
		public TELLERA.BuildingWR.Building[] GetBuildingList()
		{
			TELLERA.BuildingWR.Building[] outParam = null;
			// Rebuilds theBuildingWSUrl from appInfo.Server and path with the name BuildingWS, in
			// the same way the student reads build theStudentWSUrl.
			theBuildingWSUrl=Com.GetURL(this.appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					// A new client is built per call and stored in m_WsBuildingData, replacing the
					// previous one, so no client outlives a single request here.
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetBuildingList(m_Ticket);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// Same flow as GetBuildingList but returns MyBuilding records from the service's
		/// GetMyBuildingList. The ticket is its only argument.
		/// </summary>
		public TELLERA.BuildingWR.MyBuilding[] GetMyBuildingList()
		{
			TELLERA.BuildingWR.MyBuilding[] outParam = null;
			theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetMyBuildingList(m_Ticket);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// Null comes back on a failed ticket or an exception.
		/// </summary>
		public TELLERA.BuildingWR.Building GetBuildingDetails(int BID)
		{
			// Stays null unless the remote call completes. BID goes to the service without any
			// range check.
			TELLERA.BuildingWR.Building outParam = null;
			this.theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetBuildingDetails(m_Ticket, BID);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

        /// <summary>
        /// Sends a Building to the service's InsertBuilding and returns its integer, or -1.
        /// theBuildingWSUrl is not rebuilt here, so the client is built from whatever the field
        /// holds, which in this file is set by the building reads.
        /// </summary>
        public int InsertBuilding(TELLERA.BuildingWR.Building aBuilding)
		{
			int iResult= -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = this.m_WsBuildingData.InsertBuilding(m_Ticket, aBuilding);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult= -1;
				}
			}
			return iResult;
		}

        /// <summary>
        /// Same as InsertBuilding but calls UpdateBuilding, passing the whole object.
        /// </summary>
        public int UpdateBuilding(TELLERA.BuildingWR.Building aBuilding)
		{
			int iResult= -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = this.m_WsBuildingData.UpdateBuilding(m_Ticket, aBuilding);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult= -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Deletes a building by id through the stored building URL. -1 covers a missing ticket,
		/// any exception, and a -1 from the service.
		/// </summary>
		public int DeleteBuilding(int BuildingID)
		{
			int iResult= -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = this.m_WsBuildingData.DeleteBuilding(m_Ticket, BuildingID);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult= -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Lists the Floor records for one building id, or returns null on failure. It rebuilds the
		/// URL like the other building reads.
		/// </summary>
		public TELLERA.BuildingWR.Floor[] GetFloorListByBuilding(int BuildingID)
		{
			TELLERA.BuildingWR.Floor[] outParam = null;
			theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetFloorListByBuilding(m_Ticket, BuildingID);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// MyFloor counterpart of GetFloorListByBuilding, pairing with it the same way
		/// GetMyBuildingList pairs with GetBuildingList.
		/// </summary>
		public TELLERA.BuildingWR.MyFloor[] GetMyFloorListByBuilding(int BuildingID)
		{
			TELLERA.BuildingWR.MyFloor[] outParam = null;
			theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetMyFloorListByBuilding(m_Ticket, BuildingID);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// Fetches one Floor by id through GetFloorDetails, or returns null.
		/// </summary>
		public TELLERA.BuildingWR.Floor GetFloorDetails(int FID)
		{
			TELLERA.BuildingWR.Floor outParam = null;
			this.theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetFloorDetails(m_Ticket, FID);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

        /// <summary>
        /// Floor writes follow the building write pattern: stored URL, fresh client, service
        /// integer or -1.
        /// </summary>
        public int InsertFloor(TELLERA.BuildingWR.Floor aFloor)
		{
			int iResult= -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = this.m_WsBuildingData.InsertFloor(m_Ticket, aFloor);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult= -1;
				}
			}
			return iResult;
		}

        /// <summary>
        /// Sends the whole Floor to UpdateFloor on the stored building URL.
        /// </summary>
        public int UpdateFloor(TELLERA.BuildingWR.Floor aFloor)
		{
			int iResult= -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = this.m_WsBuildingData.UpdateFloor(m_Ticket, aFloor);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult= -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Deletes a floor by id. The same -1 rules as DeleteBuilding apply.
		/// </summary>
		public int DeleteFloor(int FloorID)
		{
			int iResult= -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = this.m_WsBuildingData.DeleteFloor(m_Ticket, FloorID);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult= -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Returns the Room records for one floor. type is passed to the service unchecked, and
		/// null is returned on failure.
		/// </summary>
		public TELLERA.BuildingWR.Room[] GetRoomListByFloor(int FloorID, int type)
		{
			TELLERA.BuildingWR.Room[] outParam = null;
			theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetRoomListByFloor(m_Ticket, FloorID, type);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// Takes only the ticket and returns every Room the service lists, or null.
		/// </summary>
		public TELLERA.BuildingWR.Room[] GetAllRoomList()
		{
			TELLERA.BuildingWR.Room[] outParam = null;
			theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetAllRoomList(m_Ticket);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// Calls the service's GetBedroomList with the ticket only. The result uses the same Room
		/// type as the other room lists.
		/// </summary>
		public TELLERA.BuildingWR.Room[] GetBedroomList()
		{
			TELLERA.BuildingWR.Room[] outParam = null;
			theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetBedroomList(m_Ticket);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// Fetches one Room by id through GetRoomDetails, or returns null on failure.
		/// </summary>
		public TELLERA.BuildingWR.Room GetRoomDetails(int RID)
		{
			TELLERA.BuildingWR.Room outParam = null;
			this.theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetRoomDetails(m_Ticket, RID);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

        /// <summary>
        /// Sends a Room to InsertRoom using the stored building URL and returns the service's
        /// integer, or -1.
        /// </summary>
        public int InsertRoom(TELLERA.BuildingWR.Room aRoom)
		{
			int iResult= -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = this.m_WsBuildingData.InsertRoom(m_Ticket, aRoom);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult= -1;
				}
			}
			return iResult;
		}

        /// <summary>
        /// Same as InsertRoom but calls UpdateRoom with the whole object.
        /// </summary>
        public int UpdateRoom(TELLERA.BuildingWR.Room aRoom)
		{
			int iResult= -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = this.m_WsBuildingData.UpdateRoom(m_Ticket, aRoom);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult= -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Deletes a room by id. The same -1 rules as the other building deletes apply.
		/// </summary>
		public int DeleteRoom(int RoomID)
		{
			int iResult= -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = this.m_WsBuildingData.DeleteRoom(m_Ticket, RoomID);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult= -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Unlike GetRoomListByFloor, this method takes no type argument; only the floor id reaches
		/// GetClassRoomListByFloor.
		/// </summary>
		public TELLERA.BuildingWR.Room[] GetClassRoomListByFloor(int FloorID)
		{
			TELLERA.BuildingWR.Room[] outParam = null;
			theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetClassRoomListByFloor(m_Ticket, FloorID);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// Adds a semester id to the floor id. Both go unchanged to the service's
		/// GetAvaliableClassRoomListByFloor, and null is returned on failure.
		/// </summary>
		public TELLERA.BuildingWR.Room[] GetAvaliableClassRoomListByFloor(int FloorID, int SemesterID)
		{
			TELLERA.BuildingWR.Room[] outParam = null;
			theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetAvaliableClassRoomListByFloor(m_Ticket, FloorID, SemesterID);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// Returns the integer the service gives for a room id. -1 is also the failure value, so a
		/// real result can only be told apart if the service never returns -1.
		/// </summary>
		public int GetRoomType(int RoomID)
		{
			int iResult= -1;
			// Rebuilds the URL like the other building reads, even though this method returns an
			// int rather than an object.
			theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = m_WsBuildingData.GetRoomType(m_Ticket, RoomID);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult = -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Returns the RoomType array from the service, or null. These are the same objects that
		/// UpdateRoomType accepts.
		/// </summary>
		public TELLERA.BuildingWR.RoomType[] GetRoomTypeList()
		{
			TELLERA.BuildingWR.RoomType[] outParam = null;
			theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetRoomTypeList(m_Ticket);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			return outParam;
		}

		/// <summary>
		/// Sends only a type string, not a RoomType object. The string is passed unchecked, so null
		/// or empty values reach the service.
		/// </summary>
		public int InsertRoomType(string Type)
		{
			int iResult= -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = this.m_WsBuildingData.InsertRoomType(m_Ticket, Type);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult= -1;
				}
			}
			return iResult;
		}

        /// <summary>
        /// Takes a whole RoomType, unlike InsertRoomType, which takes a plain string. It uses the
        /// stored building URL.
        /// </summary>
        public int UpdateRoomType(TELLERA.BuildingWR.RoomType aRoomType)
		{
			int iResult= -1;
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					iResult = this.m_WsBuildingData.UpdateRoomType(m_Ticket, aRoomType);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					iResult= -1;
				}
			}
			return iResult;
		}

		/// <summary>
		/// Returns every Defect the building service lists for the ticket, or null. It rebuilds the
		/// URL like the other building reads.
		/// </summary>
		public TELLERA.BuildingWR.Defect[] GetAllDefectList()
		{
			TELLERA.BuildingWR.Defect[] outParam = null;
			theBuildingWSUrl=Com.GetURL(appInfo.Server, path, "BuildingWS");
			DataLayerResult GetTicketResult = this.GetAuthorizationTicket();

			if (GetTicketResult == DataLayerResult.Success)
			{
				try
				{
					m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(theBuildingWSUrl);
					if (proxy != null)
						m_WsBuildingData.Proxy = proxy;
					outParam = m_WsBuildingData.GetAllDefectList(m_Ticket);
				}
				catch(Exception exp)
				{
					LogError.Write(exp.Message+"\r\n"+exp.StackTrace);
					outParam = null;
				}
			}
			// Null here means no ticket, an exception, or a null result from the service.
			return outParam;
		}
		#endregion
	}
}
