/*
 * Translates between .NET values and the Flash player's ExternalInterface XML in both directions.
 * Outgoing calls go through Call, which encodes an invoke element, passes it to the control's
 * CallFunction and decodes the reply. Incoming requests reach OnFlashCall through the FlashCall
 * subscription made in the constructor; it decodes them into an ExternalInterfaceCall, raises the
 * ExternalInterfaceCall event and encodes the handler's result back with SetReturnValue. Both the
 * encoder and the decoder recurse through nested arrays and objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Text;
using System.Xml;
using AxShockwaveFlashObjects;

namespace Intuit.Applications.OBIR.FlexExtInterfaceProxy
{
	/// <summary>
	/// Handles a call from the Flex client; the value returned goes back to the client.
	/// </summary>
	public delegate object ExternalInterfaceCallEventHandler(object sender, ExternalInterfaceCallEventArgs e);

	/// <summary>
	/// The bridge to the movie in the Flash player's ExternalInterface XML:
	/// &lt;invoke name="f" returntype="xml"&gt;&lt;arguments&gt;values&lt;/arguments&gt;&lt;/invoke&gt;, each value one of
	/// &lt;string&gt;, &lt;number&gt;, &lt;true/&gt;, &lt;false/&gt;, &lt;null/&gt;, &lt;undefined/&gt;, &lt;array&gt; or &lt;object&gt;
	/// (the last two hold &lt;property id=".."&gt;value&lt;/property&gt; entries).
	/// </summary>
	public class ExternalInterfaceProxy
	{
		private AxShockwaveFlash _flashControl;

		public event ExternalInterfaceCallEventHandler ExternalInterfaceCall;

		public ExternalInterfaceProxy(AxShockwaveFlash flashControl)
		{
			_flashControl = flashControl;
			// From here on, every request of the movie is answered by OnFlashCall; with no handler
			// attached the movie receives <null/>.
			_flashControl.FlashCall += new _IShockwaveFlashEvents_FlashCallEventHandler(OnFlashCall);
		}

		/// <summary>
		/// Calls a function the movie exposes and returns its decoded result.
		/// </summary>
		public object Call(string functionName, params object[] arguments)
		{
			string response = _flashControl.CallFunction(EncodeInvoke(functionName, arguments));
			return DecodeValue(response);
		}

		/// <summary>
		/// A request of the movie: decoded, raised as ExternalInterfaceCall, and the handler's
		/// result is handed back through SetReturnValue.
		/// </summary>
		private void OnFlashCall(object sender, _IShockwaveFlashEvents_FlashCallEvent e)
		{
			ExternalInterfaceCall functionCall = DecodeInvoke(e.request);
			object result = null;
			// Copying the delegate to a local keeps a handler removed between the null check and
			// the call from causing a null invocation.
			ExternalInterfaceCallEventHandler handler = ExternalInterfaceCall;
			if (handler != null)
				result = handler(this, new ExternalInterfaceCallEventArgs(functionCall));
			_flashControl.SetReturnValue(EncodeValue(result));
		}

		#region Encoding

		public static string EncodeInvoke(string functionName, object[] arguments)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<invoke name=\"").Append(Escape(functionName)).Append("\" returntype=\"xml\"><arguments>");
			if (arguments != null)
				foreach (object argument in arguments)
					AppendValue(sb, argument);
			sb.Append("</arguments></invoke>");
			return sb.ToString();
		}

		public static string EncodeValue(object value)
		{
			StringBuilder sb = new StringBuilder();
			AppendValue(sb, value);
			return sb.ToString();
		}

		private static void AppendValue(StringBuilder sb, object value)
		{
			// Order matters: a type that is both IDictionary and IList is encoded as an object,
			// since the dictionary test comes first.
			if (value == null)
				sb.Append("<null/>");
			else if (value is string)
				sb.Append("<string>").Append(Escape((string)value)).Append("</string>");
			else if (value is bool)
				sb.Append((bool)value ? "<true/>" : "<false/>");
			else if (value is IDictionary)
			{
				sb.Append("<object>");
				foreach (DictionaryEntry entry in (IDictionary)value)
				{
					// Keys become strings through the invariant culture, so an int key 1 gives
					// id="1".
					sb.Append("<property id=\"").Append(Escape(Convert.ToString(entry.Key, CultureInfo.InvariantCulture))).Append("\">");
					AppendValue(sb, entry.Value);
					sb.Append("</property>");
				}
				sb.Append("</object>");
			}
			else if (value is IList)
			{
				sb.Append("<array>");
				IList list = (IList)value;
				for (int i = 0; i < list.Count; i++)
				{
					// Array ids are the indices 0..Count-1; the decoder ignores them and keeps
					// document order.
					sb.Append("<property id=\"").Append(i).Append("\">");
					AppendValue(sb, list[i]);
					sb.Append("</property>");
				}
				sb.Append("</array>");
			}
			else if (!(value is Enum) && Type.GetTypeCode(value.GetType()) >= TypeCode.SByte
					 && Type.GetTypeCode(value.GetType()) <= TypeCode.Decimal)
				sb.Append("<number>").Append(Convert.ToString(value, CultureInfo.InvariantCulture)).Append("</number>");
			else
				sb.Append("<string>").Append(Escape(value.ToString())).Append("</string>");
		}

		/// <summary>
		/// SecurityElement.Escape turns &amp;, &lt;, &gt;, " and ' into entities, so text cannot
		/// break the surrounding markup.
		/// </summary>
		private static string Escape(string text)
		{
			// A carriage return is kept as a character reference; XML parsing would drop it.
			return SecurityElement.Escape(text).Replace("\r", "&#xD;");
		}

		#endregion

		#region Decoding

		public static ExternalInterfaceCall DecodeInvoke(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XmlElement invoke = doc.DocumentElement;
			List<object> arguments = new List<object>();
			// A missing arguments element yields an empty argument array; whitespace and comment
			// nodes are skipped.
			XmlElement argumentsElement = invoke["arguments"];
			if (argumentsElement != null)
				foreach (XmlNode node in argumentsElement.ChildNodes)
					if (node is XmlElement)
						arguments.Add(DecodeValue((XmlElement)node));
			// GetAttribute gives an empty string when name is absent.
			return new ExternalInterfaceCall(invoke.GetAttribute("name"), arguments.ToArray());
		}

		/// <summary>
		/// An empty reply (a function that returns nothing) decodes to null.
		/// </summary>
		public static object DecodeValue(string xml)
		{
			if (string.IsNullOrEmpty(xml))
				return null;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			return DecodeValue(doc.DocumentElement);
		}

		private static object DecodeValue(XmlElement element)
		{
			switch (element.Name)
			{
			case "string":
				return element.InnerText;
			case "number":
				// Every number decodes to a double, so an int sent as 3 comes back as 3.0; text
				// that is not a number throws FormatException.
				return Double.Parse(element.InnerText, NumberStyles.Float, CultureInfo.InvariantCulture);
			case "true":
				return true;
			case "false":
				return false;
			case "null":
			case "undefined":
				return null;
			case "array":
				List<object> items = new List<object>();
				// Only direct property children are read, in document order.
				foreach (XmlElement property in element.SelectNodes("property"))
					items.Add(DecodeProperty(property));
				return items.ToArray();
			case "object":
				Dictionary<string, object> members = new Dictionary<string, object>();
				foreach (XmlElement property in element.SelectNodes("property"))
					members[property.GetAttribute("id")] = DecodeProperty(property);
				return members;
			default:
				// Raised inside OnFlashCall, this exception propagates out of the FlashCall event.
				throw new FormatException("Unknown ExternalInterface value: " + element.Name);
			}
		}

		private static object DecodeProperty(XmlElement property)
		{
			// The first element child is the property's value; a property with none decodes to
			// null.
			foreach (XmlNode node in property.ChildNodes)
				if (node is XmlElement)
					return DecodeValue((XmlElement)node);
			return null;
		}

		#endregion
	}
}
