/*
 * Holds a unit key and a date as public fields, filled from a DataRow.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using ALDA_Lib;

namespace EMSWS {
    public class xUnit {
        public String UnitKey;
        public DateTime UnitDate;

        public xUnit() {

        }

        /// <summary>
        /// Unlike the other row constructors, this one has no try/catch, so a missing column or a
        /// failed date conversion reaches the caller.
        /// </summary>
        public xUnit(DataRow dr) {
            UnitKey = dr["unit_key"].ToString();
            UnitDate = Convert.ToDateTime(dr["unit_date"]);
        }

    }

}
