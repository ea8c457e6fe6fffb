using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.PluginManager;
using Microsoft.CSharp;
using Xunit;

namespace OBIR.Tests.API
{
    public class PluginDiscoveryTests
    {
        // Plug-ins built for the test: one valid per year, one with another API version, and a
        // second class that repeats the first one's name (same DLL, so the same key).
        const string Source = @"
using System;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Interfaces;
namespace TestPlugins {
  public abstract class Base : IDocumentProviderPlugin {
    public string ApplicationLocation { get { return """"; } }
    public string ApplicationName { get { return """"; } }
    public string Version { get { return """"; } }
    public string PluginName { get { return GetType().Name; } }
    public event EventHandler<PluginExceptionEventArgs> PluginException;
    public void GetDocuments(IDocumentCollection documents, IPropertyBag propertyBag) { }
  }
  [OBIRPluginInfo(""Provider"", ""2009"", ""2.2.0"")] public class P2009 : Base { }
  [OBIRPluginInfo(""Provider"", ""2009"", ""2.2.0"")] public class P2009Twin : Base { }
  [OBIRPluginInfo(""Old"", ""2008"", ""2.2.0"")] public class P2008 : Base { }
  [OBIRPluginInfo(""WrongApi"", ""2009"", ""2.1.0"")] public class PWrongApi : Base { }
}";

        static string BuildPluginFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "obir-plugins-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string api = typeof(IOBIRPlugin).Assembly.Location;
            File.Copy(api, Path.Combine(folder, Path.GetFileName(api)));
            Compile(folder, "TestPlugins.dll", Source, api);
            return folder;
        }

        static void Compile(string folder, string dll, string source, params string[] references)
        {
            var options = new CompilerParameters(new[] { "System.dll" }.Concat(references).ToArray(), Path.Combine(folder, dll));
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options, source);
            Assert.False(results.Errors.HasErrors, results.Errors.Count > 0 ? results.Errors[0].ToString() : "");
        }

        [Fact]
        public void DiscoversValidPluginsAndCreatesThemByInterfaceAndName()
        {
            var manager = new OBIRPluginManager();
            manager.DiscoverPlugins(BuildPluginFolder(), new[] { "2008" }, true);

            string[] known = manager.GetKnownPlugins(typeof(IDocumentProviderPlugin));
            // The twin with the same name and DLL version is dropped; 2008 is excluded; 2.1.0 is refused.
            Assert.Single(known);
            Assert.StartsWith("Provider-", known[0]);

            IOBIRPlugin plugin = manager.CreatePlugin(typeof(IDocumentProviderPlugin), "Provider");
            Assert.Equal("P2009", plugin.PluginName);
            Assert.NotNull(manager.CreatePluginByName(typeof(IDocumentProviderPlugin), known[0]));
            Assert.Null(manager.CreatePlugin(typeof(IDocumentProviderPlugin), "Old"));
            Assert.Null(manager.CreatePlugin(typeof(IDocumentProviderPlugin), "WrongApi"));
            Assert.Null(manager.CreatePlugin(typeof(IClientProviderPlugin), "Provider"));
        }

        [Fact]
        public void OfOneNameTheHighestDllVersionIsCreated()
        {
            string folder = BuildPluginFolder();
            foreach (string version in new[] { "1.0.5.2", "1.0.3.9" })
                Compile(folder, "Versioned" + version + ".dll",
                    "[assembly: System.Reflection.AssemblyVersion(\"" + version + "\")] namespace V { [Intuit.Applications.OBIR.API.OBIRPluginInfo(\"Versioned\", \"2009\", \"2.2.0\")] " +
                    "public class P" + version.Replace(".", "") + " : TestPlugins.Base { } }",
                    typeof(IOBIRPlugin).Assembly.Location, Path.Combine(folder, "TestPlugins.dll"));
            var manager = new OBIRPluginManager();
            manager.DiscoverPlugins(folder, null, true);
            Assert.Equal("P1052", manager.CreatePlugin(typeof(IDocumentProviderPlugin), "Versioned").PluginName);
        }

        [Fact]
        public void WithoutExcludedYearsEveryYearIsKept()
        {
            var manager = new OBIRPluginManager();
            manager.DiscoverPlugins(BuildPluginFolder(), null, true);
            Assert.NotNull(manager.CreatePlugin(typeof(IDocumentProviderPlugin), "Old"));
            Assert.Equal(2, manager.GetTotalPluginCount());
        }
    }
}
