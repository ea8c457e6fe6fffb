/*
 * Describes one job document for XmlSerializer, with every property written as an XML attribute;
 * the parameterless constructor is what deserialization uses.
 */
using System;
using System.Xml.Serialization;

namespace Intuit.Applications.OBIR
{
	[Serializable]
	public class JobDocument
	{
		#region Properties

		[XmlAttribute()]
		public string FileType { get; set; }
		[XmlAttribute()]
		public string Location { get; set; }
		[XmlAttribute()]
		public string DisplayName { get; set; }
		[XmlAttribute()]
		public bool Verified { get; set; }
		[XmlAttribute()]
		public string DMSFolderId { get; set; }

		#endregion

		#region Constructor

		public JobDocument()
		{
			Verified = false;
		}

		/// <summary>
		/// Verified keeps the bool default false, and DMSFolderId becomes empty, whereas the
		/// parameterless constructor leaves DMSFolderId null.
		/// </summary>
		public JobDocument(string location, string fileType, string displayName)
		{
			Location = location;
			FileType = fileType;
			DisplayName = displayName;
			DMSFolderId = string.Empty;
		}

		public JobDocument(string location, string fileType, string displayName, string dmsFolderId)
		{
			Location = location;
			FileType = fileType;
			DisplayName = displayName;
			DMSFolderId = dmsFolderId;
		}

		#endregion
	}
}
