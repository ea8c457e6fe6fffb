/*
 * Checks OBIRCommandFactory through its static entry points. CommandExists finds commands by id in
 * any letter case. ExecuteCommand reports bad arguments as an exception whose inner exception
 * gives the reason. Execute records any exception instead of letting it fail the test, so a null
 * result means the command threw nothing. The last test sets the factory's private fake-data flags
 * by reflection so that a web command reaches the fake service. Its completion then waits in a
 * QueuedContext.
 */
using System;
using System.Reflection;
using Intuit.Applications.OBIR;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.Commands;
using Xunit;

namespace OBIR.Tests.Service
{
    // The flex commands the factory knows, its argument checks, and the service it hands web
    // commands.
    public class OBIRCommandFactoryTests
    {
        static Exception Execute(string command, params object[] arguments)
        {
            return Record.Exception(() => OBIRCommandFactory.ExecuteCommand(new ExecuteFlexCommandEventArgs(command, arguments)));
        }

        [Fact]
        public void CommandsAreFoundByTheirIdInAnyCase()
        {
            foreach (string id in new[] { "SubmitJob", "getjobstatuses", "DOWNLOADJOB", "RegisterFirm", "GetFirmCredentials", "ShowWorkflowDialog", "WriteDebugLog" })
                Assert.True(OBIRCommandFactory.CommandExists(id), id);

            // The abstract bases' "base" and the commands the controller handles itself are not.
            foreach (string id in new[] { "base", "LoadEntitlement", "FlexClose" })
                Assert.False(OBIRCommandFactory.CommandExists(id), id);
            // An unknown id is expected to be ignored without throwing.
            Assert.Null(Execute("NoSuchCommand"));
        }

        [Fact]
        public void ArgumentsMustMatchTheDeclaredCountAndExactTypes()
        {
            // A lone null binds to the params array itself, so the factory gets no argument array.
            // The resulting ArgumentNullException comes back inside an OBIRException.
            Exception missing = Execute("SubmitJob", null);
            Assert.IsType<ArgumentNullException>(Assert.IsType<OBIRException>(missing).InnerException);

            Exception count = Execute("SubmitJob", "<Job/>", "extra");
            Assert.Contains("Expecting 1 argument(s) and recieved 2", count.InnerException.Message);

            // An int where a string is declared is refused. Types must match exactly, with no
            // conversion.
            Exception type = Execute("GetJobStatuses", 1);
            Assert.IsType<ArgumentException>(type.InnerException);
            Assert.Contains("Expecting type System.String as argument 0", type.InnerException.Message);
        }

        [Fact]
        public void WebCommandsWorkThroughTheFakeService()
        {
            // UseFakeData, as the program's configuration sets it.
            foreach (string name in new[] { "_UseFakeDataSource", "_UseFakeDataInitialized" })
                typeof(OBIRServiceFactory).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);

            using (var ui = new QueuedContext())
            {
                var identity = new identityInfo { firmId = "1", firmName = "F", machineId = "M", zipcode = "Z", token = "bad" };
                // Execute returns null because the web call only starts here. Exactly one
                // completion then waits, unpumped, in the context.
                Assert.Null(Execute("GetFirmCredentials", identity, "App"));
                Assert.Equal(1, ui.Count);
            }
        }
    }
}
