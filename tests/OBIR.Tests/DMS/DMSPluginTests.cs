/*
 * Tests the DMS document provider, client list provider and document receiver plug-ins against a
 * small on-disk database built for each test. The database has three client folders, each with a
 * FOLDER.DMS of key=value lines; one client has a password, and two share a tax ID. The
 * constructor finds out/ by walking up from the base directory, discovers the plug-ins there and
 * points the registry's LastDataLocation at the database. Dispose restores or removes that value
 * and deletes the database. Plugin collects each plug-in's PluginException events into _errors,
 * which lets tests tell reported failures from thrown or silent ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.DMS.Shared;
using Intuit.Applications.OBIR.PluginManager;
using Microsoft.Win32;
using Xunit;

namespace OBIR.Tests.DMS
{
    // The DMS plug-ins 002 and 005 as the program uses them: discovered in out/, created by the
    // names OBIRController and OBIRCommands give, on a database of the DMS stand-in (stubs/DMSAPI)
    // that the test makes and records as the DMS's LastDataLocation.
    public class DMSPluginTests : IDisposable
    {
        const string OptionsKey = @"Software\Lacerte\DMS\ProgramOptions";
        /// <summary>
        /// A fresh folder for each instance; xUnit builds one instance per test, so tests don't
        /// share a database.
        /// </summary>
        readonly string _db = Path.Combine(Path.GetTempPath(), "obir-dms-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The value found before the test, or null when there was none.
        /// </summary>
        readonly object _lastDataLocation;
        readonly OBIRPluginManager _manager = new OBIRPluginManager();
        readonly List<PluginExceptionEventArgs> _errors = new List<PluginExceptionEventArgs>();

        public DMSPluginTests()
        {
            // Creating this file also creates _db itself.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(_db).FullName, "DATA01A.DAT"), "");
            // Only this client has a password and an Import_ID; the resolution tests expect the
            // Import_ID value as written here.
            Client("Doe", "Client_ID=1001", "Tax_ID=111-11-1111", "Import_ID={1001-UID", "DisplayName=Doe, Jane", "Password=secret");
            File.WriteAllText(Path.Combine(_db, "Doe", "a.pdf"), "A");
            // A document in a subfolder, which the listing is expected to include.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(_db, "Doe", "Tax")).FullName, "b.pdf"), "BB");
            Client("Roe", "Client_ID=1002", "Tax_ID=333-33-3333", "DisplayName=Roe, Sam");
            // Roe and Poe share tax ID 333-33-3333, for the duplicate case in resolution.
            Client("Poe", "Client_ID=1003", "Tax_ID=333-33-3333", "DisplayName=Poe, Al");

            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Stops at the first ancestor whose out folder holds the DMS receiver dll.
            while (!File.Exists(Path.Combine(root, "out", "Intuit.Applications.OBIR.DocumentReceivers.DMS.dll")))
                root = Path.GetDirectoryName(root);
            _manager.DiscoverPlugins(Path.Combine(root, "out"), null, true);

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(OptionsKey))
            {
                _lastDataLocation = key.GetValue("LastDataLocation");
                key.SetValue("LastDataLocation", _db);
            }
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(OptionsKey))
            {
                // DeleteValue with false does not throw when the value is already gone.
                if (_lastDataLocation == null)
                    key.DeleteValue("LastDataLocation", false);
                else
                    key.SetValue("LastDataLocation", _lastDataLocation);
            }
            // Recursive, because client folders and saved documents sit under _db.
            Directory.Delete(_db, true);
        }

        void Client(string folder, params string[] fields)
        {
            File.WriteAllLines(Path.Combine(Directory.CreateDirectory(Path.Combine(_db, folder)).FullName, "FOLDER.DMS"), fields);
        }

        T Plugin<T>(string name) where T : class
        {
            // The handler is attached before the plug-in is returned, so every exception it
            // reports during the test lands in _errors. The cast throws if the named plug-in does
            // not implement T.
            IOBIRPlugin plugin = _manager.CreatePlugin(typeof(T), name);
            plugin.PluginException += (s, e) => _errors.Add(e);
            return (T)plugin;
        }

        // As OBIRController.ExecuteGetDocumentsFromDMS does.
        IDocumentCollection GetDocuments(string clientId, string password)
        {
            IDocumentCollection documents = new OBIRDocumentCollection();
            IPropertyBag args = new OBIRPropertyBag();
            // Selects the client folder whose FOLDER.DMS has Client_ID equal to clientId.
            args.Add("DMSRootFolderKeyName", "Client_ID");
            args.Add("DMSRootFolderValueName", clientId);
            args.Add("DMSClientPassword", password);
            Plugin<IDocumentProviderPlugin>("DMSDocumentProvider").GetDocuments(documents, args);
            return documents;
        }

        static string Read(Stream stream)
        {
            return new StreamReader(stream).ReadToEnd();
        }

        [Fact]
        public void DocumentsOfAClientAreListedByClientIdAndReadBackAsAJobSubmitsThem()
        {
            IDocumentCollection documents = GetDocuments("1001", "secret");
            Assert.Empty(_errors);
            // Both the root-level file and the one in Tax are listed, in that order.
            Assert.Equal(new[] { "a.pdf", "b.pdf" }, documents.Select(d => d.FileName));

            // SubmitJobCommand: a "DMS:\" location becomes a DMSDocument, given the job's password.
            foreach (IDocument listed in documents)
            {
                Assert.StartsWith(@"DMS:\", listed.FolderAndFileName);
                // The location carries the data path after "?", so a DMSDocument built from the
                // location alone can reach the database.
                Assert.EndsWith("?" + _db, listed.FolderAndFileName);
                IDocument doc = new DMSDocument(listed.FolderAndFileName, 0);
                Assert.Equal(DocumentProviderType.DMS, doc.DocumentProviderType);
                doc.PropertyBag.Add("DMSClientPassword", "secret");
                // The contents are the ones the constructor wrote: A for a.pdf and BB for b.pdf.
                Assert.Equal(listed.FileName == "a.pdf" ? "A" : "BB", Read(doc.Document));
            }
            IDocument locked = new DMSDocument(documents[0].FolderAndFileName, 0);
            locked.PropertyBag.Add("DMSClientPassword", "wrong");
            // With a wrong password, Document is null rather than an exception.
            Assert.Null(locked.Document);
        }

        [Fact]
        public void AWrongPasswordOrAnUnknownClientListsNothingAndIsReported()
        {
            Assert.Empty(GetDocuments("1001", "wrong"));
            // A wrong password is reported through the event, not thrown, and the list stays
            // empty.
            Assert.Equal(OBIRExceptionType.GeneralExceptionError, ((OBIRException)_errors.Single().Exception).ExceptionType);

            _errors.Clear();
            Assert.Empty(GetDocuments("9999", ""));
            OBIRException missing = (OBIRException)_errors.Single().Exception;
            Assert.Equal(OBIRExceptionType.ClientDoesNotExist, missing.ExceptionType);
            // The client ID that was not found travels in the exception's Data under the key it
            // was looked up by.
            Assert.Equal("9999", missing.Data["DMSRootFolderValueName"]);
        }

        [Fact]
        public void ClientIsResolvedByImportIdThenByTaxIdAndClientId()
        {
            IClientProviderPlugin provider = Plugin<IClientProviderPlugin>("DMSClientListProvider");

            // Resolved by Import_ID with the right password, which also fills in the tax ID and
            // display name.
            IClient doe = provider.ResolveClient(new OBIRClient("1001") { UniqueClientId = "1001-UID", DMSClientPassword = "secret" });
            Assert.Equal(new[] { "{1001-UID", "111-11-1111", "Doe, Jane" }, new[] { doe.UniqueClientId, doe.TPSSN, doe.DisplayName });
            Assert.Equal(_db, provider.DataID);
            // The first location segment of Doe's documents equals the resolved ClientId.
            Assert.Equal(doe.ClientId, GetRecordIdOfClient("1001"));

            // "other" matches no Import_ID, so the tax ID finds Poe, whose missing Import_ID gives
            // an empty UniqueClientId.
            IClient poe = provider.ResolveClient(new OBIRClient("1003") { UniqueClientId = "other", TPSSN = "333-33-3333" });
            Assert.Equal("Poe, Al", poe.DisplayName);
            Assert.Equal("", poe.UniqueClientId);
            // The tax ID finds Poe first, the client ID Roe: an odd duplicate, not resolved.
            Assert.Null(provider.ResolveClient(new OBIRClient("1002") { UniqueClientId = "other", TPSSN = "333-33-3333" }));

            // A wrong password is thrown here, not reported; an empty password gets its own
            // exception type.
            var wrong = Assert.Throws<OBIRClientListProviderException>(() => provider.ResolveClient(new OBIRClient("1001") { UniqueClientId = "1001-UID", DMSClientPassword = "wrong" }));
            Assert.Equal(OBIRExceptionType.DMSInvalidClientPassword, wrong.ExceptionType);
            var none = Assert.Throws<OBIRClientListProviderException>(() => provider.ResolveClient(new OBIRClient("1001") { UniqueClientId = "1001-UID", DMSClientPassword = "" }));
            Assert.Equal(OBIRExceptionType.DMSClientIsProtectedByPassword, none.ExceptionType);
            // Throwing does not also raise PluginException.
            Assert.Empty(_errors);
        }

        string GetRecordIdOfClient(string clientId)
        {
            // DMSDocument's location: DMS:\root\folder\record\name?data path
            return GetDocuments(clientId, "secret")[0].FolderAndFileName.Substring(5).Split('\\')[0];
        }

        // As OBIRCommands.ExecuteSaveDocumentsToDMS does, for a job resolved to the client.
        IDocumentCollection Save(string rootFolderId, string dataPath, string errorFolder, params IDocument[] docs)
        {
            IDocumentCollection documents = new OBIRDocumentCollection();
            foreach (IDocument doc in docs)
                documents.Add(doc);
            IPropertyBag properties = new OBIRPropertyBag();
            properties.Add("DMSRootFolderValueName", rootFolderId);
            properties.Add("DMSDataPath", dataPath);
            // The receiver reads the client's password from the job XML.
            properties.Add("JobXML", "<Job><DMSClientPassword>secret</DMSClientPassword></Job>");
            // The folder documents go to when there is no data path.
            properties.Add("ForceErrorDownload", errorFolder);
            // With this target path, files land in the client's Document eSort folder, as the
            // tests assert.
            return Plugin<IDocumentReceiverPlugin>("DMSDocumentReceiver").SaveDocuments(@"Client Name\Document eSort", documents, properties);
        }

        static IDocument Doc(string name, string text)
        {
            // ASCII bytes, so the file on disk reads back as the same text.
            return new OBIRDocument(name, new MemoryStream(Encoding.ASCII.GetBytes(text)));
        }

        [Fact]
        public void DocumentsAreSavedIntoTheClientsFolderWithAZipUnpackedAndASameNamedDocumentReplaced()
        {
            string doe = GetRecordIdOfClient("1001");
            // The first save creates Document eSort\a.pdf containing "old".
            IDocumentCollection first = Save(doe, _db, "", Doc("a.pdf", "old"));
            Assert.Empty(_errors);

            IDocumentCollection zipped = new OBIRDocumentCollection();
            zipped.Add(Doc("x.pdf", "X"));
            zipped.Add(Doc("y.pdf", "Y"));
            // A zip of x and y followed by a new a.pdf.
            IDocumentCollection saved = Save(doe, _db, "", OBIRZip.Instance.ZipCollection("job.zip", zipped), Doc("a.pdf", "new"));
            Assert.Empty(_errors);

            string folder = Path.Combine(_db, "Doe", "Document eSort");
            // The zip is unpacked into its entries and is not stored itself.
            Assert.Equal(new[] { "a.pdf", "x.pdf", "y.pdf" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("new", File.ReadAllText(Path.Combine(folder, "a.pdf")));
            // The a.pdf in the client's root folder, written by the constructor, is untouched.
            Assert.Equal("A", File.ReadAllText(Path.Combine(_db, "Doe", "a.pdf")));
            // The returned order lists the zip's entries first, then a.pdf.
            Assert.Equal(new[] { "x.pdf", "y.pdf", "a.pdf" }, saved.Select(d => d.FileName));
            Assert.All(saved, d => Assert.Equal(DocumentProviderType.DMS, d.DocumentProviderType));
            // The replaced document keeps its record: same DMS location as before.
            Assert.Equal(first[0].FolderAndFileName, saved[2].FolderAndFileName);
            // 5 is a.pdf and b.pdf plus x, y and the replaced a.pdf, which is counted once.
            Assert.Equal(5, GetDocuments("1001", "secret").Count);
        }

        [Fact]
        public void WithoutADataPathDocumentsGoToTheErrorFolder()
        {
            string errors = Directory.CreateDirectory(Path.Combine(_db, "errors")).FullName;
            // With an empty data path, the root folder value "1" plays no part, and the document
            // goes to the error folder.
            IDocumentCollection saved = Save("1", "", errors, Doc("a.pdf", "A"));
            Assert.Equal(Path.Combine(errors, "a.pdf"), saved[0].FolderAndFileName);
            Assert.Equal("A", File.ReadAllText(Path.Combine(errors, "a.pdf")));
            // This path is reported as a trace message, not as an error.
            Assert.Equal(OBIRExceptionType.TraceMessage, ((OBIRException)_errors.Single().Exception).ExceptionType);
        }
    }
}
