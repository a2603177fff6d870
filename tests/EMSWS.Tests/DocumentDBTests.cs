/*
 * Round-trips binary bodies through DocumentDB and StudentPhotoDB. Each test writes bytes,
 * replaces them, and reads them back through the row-based constructors.
 */
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    public class DocumentDBTests
    {
        [Fact]
        public void DocumentIsUploadedReplacedAndDownloaded()
        {
            int cl = TestRows.Insert("INSERT INTO eClass (cl_name, cl_status) VALUES ('3C', 1)");
            DocumentDB db = new DocumentDB();
            // The body includes 0 and 255, the two ends of the byte range, which must survive
            // storage unchanged.
            Assert.Equal(1, db.UploadDocument(new Document { DocumentTitle = "Plan", DocumentBody = new byte[] { 1, 0, 255 }, DocumentType = "pdf",
                DocumentClassID = cl, DocumentCreatedBy = 5, DocumentModifiedBy = 5 }));

            int id = (int)db.GetDocListByClass(cl, 5).Tables[0].Rows[0]["do_id"];
            Document doc = new Document(db.GetDocumentDetails(id).Tables[0].Rows[0]);
            Assert.Equal(new byte[] { 1, 0, 255 }, doc.DocumentBody);
            doc.DocumentBody = new byte[] { 9, 8 };
            Assert.Equal(1, db.UpdateDocument(doc, 1));
            // The replaced body must come back with the new bytes and length.
            Assert.Equal(new byte[] { 9, 8 }, new Document(db.GetDocumentDetails(id).Tables[0].Rows[0]).DocumentBody);
        }

        [Fact]
        public void StudentPhotoIsStoredAndReadBack()
        {
            int st = TestRows.Insert("INSERT INTO eStudent (st_name, st_status) VALUES ('Photo', 1)");
            StudentPhotoDB db = new StudentPhotoDB();
            // The bytes 0, 92 and 39 are NUL, backslash and single quote in ASCII, which MySQL
            // string literals treat specially.
            Assert.Equal(1, db.AddStudentPhoto(st, new byte[] { 0, 92, 39, 255 }));
            Assert.Equal(1, db.UpdateStudentPhoto(st, new byte[] { 7, 0 }));
            Assert.Equal(new byte[] { 7, 0 }, new StudentPhoto(db.GetStudentPhoto(st).Tables[0].Rows[0]).SPPhoto);
        }
    }
}
