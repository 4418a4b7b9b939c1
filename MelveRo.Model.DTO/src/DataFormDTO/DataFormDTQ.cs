using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
	/// <summary>
	/// Query for one form. It can ask for a permission check.
	/// </summary>
	public class DataFormDTQ : QueryDTO
	{
		private long _dataFormCode;

		public long DataFormCode
		{
			get { return _dataFormCode; }
			set { _dataFormCode = value; }
		}

		public bool CheckPermissions { get; set; }
	}
}
