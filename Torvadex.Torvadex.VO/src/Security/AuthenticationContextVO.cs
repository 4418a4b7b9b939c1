/*
 * Carries an application code and module name and converts them to and from an XML string with
 * XmlSerializer. Serialize and Deserialize are an inverse pair, and both use UTF-8 between the
 * string and the byte stream.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Torvadex.Framework.Util;


namespace Torvadex.Torvadex.VO.Security
{
	/// <summary>
	/// Defines the context to validations
	/// </summary>
	[Serializable]
	public class AuthenticationContextVO
	{
		int _applicationCode;
		string _module;


		#region Public Properties
		public int ApplicationCode
		{
			get { return this._applicationCode; }
			set { this._applicationCode = value; }
		}
		public string Module
		{
			get { return this._module; }
			set { this._module = value; }
		}
		#endregion


		#region CONSTRUCTOR
		/// <summary>
		/// Constructor of AuthenticationContextVO
		/// </summary>
		public AuthenticationContextVO()
		{
		}


		#endregion
		#region SERIALIZATION
		/// <summary>
		/// Writes the object as XML into a memory stream using the shared writer settings, then
		/// decodes the buffered bytes as UTF-8. The result is the XML text that Deserialize reads
		/// back.
		/// </summary>
		public static string Serialize(AuthenticationContextVO authenticationContext)
		{
			MemoryStream ms = new MemoryStream();
			XmlSerializer xs = new XmlSerializer(typeof(AuthenticationContextVO));
			XmlWriter xw = XmlWriter.Create(ms, Serialization.GetDefaultXmlWriteSettings());
			xs.Serialize(xw, authenticationContext);

			return new UTF8Encoding().GetString(ms.ToArray());
		}
		/// <summary>
		/// Encodes the string as UTF-8 and reads it with XmlSerializer. A null string, or XML whose
		/// root does not describe this type, makes the call throw rather than return null.
		/// </summary>
		public static AuthenticationContextVO Deserialize(string objectString)
		{
			XmlSerializer xs = new XmlSerializer(typeof(AuthenticationContextVO));
			MemoryStream ms = new MemoryStream(new UTF8Encoding().GetBytes(objectString));
			AuthenticationContextVO authenticationContext = (AuthenticationContextVO)xs.Deserialize(ms);

			return authenticationContext;
		}
		#endregion
	}
}
