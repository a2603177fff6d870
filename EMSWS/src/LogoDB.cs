using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// The school logo and signature images (single eLogo row). type "signature" selects
    /// lg_signature, any other type lg_logo.
    /// </summary>
    public class LogoDB : DBClass
    {
        static string Column(string type)
        {
            return type == "signature" ? "lg_signature" : "lg_logo";
        }

        public int StoreBlob2DataBase(byte[] content, string type)
        {
            return Run("INSERT INTO eLogo (" + Column(type) + ") VALUES (@p0)", content);
        }

        public int UpdateBlob2DataBase(byte[] content, string type)
        {
            return Run("UPDATE eLogo SET " + Column(type) + " = @p0", content);
        }

        public DataSet GetLogo()
        {
            return Select("select * from eLogo");
        }
    }
}
