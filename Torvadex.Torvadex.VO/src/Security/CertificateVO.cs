using System;

namespace Torvadex.Torvadex.VO.Security
{
	/// <summary>
	/// Value object to specify the X509Certificate2 which need to validate the requested service
	/// </summary>
	public class CertificateVO
	{
		#region Private attributes
		/// <summary>
		/// Code identifies the certificate record; Data holds the raw certificate bytes and
		/// Password the secret needed to open them.
		/// </summary>
		private Int32 _code;
		private string _name;
		private byte[] _data;
		private string _password;
		#endregion


		#region Public Properties
		public Int32 Code
		{
			get { return this._code; }
			set { this._code = value; }
		}
		public string Name
		{
			get { return this._name; }
			set { this._name = value; }
		}
		public byte[] Data
		{
			get { return this._data; }
			set { this._data = value; }
		}
		public string Password
		{
			get { return this._password; }
			set { this._password = value; }
		}
		#endregion


		#region CONSTRUCTOR
		/// <summary>
		/// Constructor of CertificateVO
		/// </summary>
		public CertificateVO()
		{
		}


		#endregion
	}
}
