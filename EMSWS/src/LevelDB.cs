/*
 * Keeps the eLevel list: reads all levels or one, adds, renames and deletes them through the
 * inherited DBClass helpers. Values go in as positional @pN parameters. DeleteLevel removes the
 * row outright; it does not mark it with status 666.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// Safety levels (eLevel) used by the behaviour records.
    /// </summary>
    public class LevelDB : DBClass
    {
        public DataTable GetLevelList()
        {
            return Table("select * from eLevel ORDER BY lv_id");
        }

        public DataRow GetLevelDetails(int LevelID)
        {
            return Row("select * from eLevel WHERE lv_id = @p0", LevelID);
        }

        public int AddLevel(Level aLevel)
        {
            return Run("INSERT INTO eLevel (lv_level) VALUES (@p0)", aLevel.LevelName);
        }

        public int UpdateLevel(Level theLevel)
        {
            // @p0 is the first argument, the id, even though @p1 appears first in the SQL.
            return Run("UPDATE eLevel SET lv_level = @p1 WHERE lv_id = @p0", theLevel.LevelID, theLevel.LevelName);
        }

        public int DeleteLevel(int LevelID)
        {
            return Run("DELETE FROM eLevel WHERE lv_id = @p0", LevelID);
        }
    }
}
