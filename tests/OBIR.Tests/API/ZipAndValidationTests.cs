using System.IO;
using System.Text;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace OBIR.Tests.API
{
    public class ZipAndValidationTests
    {
        static IDocument Doc(string name, string text)
        {
            return new OBIRDocument(name, new MemoryStream(Encoding.UTF8.GetBytes(text)));
        }

        [Fact]
        public void ZipAndExtractRoundTrip()
        {
            // Three documents go in, one of them zero bytes long.
            IDocumentCollection docs = new OBIRDocumentCollection { Doc("a.pdf", "first"), Doc("b.tif", "second"), Doc("empty.pdf", "") };
            IDocument zip = OBIRZip.Instance.ZipCollection("job.zip", docs);
            Assert.Equal(OBIRDocumentType.Zip, zip.DocumentType);

            IDocumentCollection back = OBIRZip.Instance.ExtractDocuments(zip);
            // The empty document is skipped.
            Assert.Equal(2, back.Count);
            // Extraction keeps the order of the zipped documents.
            Assert.Equal("a.pdf", back[0].FileName);
            Assert.Equal("second", new StreamReader(back[1].Document).ReadToEnd());
        }

        [Fact]
        public void ExtractSkipsFolderEntries()
        {
            var zipped = new MemoryStream();
            // IsStreamOwner = false lets disposing finish the archive without closing zipped,
            // which is read below.
            using (var zip = new ZipOutputStream(zipped) { IsStreamOwner = false })
            {
                // The trailing slash makes this a folder entry, which extraction must not return
                // as a document.
                zip.PutNextEntry(new ZipEntry("scans/"));
                zip.PutNextEntry(new ZipEntry("scans/w2.pdf"));
                zip.Write(Encoding.UTF8.GetBytes("wages"), 0, 5);
            }
            // Rewind so extraction reads the archive from its start.
            zipped.Seek(0, SeekOrigin.Begin);

            IDocument doc = Assert.Single(OBIRZip.Instance.ExtractDocuments(new OBIRDocument("job.zip", zipped)));
            Assert.Equal("wages", new StreamReader(doc.Document).ReadToEnd());
        }

        [Fact]
        public void ValidationUsesJobConstraints()
        {
            string msg = null;
            OBIRDocumentListValidations reason = OBIRDocumentListValidations.None;
            // The third argument is the size: one byte over the single-file limit, reported as
            // TooManyTotalMegs.
            var big = new OBIRDocument("big.pdf", "big.pdf", JobValidationConstraints.MaxFileSize + 1);
            Assert.False(DocumentListValidation.ValidateDocument(big, ref msg, ref reason));
            Assert.Equal(OBIRDocumentListValidations.TooManyTotalMegs, reason);
            Assert.Contains(JobValidationConstraints.MaxFileSize_MB.ToString(), msg);

            var docs = new OBIRDocumentCollection();
            for (int i = 0; i < JobValidationConstraints.MaxFiles; i++)
                docs.Add(new OBIRDocument("f" + i, "f" + i, JobValidationConstraints.MaxJobSize / JobValidationConstraints.MaxFiles));
            Assert.True(DocumentListValidation.ValidateCollection(docs, ref msg, ref reason));
            docs.Add(new OBIRDocument("one-too-many", "x", 1));
            // One file past MaxFiles fails on count even at one byte.
            Assert.False(DocumentListValidation.ValidateCollection(docs, ref msg, ref reason));
            Assert.Equal(OBIRDocumentListValidations.TooManyFiles, reason);
            // Back to MaxFiles files, so the next failure can only come from size.
            docs.RemoveAt(JobValidationConstraints.MaxFiles);
            docs[0] = new OBIRDocument("one-byte-too-large", "x", JobValidationConstraints.MaxJobSize / JobValidationConstraints.MaxFiles + 1);
            Assert.False(DocumentListValidation.ValidateCollection(docs, ref msg, ref reason));
            Assert.Equal(OBIRDocumentListValidations.TooManyTotalMegs, reason);
        }
    }
}
