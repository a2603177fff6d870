/*
 * Wraps the Building and Subject web services behind one DataLayer method per remote call,
 * covering defects, reservations, time lists, subjects, offers, student offers and results. Every
 * method follows the same path: it may rebuild the service URL, then asks GetAuthorizationTicket
 * for a ticket, creates a fresh client on the stored URL, applies this.proxy when set, and calls
 * the remote method with m_Ticket and the caller's arguments. Exceptions raised while creating the
 * client or making the call are logged and turned into null for object results and -1 for int
 * results. The insert, update, cancel, delete and copy methods never rebuild the URL, so they use
 * whatever theBuildingWSUrl or theSubjectWSUrl holds from an earlier call.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using ALDA_Lib;

namespace TELLERA
{
    public partial class DataLayer
    {        
        #region Online Defect

        /// <summary>
        /// Returns the defect array from the Building service's GetNewDefectList. It returns null
        /// when the ticket step does not report Success or when the call throws. Because this
        /// method never creates an array itself, an empty array can only come from the service.
        /// </summary>
        public TELLERA.BuildingWR.Defect[] GetNewDefectList()
        {
            // Starts as null so the path where the ticket fails falls straight through to return
            // null.
            TELLERA.BuildingWR.Defect[] dsDefect = null;
            // Rebuilt on every query, so a changed appInfo.Server or path takes effect on the next
            // call. InsertDefect and UpdateDefect reuse this stored value.
            this.theBuildingWSUrl = Com.GetURL(this.appInfo.Server, this.path, "BuildingWS");
            // Called outside the try block, so an exception thrown while getting the ticket
            // propagates to the caller instead of being logged here.
            DataLayerResult dlResult = GetAuthorizationTicket();
            // Any result other than Success skips the remote call entirely. The caller gets only
            // null, not the reason for the failure.
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    // A new client is built per call and replaces the one in m_WsBuildingData.
                    // This assignment happens before the remote call, so the field keeps the new
                    // client even when the call then throws.
                    this.m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(this.theBuildingWSUrl);
                    // A proxy is assigned only when one is configured. With this.proxy null, the
                    // client's Proxy is left as it was after construction.
                    if (this.proxy != null)
                        this.m_WsBuildingData.Proxy = this.proxy;
                    // m_Ticket is read only after GetAuthorizationTicket reported Success, and it
                    // goes first in the argument list of every remote call in this file.
                    dsDefect = this.m_WsBuildingData.GetNewDefectList(this.m_Ticket);
                }
                catch (Exception e)
                {
                    // The log entry is the exception message, a CRLF, then the stack trace. The
                    // exception type and any inner exception are not written.
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    // Keeps a logged failure returning null, the same result as a failed ticket.
                    dsDefect = null;
                }
            }
            return dsDefect;
        }

        /// <summary>
        /// Same flow as GetNewDefectList, but it calls the service's GetFixedDefectList. A failed
        /// ticket, a caught exception and a null reply all reach the caller as null.
        /// </summary>
        public TELLERA.BuildingWR.Defect[] GetFixedDefectList()
        {
            TELLERA.BuildingWR.Defect[] dsDefect = null;
            // Refreshes the shared building URL, which the defect and reservation write methods
            // reuse as stored.
            this.theBuildingWSUrl = Com.GetURL(this.appInfo.Server, this.path, "BuildingWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(this.theBuildingWSUrl);
                    if (this.proxy != null)
                        this.m_WsBuildingData.Proxy = this.proxy;
                    dsDefect = this.m_WsBuildingData.GetFixedDefectList(this.m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsDefect = null;
                }
            }
            return dsDefect;
        }

        /// <summary>
        /// Sends aDefect to the Building service and returns its integer reply unchanged. Unlike
        /// the queries, it does not call Com.GetURL, so the client is built on whatever
        /// theBuildingWSUrl holds right now, for example the value GetNewDefectList stored.
        /// </summary>
        public int InsertDefect(TELLERA.BuildingWR.Defect aDefect)
        {
            // -1 marks both a failed ticket and a caught exception, so a reply of -1 from the
            // service cannot be told apart from either.
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    // Uses the stored URL as it is. If GetFixedDefectList ran last, this targets
                    // the URL that method built.
                    this.m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(this.theBuildingWSUrl);
                    if (this.proxy != null)
                        this.m_WsBuildingData.Proxy = this.proxy;
                    // aDefect is forwarded without any check in this method.
                    result = this.m_WsBuildingData.InsertDefect(this.m_Ticket, aDefect);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    // Matches the initial value, so every local failure path returns -1.
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Mirrors InsertDefect but calls the service's UpdateDefect. It also skips the URL rebuild
        /// and relies on the stored theBuildingWSUrl.
        /// </summary>
        public int UpdateDefect(TELLERA.BuildingWR.Defect aDefect)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(this.theBuildingWSUrl);
                    if (this.proxy != null)
                        this.m_WsBuildingData.Proxy = this.proxy;
                    // The reply is returned as is. This method gives no meaning to it beyond using
                    // -1 for local failures.
                    result = this.m_WsBuildingData.UpdateDefect(this.m_Ticket, aDefect);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up one defect by DID and returns it. The result is null on a failed ticket or a
        /// caught exception, and a null reply from the service looks the same to the caller.
        /// </summary>
        public TELLERA.BuildingWR.Defect GetDefectDetails(int DID)
        {
            TELLERA.BuildingWR.Defect dsDefect = null;
            // Rebuilding the URL here also updates the value that later building write calls will
            // use.
            this.theBuildingWSUrl = Com.GetURL(this.appInfo.Server, this.path, "BuildingWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(this.theBuildingWSUrl);
                    if (this.proxy != null)
                        this.m_WsBuildingData.Proxy = this.proxy;
                    // DID is passed through unchecked, so zero or negative values reach the
                    // service.
                    dsDefect = this.m_WsBuildingData.GetDefectDetails(this.m_Ticket, DID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsDefect = null;
                }
            }
            return dsDefect;
        }

        #endregion                
                
        #region Reservation Interface

        /// <summary>
        /// Queries reservations for RoomID on theDate through the Building service, which also
        /// serves defects and time lists. It rebuilds theBuildingWSUrl before getting the ticket.
        /// </summary>
        public TELLERA.BuildingWR.Reservation[] GetReservationByRoomDate(int RoomID, DateTime theDate)
        {
            TELLERA.BuildingWR.Reservation[] dsReservation = null;
            this.theBuildingWSUrl = Com.GetURL(this.appInfo.Server, this.path, "BuildingWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(this.theBuildingWSUrl);
                    if (this.proxy != null)
                        this.m_WsBuildingData.Proxy = this.proxy;
                    // theDate is forwarded with its time part and Kind unchanged. No truncation to
                    // a whole day happens in this method.
                    dsReservation = this.m_WsBuildingData.GetReservationByRoomDate(this.m_Ticket, RoomID, theDate);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsReservation = null;
                }
            }
            return dsReservation;
        }

        /// <summary>
        /// Sends aReservation using the building URL already stored, for example by
        /// GetReservationByRoomDate or GetTimeList. It returns the service's integer, or -1 on a
        /// failed ticket or caught exception.
        /// </summary>
        public int InsertReservation(TELLERA.BuildingWR.Reservation aReservation)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(this.theBuildingWSUrl);
                    if (this.proxy != null)
                        this.m_WsBuildingData.Proxy = this.proxy;
                    // aReservation goes to the service as given, and the reply passes straight
                    // back to the caller.
                    result = this.m_WsBuildingData.InsertReservation(this.m_Ticket, aReservation);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Forwards an edited aReservation. It follows the same ticket, proxy and -1 rules as
        /// InsertReservation and does not rebuild the URL.
        /// </summary>
        public int UpdateReservation(TELLERA.BuildingWR.Reservation aReservation)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(this.theBuildingWSUrl);
                    if (this.proxy != null)
                        this.m_WsBuildingData.Proxy = this.proxy;
                    // A thrown exception here is logged and turns into -1, the same value as a
                    // refused ticket.
                    result = this.m_WsBuildingData.UpdateReservation(this.m_Ticket, aReservation);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Cancels by ReservationID alone on the stored building URL. The id is not validated here,
        /// and the service's integer reply is returned unchanged.
        /// </summary>
        public int CancelReservation(int ReservationID)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(this.theBuildingWSUrl);
                    if (this.proxy != null)
                        this.m_WsBuildingData.Proxy = this.proxy;
                    // ReservationID is the only argument besides the ticket, so no reservation
                    // object is needed to cancel.
                    result = this.m_WsBuildingData.CancelReservation(this.m_Ticket, ReservationID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the time array from the Building service and rebuilds the building URL like the
        /// other building queries. The result is null on a failed ticket or a caught exception.
        /// </summary>
        public TELLERA.BuildingWR.Time[] GetTimeList()
        {
            TELLERA.BuildingWR.Time[] dsTime = null;
            this.theBuildingWSUrl = Com.GetURL(this.appInfo.Server, this.path, "BuildingWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsBuildingData = new TELLERA.BuildingWR.BuildingWS(this.theBuildingWSUrl);
                    if (this.proxy != null)
                        this.m_WsBuildingData.Proxy = this.proxy;
                    // Takes no filter, only the ticket.
                    dsTime = this.m_WsBuildingData.GetTimeList(this.m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsTime = null;
                }
            }
            return dsTime;
        }
        #endregion


        #region Subject
        /// <summary>
        /// First of the Subject service wrappers. It has the same flow as the building queries but
        /// works on theSubjectWSUrl and m_WsSubjectData, which are kept apart from the building URL
        /// and client.
        /// </summary>
        public TELLERA.SubjectWR.Subject[] GetSubjectList()
        {
            TELLERA.SubjectWR.Subject[] dsSubject = null;
            // Stores the URL built with the service name SubjectWS. Every subject write method
            // below connects to this stored value.
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    // Each call replaces m_WsSubjectData with a fresh client on the current
                    // subject URL.
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    // Returns the whole subject array from one call, with no paging or filter
                    // argument.
                    dsSubject = this.m_WsSubjectData.GetSubjectList(this.m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsSubject = null;
                }
            }
            return dsSubject;
        }

        /// <summary>
        /// Fetches one subject by SBID. It returns null when the ticket step fails or the call
        /// throws.
        /// </summary>
        public TELLERA.SubjectWR.Subject GetSubjectDetails(int SBID)
        {
            TELLERA.SubjectWR.Subject dsSubject = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    // SBID is forwarded without range checks.
                    dsSubject = this.m_WsSubjectData.GetSubjectDetails(this.m_Ticket, SBID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsSubject = null;
                }
            }
            return dsSubject;
        }

        /// <summary>
        /// Sends aSubject to the Subject service without rebuilding theSubjectWSUrl. It targets
        /// whatever that field holds, such as the value GetSubjectList stored.
        /// </summary>
        public int InsertSubject(TELLERA.SubjectWR.Subject aSubject)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    // The integer from the service is returned unchanged when no exception occurs.
                    result = this.m_WsSubjectData.InsertSubject(this.m_Ticket, aSubject);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Same as InsertSubject but calls UpdateSubject. A result of -1 covers a failed ticket, a
        /// caught exception or a service reply of -1.
        /// </summary>
        public int UpdateSubject(TELLERA.SubjectWR.Subject aSubject)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    result = this.m_WsSubjectData.UpdateSubject(this.m_Ticket, aSubject);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Passes ClassID to the service's GetSubjectListNoOffered and returns its subject array,
        /// or null on a local failure.
        /// </summary>
        public TELLERA.SubjectWR.Subject[] GetSubjectListNoOffered(int ClassID)
        {
            TELLERA.SubjectWR.Subject[] dsSubject = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsSubject = this.m_WsSubjectData.GetSubjectListNoOffered(this.m_Ticket, ClassID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsSubject = null;
                }
            }
            return dsSubject;
        }

        /// <summary>
        /// Returns the single subject the service reports for OfferID. Offers are served by the
        /// Subject service, not a separate one.
        /// </summary>
        public TELLERA.SubjectWR.Subject GetSubjectByOffer(int OfferID)
        {
            TELLERA.SubjectWR.Subject dsSubject = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsSubject = this.m_WsSubjectData.GetSubjectByOffer(this.m_Ticket, OfferID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsSubject = null;
                }
            }
            return dsSubject;
        }

        /// <summary>
        /// Forwards type exactly as given, including null or an empty string, together with
        /// GradeID. No filtering happens locally.
        /// </summary>
        public TELLERA.SubjectWR.Subject[] GetSubjectListByGrade(int GradeID, string type)
        {
            TELLERA.SubjectWR.Subject[] dsSubject = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    // The order of ticket, GradeID, then type must match the generated client's
                    // method signature.
                    dsSubject = this.m_WsSubjectData.GetSubjectListByGrade(this.m_Ticket, GradeID, type);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsSubject = null;
                }
            }
            return dsSubject;
        }

        /// <summary>
        /// Like GetSubjectListByGrade but without the type argument. It calls a different remote
        /// method, GetAllSubjectByGrade.
        /// </summary>
        public TELLERA.SubjectWR.Subject[] GetAllSubjectByGrade(int GradeID)
        {
            TELLERA.SubjectWR.Subject[] dsSubject = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsSubject = this.m_WsSubjectData.GetAllSubjectByGrade(this.m_Ticket, GradeID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsSubject = null;
                }
            }
            return dsSubject;
        }

        /// <summary>
        /// Returns the offer array for ClassID and refreshes theSubjectWSUrl, which InsertOffer,
        /// UpdateOffer and DeleteOffer then reuse.
        /// </summary>
        public TELLERA.SubjectWR.Offer[] GetOfferListByClass(int ClassID)
        {
            TELLERA.SubjectWR.Offer[] dsOffer = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsOffer = this.m_WsSubjectData.GetOfferListByClass(this.m_Ticket, ClassID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsOffer = null;
                }
            }
            return dsOffer;
        }

        /// <summary>
        /// Same as GetOfferListByClass but keyed by TimetableID instead of ClassID.
        /// </summary>
        public TELLERA.SubjectWR.Offer[] GetOfferListByTimetable(int TimetableID)
        {
            TELLERA.SubjectWR.Offer[] dsOffer = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsOffer = this.m_WsSubjectData.GetOfferListByTimetable(this.m_Ticket, TimetableID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsOffer = null;
                }
            }
            return dsOffer;
        }

        /// <summary>
        /// Fetches one offer by OID. A null result covers a failed ticket, a caught exception and a
        /// null reply alike.
        /// </summary>
        public TELLERA.SubjectWR.Offer GetOfferDetails(int OID)
        {
            TELLERA.SubjectWR.Offer dsOffer = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsOffer = this.m_WsSubjectData.GetOfferDetails(this.m_Ticket, OID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsOffer = null;
                }
            }
            return dsOffer;
        }

        /// <summary>
        /// Submits aOffer on the stored subject URL without rebuilding it. It returns the service's
        /// integer, or -1 on a local failure.
        /// </summary>
        public int InsertOffer(TELLERA.SubjectWR.Offer aOffer)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    result = this.m_WsSubjectData.InsertOffer(this.m_Ticket, aOffer);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Forwards a changed aOffer through the stored subject URL. The return rules are the same
        /// as InsertOffer.
        /// </summary>
        public int UpdateOffer(TELLERA.SubjectWR.Offer aOffer)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    result = this.m_WsSubjectData.UpdateOffer(this.m_Ticket, aOffer);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes by OfferID through the stored subject URL. A result of -1 does not tell the
        /// caller whether the request ever reached the service.
        /// </summary>
        public int DeleteOffer(int OfferID)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    // Any exception from the delete call is swallowed after logging, so the caller
                    // sees only -1.
                    result = this.m_WsSubjectData.DeleteOffer(this.m_Ticket, OfferID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the other int-returning methods, this one rebuilds theSubjectWSUrl first, so it
        /// does not depend on an earlier query having set the URL. It returns the offer id the
        /// service gives for AssignmentID, or -1 on a failed ticket or caught exception.
        /// </summary>
        public int GetOfferIDByAssignment(int AssignmentID)
        {
            int result = -1;
            // Needed because this is a read with an int result, and it follows the query pattern
            // rather than the write pattern.
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    result = this.m_WsSubjectData.GetOfferIDByAssignment(this.m_Ticket, AssignmentID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the student offers the service lists for OfferID, rebuilding the subject URL
        /// first. The result is null on a local failure.
        /// </summary>
        public TELLERA.SubjectWR.StudentOffer[] GetStudentOfferListByOffer(int OfferID)
        {
            TELLERA.SubjectWR.StudentOffer[] dsStudentOffer = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsStudentOffer = this.m_WsSubjectData.GetStudentOfferListByOffer(this.m_Ticket, OfferID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsStudentOffer = null;
                }
            }
            return dsStudentOffer;
        }

        /// <summary>
        /// Sends the whole SIDList together with OfferID in one remote call rather than one call
        /// per id. A null or empty array is forwarded as is. It uses the stored subject URL.
        /// </summary>
        public int InsertStudentOffer(int[] SIDList, int OfferID)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    // One combined integer comes back for the whole list, so this method cannot
                    // report a separate outcome for each id.
                    result = this.m_WsSubjectData.InsertStudentOffer(this.m_Ticket, SIDList, OfferID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Counterpart of InsertStudentOffer. It passes SIDList and OfferID in one call on the
        /// stored subject URL and returns the service's integer, or -1.
        /// </summary>
        public int DeleteStudentOffer(int[] SIDList, int OfferID)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    result = this.m_WsSubjectData.DeleteStudentOffer(this.m_Ticket, SIDList, OfferID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Sends theStudentOffer unchanged on the stored subject URL. The result is -1 on a failed
        /// ticket or caught exception.
        /// </summary>
        public int UpdateStudentOffer(TELLERA.SubjectWR.StudentOffer theStudentOffer)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    result = this.m_WsSubjectData.UpdateStudentOffer(this.m_Ticket, theStudentOffer);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Fetches one student offer by SOID after rebuilding the subject URL. The result is null
        /// on a local failure.
        /// </summary>
        public TELLERA.SubjectWR.StudentOffer GetStudentOfferDetails(int SOID)
        {
            TELLERA.SubjectWR.StudentOffer dsStudentOffer = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsStudentOffer = this.m_WsSubjectData.GetStudentOfferDetails(this.m_Ticket, SOID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsStudentOffer = null;
                }
            }
            return dsStudentOffer;
        }

        /// <summary>
        /// Sends TargetClassID before ClassID, in the order the service method declares them, so
        /// swapping the arguments changes which class is passed in which position. It uses the
        /// stored subject URL and returns -1 on a local failure.
        /// </summary>
        public int CopyOffersByClass(int TargetClassID, int ClassID)
        {
            int result = -1;
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    // A single call copies for the whole class, and its integer reply is returned
                    // unchanged.
                    result = this.m_WsSubjectData.CopyOffersByClass(this.m_Ticket, TargetClassID, ClassID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Forwards ClassID and type as given to GetCompulsoryOfferListByClass and returns the
        /// offer array, or null on a local failure.
        /// </summary>
        public TELLERA.SubjectWR.Offer[] GetCompulsoryOfferListByClass(int ClassID, string type)
        {
            TELLERA.SubjectWR.Offer[] dsOffer = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsOffer = this.m_WsSubjectData.GetCompulsoryOfferListByClass(this.m_Ticket, ClassID, type);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsOffer = null;
                }
            }
            return dsOffer;
        }

        /// <summary>
        /// Returns the offers the service's GetAvaliableOfferListByClass gives for ClassID. It
        /// rebuilds the subject URL first.
        /// </summary>
        public TELLERA.SubjectWR.Offer[] GetAvaliableOfferListByClass(int ClassID)
        {
            TELLERA.SubjectWR.Offer[] dsOffer = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsOffer = this.m_WsSubjectData.GetAvaliableOfferListByClass(this.m_Ticket, ClassID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsOffer = null;
                }
            }
            return dsOffer;
        }

        /// <summary>
        /// Returns the result array for AssignmentID from the Subject service. The result is null
        /// when the ticket fails or the call throws.
        /// </summary>
        public TELLERA.SubjectWR.Result[] GetResultListByAssignment(int AssignmentID)
        {
            TELLERA.SubjectWR.Result[] dsResult = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsResult = this.m_WsSubjectData.GetResultListByAssignment(this.m_Ticket, AssignmentID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsResult = null;
                }
            }
            return dsResult;
        }

        /// <summary>
        /// Fetches one result by RID after rebuilding the subject URL.
        /// </summary>
        public TELLERA.SubjectWR.Result GetResultDetails(int RID)
        {
            TELLERA.SubjectWR.Result dsResult = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    dsResult = this.m_WsSubjectData.GetResultDetails(this.m_Ticket, RID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsResult = null;
                }
            }
            return dsResult;
        }

        /// <summary>
        /// Looks up one result by SID and AID. Both values are passed in that order without checks,
        /// and the result is null on a local failure.
        /// </summary>
        public TELLERA.SubjectWR.Result GetResultDetailsByStudentAndAssignment(int SID, int AID)
        {
            TELLERA.SubjectWR.Result dsResult = null;
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult dlResult = GetAuthorizationTicket();
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                        this.m_WsSubjectData.Proxy = this.proxy;
                    // Argument order matches the parameter order of this method, ticket first.
                    dsResult = this.m_WsSubjectData.GetResultDetailsByStudentAndAssignment(this.m_Ticket, SID, AID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dsResult = null;
                }
            }
            return dsResult;
        }
        #endregion
    }
}
