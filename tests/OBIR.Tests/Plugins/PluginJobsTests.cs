/*
 * Each test gets a temp folder holding a key=value client data file, whose path is passed on
 * through the DBACCESS09_DATA variable. It also gets a plug-in manager that has discovered the
 * built plug-ins. Application mirrors the program: it creates the first application plug-in and
 * answers its GetPlugin requests through the manager, which gives the tests the client provider
 * and the location writer. The errors these tests expect surface as PluginException events, which
 * the constructor collects into _errors. The tests then read firm and client data, resolve
 * clients, write document locators with status updates, and receive documents into a folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.PluginManager;
using Xunit;

namespace OBIR.Tests.Plugins
{
    // The plug-ins 004, 006 and 007 as the program uses them: discovered in out/, created by name
    // through OBIRPluginManager. 007 reads a data file through the DBAccess09 stand-in.
    public class PluginJobsTests : IDisposable
    {
        /// <summary>
        /// This is the unique client id of record 1001 in the data file, and locators are named by
        /// it.
        /// </summary>
        const string Guid1 = "{6F9619FF-8B86-D011-B42D-00C04FC964FF}";
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obir-plugins-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Path of the client data file; one test reads it back to see status changes.
        /// </summary>
        readonly string _data;
        readonly OBIRPluginManager _manager = new OBIRPluginManager();
        /// <summary>
        /// Holds every PluginException the manager raises, in order.
        /// </summary>
        readonly List<PluginExceptionEventArgs> _errors = new List<PluginExceptionEventArgs>();

        public PluginJobsTests()
        {
            Directory.CreateDirectory(_dir);
            _data = Path.Combine(_dir, "clients.txt");
            File.WriteAllLines(_data, new[] {
                "PartyID=7654321", "ZipCode=94043", "FirmName=Test Firm",
                "TempFolder=temp", "SaveFolder=" + Path.Combine(_dir, "save"),
                "Client=1001|" + Guid1 + "|Doe, Jane & John|Jane|Q|Doe||111-11-1111|John||Doe|Jr|222-22-2222|0|0",
                "Client=1002|{B2}|Roe, Sam|Sam||Roe||333-33-3333||||||1|0" });
            // The variable is set process-wide. xUnit runs the tests of one class one at a time,
            // and Dispose clears the variable afterwards.
            Environment.SetEnvironmentVariable("DBACCESS09_DATA", _data);

            // Walks up from the test binaries until a folder holds out/ with the built plug-in
            // assembly.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "out", "Intuit.ProSeries.ProSeriesOBIR.dll")))
                root = Path.GetDirectoryName(root);
            // Subscribed before discovery so that errors raised while loading are collected too.
            _manager.PluginException += (s, e) => _errors.Add(e);
            _manager.DiscoverPlugins(Path.Combine(root, "out"), null, true);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DBACCESS09_DATA", null);
            Directory.Delete(_dir, true);
        }

        // As OBIRController does: the first application, its plug-ins created by the names it gives.
        OBIRApplicationInfo Application()
        {
            // Like OBIRController, takes the first known application plug-in.
            string[] apps = _manager.GetKnownPlugins(typeof(IOBIRApplication));
            var info = new OBIRApplicationInfo(_manager.CreatePluginByName(typeof(IOBIRApplication), apps[0]) as IOBIRApplication);
            // Each plug-in the application asks for by type and name is created by the manager.
            info.GetPlugin += (s, e) => e.CreatedPlugin = _manager.CreatePlugin(e.PluginType, e.PluginName);
            return info;
        }

        [Fact]
        public void FirmInformationAndClientListComeFromTheDataFile()
        {
            Assert.NotNull(_manager.CreatePlugin(typeof(IDocumentProviderPlugin), "FileSystemDocumentProvider"));
            OBIRApplicationInfo app = Application();
            Assert.Equal("PSC", app.SourceAppAuth);

            IFirmInformation firm = new FirmInformation();
            app.OBIRApplication.GetFirmInformation(firm);
            // These are the values of the PartyID, ZipCode and FirmName lines, in that order.
            Assert.Equal(new[] { "7654321", "94043", "Test Firm" }, new[] { firm.CustomerID, firm.ZipCode, firm.FirmName });

            IClientCollection clients = new OBIRClientCollection();
            app.ClientProvider.GetClientList(clients);
            // Clients come back in file order.
            Assert.Equal(new[] { "1001", "1002" }, clients.Select(c => c.ClientId));
            IClient jane = clients[0];
            Assert.Equal(new[] { Guid1, "Doe, Jane & John", "Jane", "Q", "Doe", "111-11-1111", "John", "Jr", "222-22-2222" },
                new[] { jane.UniqueClientId, jane.DisplayName, jane.TPFirstName, jane.TPMiddleName, jane.TPLastName, jane.TPSSN, jane.SPFirstName, jane.SPSuffix, jane.SPSSN });
            Assert.False(jane.PasswordProtected);
            // Client 1002's first flag holds 1, which makes it password-protected.
            Assert.True(clients[1].PasswordProtected);
        }

        [Fact]
        public void ClientIsResolvedAndDefaultSaveFolderCreated()
        {
            IClientProviderPlugin provider = Application().ClientProvider;
            // The data file holds {B2}, so lookup by unique id ignores case.
            IClient byGuid = provider.ResolveClient(new OBIRClient { UniqueClientId = "{b2}" });
            Assert.Equal("1002", byGuid.ClientId);
            // Without a unique id, the client is found by display name together with taxpayer SSN.
            IClient byName = provider.ResolveClient(new OBIRClient { DisplayName = "Doe, Jane & John", TPSSN = "111-11-1111" });
            Assert.Equal(Guid1, byName.UniqueClientId);
            Assert.Null(provider.ResolveClient(new OBIRClient { DisplayName = "Nobody", TPSSN = "000-00-0000" }));

            // The save folder does not exist before this call. DefaultSaveFolder returns the
            // SaveFolder setting and creates that folder.
            string save = provider.DefaultSaveFolder(string.Empty);
            Assert.Equal(Path.Combine(_dir, "save"), save);
            Assert.True(Directory.Exists(save));
        }

        [Fact]
        public void LocatorIsWrittenAndClientStatusUpdated()
        {
            IDocumentLocationWriterPlugin writer = Application().LocationWriter;
            // This test creates the save folder itself instead of going through DefaultSaveFolder.
            Directory.CreateDirectory(Path.Combine(_dir, "save"));
            string file = Path.Combine(_dir, "save", "1040.pdf");
            IDocument document = new OBIRDocument("1040.pdf", file, DocumentProviderType.FileSystem, "2.2.0");

            Assert.True(writer.StoreDocumentLocation(new OBIRLocationInfo("", "1001", Guid1, 1), document, null));
            // The locator goes into the TempFolder setting, temp, which resolves beside the data
            // file, and is named by the unique id.
            string locator = File.ReadAllText(Path.Combine(_dir, "temp", Guid1 + ".dat"));
            Assert.Contains("<FileName>1040.pdf</FileName>", locator);
            // The folder is recorded by its name only, not as a full path.
            Assert.Contains("<Folder>save</Folder>", locator);
            string[] lines = File.ReadAllLines(_data);
            Assert.EndsWith("|0|1", lines[5]);
            Assert.EndsWith("|1|0", lines[6]);

            // A client the database does not hold: the locator is written, the status is not.
            Assert.False(writer.StoreDocumentLocation(new OBIRLocationInfo("", "9", "{none}", 1), document, null));
            // Exactly one error event must be raised, and it carries the reason for the false
            // return.
            Assert.Contains("Could not update", _errors.Single().Exception.Message);
        }

        static IDocument Doc(string name, string text)
        {
            // Builds an in-memory document from the UTF-8 bytes of the text.
            return new OBIRDocument(name, new MemoryStream(Encoding.UTF8.GetBytes(text)));
        }

        [Fact]
        public void DocumentsAreReceivedIntoTheFolderWithZipsUnpacked()
        {
            // A file the provider picked (FileDocument reads it from its folder), a zip of two.
            string picked = Path.Combine(_dir, "picked.pdf");
            File.WriteAllText(picked, "picked");
            IDocument zip = OBIRZip.Instance.ZipCollection("job.zip", new OBIRDocumentCollection { Doc("a.pdf", "A"), Doc("b.tif", "B") });
            var receiver = (IDocumentReceiverPlugin)_manager.CreatePlugin(typeof(IDocumentReceiverPlugin), "FileSystemDocumentReceiver");
            string dest = Path.Combine(_dir, "received");

            // FileDocument's final 6 matches the length of the text picked, and the zip is passed
            // as one document.
            IDocumentCollection saved = receiver.SaveDocuments(dest, new OBIRDocumentCollection {
                new FileDocument("picked.pdf", picked, DocumentProviderType.FileSystem, "2.2.0", 6), zip }, new OBIRPropertyBag());

            // The picked file comes first, then the zip replaced by its two entries in zip order.
            Assert.Equal(new[] { "picked.pdf", "a.pdf", "b.tif" }, saved.Select(d => d.FileName));
            Assert.Equal(new[] { "picked", "A", "B" }, saved.Select(d => File.ReadAllText(Path.Combine(dest, d.FileName))));
            Assert.Empty(_errors);
        }

        [Fact]
        public void ZipEntryLeavingTheFolderIsRejected()
        {
            // Seen from the received folder, ../escape.pdf would land in the test folder itself,
            // which the last assertion checks.
            IDocument zip = OBIRZip.Instance.ZipCollection("job.zip", new OBIRDocumentCollection { Doc("../escape.pdf", "X") });
            var receiver = (IDocumentReceiverPlugin)_manager.CreatePlugin(typeof(IDocumentReceiverPlugin), "FileSystemDocumentReceiver");

            // Rejecting the entry makes the whole call return null. A null property bag is
            // accepted here.
            Assert.Null(receiver.SaveDocuments(Path.Combine(_dir, "received"), new OBIRDocumentCollection { zip }, null));
            Assert.Contains("outside the destination", _errors.Single().Exception.Message);
            Assert.False(File.Exists(Path.Combine(_dir, "escape.pdf")));
        }
    }
}
