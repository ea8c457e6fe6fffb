using System.Collections.Generic;
using System.Xml.Serialization;

namespace Intuit.Applications.OBIR
{
	/// <summary>
	/// This class represents the stored configuration.  This data
	/// object is XML serialized when we save.
	/// </summary>	
	[XmlRoot()]
	[System.Serializable]
	public class OBIRConfiguration
	{
		#region Properties

		/// <summary>
		/// Stays null until the first group is created; readers treat null as no groups.
		/// </summary>
		[XmlArray()]
		public List<OBIRConfigurationGroup> Groups { get; set; }

		#endregion

		#region Constructor

		public OBIRConfiguration()
		{}

		#endregion
	}

	[System.Serializable]
	public class OBIRConfigurationGroup
	{
		[XmlAttribute()]
		public string GroupName { get; set; }

		[XmlArray()]
		public List<OBIRConfigurationItem> Items { get; set; }
	}

	[System.Serializable]
	public class OBIRConfigurationItem
	{
		[XmlAttribute()]
		public string Key { get; set; }

		[XmlAttribute()]
		public string Value { get; set; }

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor.
		/// </summary>
		public OBIRConfigurationItem()
		{}
	}
}
