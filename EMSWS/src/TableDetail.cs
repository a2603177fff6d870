/*
 * Holds one td_ row in public fields: a timetable ID, a sequence, a day, text start and end times,
 * and an offer ID. Unlike the other row types, its DataRow constructor has no try/catch, so a
 * missing column or a DBNull integer reaches the caller instead of being logged.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EMSWS
{
    public class TableDetail
    {
        public int TableDetailID;
        public int TableDetailTimetableID;
        public int TableDetailSequnce;
        public int TableDetailDay;
        public string TableDetailStartTime;
        public string TableDetailEndTime;
        public int TableDetailOfferID;
        public TableDetail()
        {
        }

        public TableDetail(DataRow dr)
        {
            this.TableDetailID = int.Parse(dr["td_id"].ToString());
            this.TableDetailTimetableID = int.Parse(dr["td_ti_id"].ToString());
            // TableDetailSequnce comes from td_ts_id. All integers are parsed from text, so the ""
            // from a DBNull throws FormatException.
            this.TableDetailSequnce = int.Parse(dr["td_ts_id"].ToString());
            this.TableDetailDay = int.Parse(dr["td_day"].ToString());
            this.TableDetailStartTime = dr["td_staTime"].ToString();
            this.TableDetailEndTime = dr["td_endTime"].ToString();
            this.TableDetailOfferID = int.Parse(dr["td_of_id"].ToString());
        }
    }

}
