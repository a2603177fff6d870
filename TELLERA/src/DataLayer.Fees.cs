/*
 * Wraps three SOAP-style web service clients (NoticeWS, FeeWS and ReportWS) behind one calling
 * pattern on the shared DataLayer partial class. Each public method presets a failure value, calls
 * GetAuthorizationTicket, and only on Success builds a fresh client, applies the shared proxy if
 * one is set, and forwards its arguments together with m_Ticket. Any exception from the client is
 * caught, written to LogError as message plus stack trace, and turned into the failure value, so
 * callers see -1, 0 or null rather than an exception. Read methods rebuild the service URL field
 * first, while most Notice and Fee write methods reuse whatever URL an earlier call left in that
 * field.
 */
namespace TELLERA
{
    using System;
    using ALDA_Lib;
    using System.Data;

    public partial class DataLayer
    {

        #region Notice Functions

        /// <summary>
        /// Forwards the item and the GenerateBarcode argument unchanged to NoticeWS.InsertItem and
        /// returns the service's integer; -1 comes back both when no ticket is obtained and when
        /// the call throws, so a caller cannot tell those cases apart by the value alone.
        /// </summary>
        public int InsertItem(TELLERA.NoticeWR.Item aItem, int GenerateBarcode)
        {
            // Preset to -1 so that a non-Success ticket result falls straight through to the
            // return without touching the service.
            int rtn = -1;
            // The ticket step must come before the client call because m_Ticket is passed as the
            // first argument; any result other than DataLayerResult.Success skips the try block
            // entirely.
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // Uses theNoticeWSUrl as it currently stands; this method never assigns that
                    // field, so it depends on an earlier call such as GetItemListByRoom or
                    // GetItemStatusList having set it on this instance.
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    // The shared proxy is copied only when non-null, otherwise the client keeps
                    // its own default proxy setting.
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.InsertItem(m_Ticket, aItem, GenerateBarcode);
                }
                catch (Exception e)
                {
                    // Message and stack trace are joined with a CRLF so both land in one log
                    // entry.
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    // If the service call threw, the assignment above never completed, so this
                    // reset only restates the -1 failure value explicitly.
                    rtn = -1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Sends the whole item to NoticeWS.UpdateItem and returns its integer, or -1 on ticket
        /// failure or exception.
        /// </summary>
        public int UpdateItem(TELLERA.NoticeWR.Item aItem)
        {
            int rtn = -1;
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // Like InsertItem, relies on theNoticeWSUrl having been set by a previous
                    // Notice read method; the field is not rebuilt here.
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.UpdateItem(m_Ticket, aItem);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = -1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the service's item array for the room, or null when no ticket is obtained or the
        /// call throws; an empty array from the service is passed through as is and stays distinct
        /// from null.
        /// </summary>
        public TELLERA.NoticeWR.Item[] GetItemListByRoom(int RoomID)
        {
            TELLERA.NoticeWR.Item[] rtn = null;
            // Rebuilds theNoticeWSUrl from appInfo.Server, path and the service name before the
            // call; because the field is shared, the Notice methods that do not rebuild it later
            // reuse this value.
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // m_WsNoticeData is replaced on every call, so the field only ever holds the
                    // client from the most recent Notice request.
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.GetItemListByRoom(m_Ticket, RoomID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    // Null is the failure value for array results, matching the preset above.
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Passes the barcode string unchanged to NoticeWS.CheckItem; no trimming or empty check is
        /// done here, and the result is -1 on ticket failure or exception.
        /// </summary>
        public int CheckItem(string ItemBarcode)
        {
            int rtn = -1;
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // Does not rebuild the URL, so it reuses the theNoticeWSUrl value last written
                    // by another Notice method on this instance.
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.CheckItem(m_Ticket, ItemBarcode);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = -1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// The DateTime is handed over as given, including any time-of-day part; any matching by
        /// date is left to the service.
        /// </summary>
        public TELLERA.NoticeWR.Item[] GetItemListByCheckDate(System.DateTime theDateTime)
        {
            TELLERA.NoticeWR.Item[] rtn = null;
            // Refreshes the shared Notice URL, like the other Notice list readers.
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.GetItemListByCheckDate(m_Ticket, theDateTime);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Fetches the full status list with only the ticket as argument; null signals failure.
        /// </summary>
        public TELLERA.NoticeWR.ItemStatus[] GetItemStatusList()
        {
            TELLERA.NoticeWR.ItemStatus[] rtn = null;
            // Sets the Notice URL, so calling this first also prepares the field for
            // InsertItemStatus and UpdateItemStatus.
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.GetItemStatusList(m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Sends a bare status string to NoticeWS.InsertItemStatus and returns its integer, or -1
        /// on failure.
        /// </summary>
        public int InsertItemStatus(string Status)
        {
            int rtn = -1;
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // Uses the stored theNoticeWSUrl without recomputing it.
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.InsertItemStatus(m_Ticket, Status);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = -1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Sends the whole ItemStatus object to NoticeWS.UpdateItemStatus; -1 on ticket failure or
        /// exception.
        /// </summary>
        public int UpdateItemStatus(TELLERA.NoticeWR.ItemStatus aItemStatus)
        {
            int rtn = -1;
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.UpdateItemStatus(m_Ticket, aItemStatus);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = -1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// The integer status filter is passed straight through; its meaning is defined by the
        /// service, not here.
        /// </summary>
        public TELLERA.NoticeWR.Accident[] GetAccidentList(int status)
        {
            TELLERA.NoticeWR.Accident[] rtn = null;
            // Rebuilds the Notice URL before requesting the list.
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.GetAccidentList(m_Ticket, status);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Forwards PersonID and the type string unchanged; null is returned on ticket failure or
        /// exception.
        /// </summary>
        public TELLERA.NoticeWR.Accident[] GetAccidentListByPerson(int PersonID, string type)
        {
            TELLERA.NoticeWR.Accident[] rtn = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.GetAccidentListByPerson(m_Ticket, PersonID, type);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns one Accident object for the id, or null on failure; a null from the service
        /// itself looks the same to the caller.
        /// </summary>
        public TELLERA.NoticeWR.Accident GetAccidentDetails(int AccidentID)
        {
            TELLERA.NoticeWR.Accident rtn = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.GetAccidentDetails(m_Ticket, AccidentID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Forwards a new accident to NoticeWS.InsertAccident; -1 means no ticket, an exception, or
        /// a -1 returned by the service.
        /// </summary>
        public int InsertAccident(TELLERA.NoticeWR.Accident aAccident)
        {
            int rtn = -1;
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // Relies on theNoticeWSUrl set by an earlier Notice read such as
                    // GetAccidentList; it is not set here.
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.InsertAccident(m_Ticket, aAccident);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = -1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Same shape as InsertAccident but calls NoticeWS.UpdateAccident with the full object.
        /// </summary>
        public int UpdateAccident(TELLERA.NoticeWR.Accident aAccident)
        {
            int rtn = -1;
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.UpdateAccident(m_Ticket, aAccident);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = -1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Forwards the accident id to the service method spelled ReEMailAndSMSAccident; the
        /// wrapper's name differs only in letter case.
        /// </summary>
        public int ReEmailAndSMSAccident(int AccidentID)
        {
            int rtn = -1;
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // Uses the existing theNoticeWSUrl value, so a Notice read should have run
                    // before this on the same instance.
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.ReEMailAndSMSAccident(m_Ticket, AccidentID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = -1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Ticket-only request for the level list; null on failure.
        /// </summary>
        public TELLERA.NoticeWR.Level[] GetLevelList()
        {
            TELLERA.NoticeWR.Level[] rtn = null;
            // Rebuilds the Notice URL like the other read methods.
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null) { m_WsNoticeData.Proxy = proxy; }
                    rtn = m_WsNoticeData.GetLevelList(m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        #endregion

        #region Fee Functions

        /// <summary>
        /// Returns the Fee for a grade from FeeWS, or null when no ticket is obtained or the call
        /// throws.
        /// </summary>
        public TELLERA.FeeWR.Fee GetFeeByGrade(int GradeID)
        {
            TELLERA.FeeWR.Fee rtn = null;
            // Fee methods use their own field, theFeeWSUrl, rebuilt here from the same server and
            // path with the FeeWS service name.
            theFeeWSUrl = Com.GetURL(appInfo.Server, path, "FeeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // m_WsFeeData is replaced on each call just as m_WsNoticeData is for notices.
                    m_WsFeeData = new TELLERA.FeeWR.FeeWS(theFeeWSUrl);
                    if (proxy != null) { m_WsFeeData.Proxy = proxy; }
                    rtn = m_WsFeeData.GetFeeByGrade(m_Ticket, GradeID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Looks up a Fee by both semester and grade, passing them in that order; null on failure.
        /// </summary>
        public TELLERA.FeeWR.Fee GetFeeBySemesterGrade(int SemesterID, int GradeID)
        {
            TELLERA.FeeWR.Fee rtn = null;
            theFeeWSUrl = Com.GetURL(appInfo.Server, path, "FeeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsFeeData = new TELLERA.FeeWR.FeeWS(theFeeWSUrl);
                    if (proxy != null) { m_WsFeeData.Proxy = proxy; }
                    rtn = m_WsFeeData.GetFeeBySemesterGrade(m_Ticket, SemesterID, GradeID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the service's Double total; 0 is both the preset and the failure value, so a
        /// failed call and a class whose total is genuinely 0 return the same number.
        /// </summary>
        public Double GetTotalFeeSemesterClass(int SemesterID, int ClassID)
        {
            // Preset to 0 so a non-Success ticket result returns 0 without calling the service.
            Double rtn = 0;
            theFeeWSUrl = Com.GetURL(appInfo.Server, path, "FeeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsFeeData = new TELLERA.FeeWR.FeeWS(theFeeWSUrl);
                    if (proxy != null) { m_WsFeeData.Proxy = proxy; }
                    // Calls the service method GetTotalFeeBySemesterClass, whose name differs from
                    // this wrapper's, with SemesterID then ClassID.
                    rtn = m_WsFeeData.GetTotalFeeBySemesterClass(m_Ticket, SemesterID, ClassID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    // Failure maps to 0, not -1, unlike the integer-returning methods in this
                    // file.
                    rtn = 0;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the detail lines for one fee, or null on failure.
        /// </summary>
        public TELLERA.FeeWR.FeeDetail[] GetFeeDetailListByFee(int FeeID)
        {
            TELLERA.FeeWR.FeeDetail[] rtn = null;
            // Rebuilds theFeeWSUrl, which InsertFeeDetail, UpdateFeeDetail and DeleteFeeDetail
            // then reuse.
            theFeeWSUrl = Com.GetURL(appInfo.Server, path, "FeeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsFeeData = new TELLERA.FeeWR.FeeWS(theFeeWSUrl);
                    if (proxy != null) { m_WsFeeData.Proxy = proxy; }
                    rtn = m_WsFeeData.GetFeeDetailListByFee(m_Ticket, FeeID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Forwards a new FeeDetail to FeeWS.InsertFeeDetail; -1 on ticket failure or exception.
        /// </summary>
        public int InsertFeeDetail(TELLERA.FeeWR.FeeDetail aFeeDetail)
        {
            int rtn = -1;
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // Does not rebuild theFeeWSUrl, so it reuses whatever value an earlier Fee
                    // method wrote to the field on this instance.
                    m_WsFeeData = new TELLERA.FeeWR.FeeWS(theFeeWSUrl);
                    if (proxy != null) { m_WsFeeData.Proxy = proxy; }
                    rtn = m_WsFeeData.InsertFeeDetail(m_Ticket, aFeeDetail);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = -1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Sends the whole FeeDetail to FeeWS.UpdateFeeDetail; -1 on failure.
        /// </summary>
        public int UpdateFeeDetail(TELLERA.FeeWR.FeeDetail aFeeDetail)
        {
            int rtn = -1;
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // Relies on the stored theFeeWSUrl, like InsertFeeDetail.
                    m_WsFeeData = new TELLERA.FeeWR.FeeWS(theFeeWSUrl);
                    if (proxy != null) { m_WsFeeData.Proxy = proxy; }
                    rtn = m_WsFeeData.UpdateFeeDetail(m_Ticket, aFeeDetail);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = -1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Passes the full FeeDetail object, not just an id, to FeeWS.DeleteFeeDetail; -1 on
        /// failure.
        /// </summary>
        public int DeleteFeeDetail(TELLERA.FeeWR.FeeDetail aFeeDetail)
        {
            int rtn = -1;
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // Uses the Fee URL left by a previous Fee call.
                    m_WsFeeData = new TELLERA.FeeWR.FeeWS(theFeeWSUrl);
                    if (proxy != null) { m_WsFeeData.Proxy = proxy; }
                    rtn = m_WsFeeData.DeleteFeeDetail(m_Ticket, aFeeDetail);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = -1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the cashier list for the semester from FeeWS, or null on failure.
        /// </summary>
        public TELLERA.FeeWR.Cashier[] GetUncollectedCashierList(int SemesterID)
        {
            TELLERA.FeeWR.Cashier[] rtn = null;
            theFeeWSUrl = Com.GetURL(appInfo.Server, path, "FeeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsFeeData = new TELLERA.FeeWR.FeeWS(theFeeWSUrl);
                    if (proxy != null) { m_WsFeeData.Proxy = proxy; }
                    rtn = m_WsFeeData.GetUncollectedCashierList(m_Ticket, SemesterID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the collection records for a semester, or null on ticket failure or exception.
        /// </summary>
        public TELLERA.FeeWR.Collection[] GetCollectionListBySemester(int SemesterID)
        {
            TELLERA.FeeWR.Collection[] rtn = null;
            theFeeWSUrl = Com.GetURL(appInfo.Server, path, "FeeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsFeeData = new TELLERA.FeeWR.FeeWS(theFeeWSUrl);
                    if (proxy != null) { m_WsFeeData.Proxy = proxy; }
                    rtn = m_WsFeeData.GetCollectionListBySemester(m_Ticket, SemesterID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Unlike the other Fee write methods, this one rebuilds theFeeWSUrl itself, so it works
        /// without a preceding Fee read.
        /// </summary>
        public int ProcessPaymentCollection(int CollectorID, int CasherID, int SemesterID)
        {
            int rtn = -1;
            theFeeWSUrl = Com.GetURL(appInfo.Server, path, "FeeWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsFeeData = new TELLERA.FeeWR.FeeWS(theFeeWSUrl);
                    if (proxy != null) { m_WsFeeData.Proxy = proxy; }
                    // Arguments go to the service in the order CollectorID, CasherID, SemesterID;
                    // swapping the two id arguments would not be caught here because both are int.
                    rtn = m_WsFeeData.ProcessPaymentCollection(m_Ticket, CollectorID, CasherID, SemesterID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    // -1 is the failure value here, so a service result of -1 is indistinguishable
                    // from a local failure.
                    rtn = -1;
                }
            }
            return rtn;
        }

        #endregion

        #region Report Functions

        /// <summary>
        /// Report methods return untyped DataSet objects from ReportWS; null is returned when no
        /// ticket is obtained or the call throws.
        /// </summary>
        public DataSet GetPaymentListByCIDSID(int ClassID, int SemesterID)
        {
            DataSet rtn = null;
            // Every report method rebuilds theReportWSUrl before use, so none depend on call order
            // for the URL.
            theReportWSUrl = Com.GetURL(appInfo.Server, path, "ReportWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    // m_WsReportData is replaced on every report call.
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null) { m_WsReportData.Proxy = proxy; }
                    rtn = m_WsReportData.GetPaymentListByCIDSID(m_Ticket, ClassID, SemesterID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Passes ClassID then StudentID to the report service and returns its DataSet.
        /// </summary>
        public DataSet GetStudentResultsByClass(int ClassID, int StudentID)
        {
            DataSet rtn = null;
            theReportWSUrl = Com.GetURL(appInfo.Server, path, "ReportWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null) { m_WsReportData.Proxy = proxy; }
                    rtn = m_WsReportData.GetStudentResultsByClass(m_Ticket, ClassID, StudentID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// The type integer is forwarded unchanged; what each value selects is decided by the
        /// service.
        /// </summary>
        public DataSet GetTimetableByTID(int TimetableID, int type)
        {
            DataSet rtn = null;
            theReportWSUrl = Com.GetURL(appInfo.Server, path, "ReportWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null) { m_WsReportData.Proxy = proxy; }
                    rtn = m_WsReportData.GetTimetableByTID(m_Ticket, TimetableID, type);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Same pattern as GetTimetableByTID but keyed by class; null on failure.
        /// </summary>
        public DataSet GetCurrentTimetableByClass(int ClassID, int type)
        {
            DataSet rtn = null;
            theReportWSUrl = Com.GetURL(appInfo.Server, path, "ReportWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null) { m_WsReportData.Proxy = proxy; }
                    rtn = m_WsReportData.GetCurrentTimetableByClass(m_Ticket, ClassID, type);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// TransID is a string passed through without checks alongside the two integer ids.
        /// </summary>
        public DataSet GetPaymentDetails(int SemesterID, string TransID, int PaymentID)
        {
            DataSet rtn = null;
            theReportWSUrl = Com.GetURL(appInfo.Server, path, "ReportWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null) { m_WsReportData.Proxy = proxy; }
                    rtn = m_WsReportData.GetPaymentDetails(m_Ticket, SemesterID, TransID, PaymentID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the student list DataSet for one class, or null on failure.
        /// </summary>
        public DataSet GetClassStudentsList(int ClassID)
        {
            DataSet rtn = null;
            theReportWSUrl = Com.GetURL(appInfo.Server, path, "ReportWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null) { m_WsReportData.Proxy = proxy; }
                    rtn = m_WsReportData.GetClassStudentsList(m_Ticket, ClassID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the DataSet for one collection id, or null on failure.
        /// </summary>
        public DataSet GetPaymentCollectionDetails(int CollectionID)
        {
            DataSet rtn = null;
            theReportWSUrl = Com.GetURL(appInfo.Server, path, "ReportWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null) { m_WsReportData.Proxy = proxy; }
                    rtn = m_WsReportData.GetPaymentCollectionDetails(m_Ticket, CollectionID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Fetches assignment results as a DataSet; GetAssignmentResultsChart makes the same kind
        /// of call to a separate service method.
        /// </summary>
        public DataSet GetAssignmentResults(int AssignmentID)
        {
            DataSet rtn = null;
            theReportWSUrl = Com.GetURL(appInfo.Server, path, "ReportWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null) { m_WsReportData.Proxy = proxy; }
                    rtn = m_WsReportData.GetAssignmentResults(m_Ticket, AssignmentID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Separate service method from GetAssignmentResults, with the same single id argument and
        /// null on failure.
        /// </summary>
        public DataSet GetAssignmentResultsChart(int AssignmentID)
        {
            DataSet rtn = null;
            theReportWSUrl = Com.GetURL(appInfo.Server, path, "ReportWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null) { m_WsReportData.Proxy = proxy; }
                    rtn = m_WsReportData.GetAssignmentResultsChart(m_Ticket, AssignmentID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the rooms for a building as a DataSet, or null on failure.
        /// </summary>
        public DataSet GetRoomListByBuilding(int BuildingID)
        {
            DataSet rtn = null;
            theReportWSUrl = Com.GetURL(appInfo.Server, path, "ReportWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null) { m_WsReportData.Proxy = proxy; }
                    rtn = m_WsReportData.GetRoomListByBuilding(m_Ticket, BuildingID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Ticket-only report call forwarding to the service method GetActivteEmployeeList under
        /// the same name; null on failure.
        /// </summary>
        public System.Data.DataSet GetActivteEmployeeList()
        {
            System.Data.DataSet rtn = null;
            theReportWSUrl = Com.GetURL(appInfo.Server, path, "ReportWS");

            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null) { m_WsReportData.Proxy = proxy; }
                    rtn = m_WsReportData.GetActivteEmployeeList(m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    rtn = null;
                }
            }

            // Null here means either no ticket or a logged exception; callers must check for it
            // before reading tables.
            return rtn;
        }

        #endregion
    }
}
