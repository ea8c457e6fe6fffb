/*
 * Checks ExternalInterfaceProxy against literal XML of the invoke format exchanged with the movie.
 * EncodeInvoke turns a function name and .NET values into an invoke element, DecodeInvoke reads
 * one back into an ExternalInterfaceCall, and DecodeValue reads a single value element. The first
 * test round-trips a string, numbers, booleans, null, an array and an object. The second decodes
 * forms that only arrive from the movie, such as undefined and exponent numbers.
 */
using System.Collections.Generic;
using System.Linq;
using Intuit.Applications.OBIR.FlexExtInterfaceProxy;
using Xunit;

namespace OBIR.Tests.Program
{
    // The bridge to the movie: Flash's ExternalInterface XML, both ways.
    public class ExternalInterfaceTests
    {
        [Fact]
        public void ACallIsEncodedInTheFlashFormatAndDecodesBack()
        {
            var member = new Dictionary<string, object> { { "id", "7" } };
            // The arguments are a string with markup characters, quotes and CRLF, a double, an
            // int, both booleans, null, a string array and a dictionary.
            object[] arguments = { "<job a=\"1\"/> & 'x'\r\n", 2.5, 3, true, false, null, new[] { "a", "b" }, member };

            string xml = ExternalInterfaceProxy.EncodeInvoke("OnJobSubmitFailed", arguments);

            // Quotes and apostrophes become entities, and \r becomes &#xD; while \n stays literal.
            // Arrays become properties keyed 0, 1 and so on, and dictionaries become properties
            // keyed by name.
            Assert.Equal("<invoke name=\"OnJobSubmitFailed\" returntype=\"xml\"><arguments>" +
                "<string>&lt;job a=&quot;1&quot;/&gt; &amp; &apos;x&apos;&#xD;\n</string><number>2.5</number><number>3</number>" +
                "<true/><false/><null/>" +
                "<array><property id=\"0\"><string>a</string></property><property id=\"1\"><string>b</string></property></array>" +
                "<object><property id=\"id\"><string>7</string></property></object>" +
                "</arguments></invoke>", xml);

            ExternalInterfaceCall call = ExternalInterfaceProxy.DecodeInvoke(xml);
            Assert.Equal("OnJobSubmitFailed", call.FunctionName);
            // Numbers decode as double, so the int 3 comes back as 3.0. The string comes back
            // unchanged, including its \r.
            Assert.Equal(new object[] { arguments[0], 2.5, 3.0, true, false, null }, call.Arguments.Take(6));
            // Arrays decode to object[] and objects to Dictionary<string, object>.
            Assert.Equal(new object[] { "a", "b" }, (object[])call.Arguments[6]);
            Assert.Equal("7", ((Dictionary<string, object>)call.Arguments[7])["id"]);
        }

        [Fact]
        public void TheMoviesRequestsAndRepliesDecode()
        {
            ExternalInterfaceCall call = ExternalInterfaceProxy.DecodeInvoke(
                "<invoke name=\"FlexClose\" returntype=\"xml\"><arguments><true/><number>-1.5e3</number><undefined/>" +
                "<array><property id=\"0\"><object><property id=\"k\"><false/></property></object></property></array>" +
                "</arguments></invoke>");

            Assert.Equal("FlexClose", call.FunctionName);
            Assert.Equal(true, call.Arguments[0]);
            // -1.5e3 is -1500.
            Assert.Equal(-1500.0, call.Arguments[1]);
            // undefined decodes to null, as null does.
            Assert.Null(call.Arguments[2]);
            // Decoding is nested: here an object inside an array.
            Assert.Equal(false, ((Dictionary<string, object>)((object[])call.Arguments[3])[0])["k"]);

            Assert.Empty(ExternalInterfaceProxy.DecodeInvoke("<invoke name=\"OnFlexLoaded\" returntype=\"xml\"><arguments></arguments></invoke>").Arguments);
            Assert.Equal("ok", ExternalInterfaceProxy.DecodeValue("<string>ok</string>"));
            Assert.Null(ExternalInterfaceProxy.DecodeValue("<undefined/>"));
            // An empty string decodes to null rather than throwing.
            Assert.Null(ExternalInterfaceProxy.DecodeValue(""));
        }
    }
}
