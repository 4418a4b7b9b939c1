/*
 * Holds a data form's settings: table and dimension codes, row permissions, filter lists, rules,
 * format groups and paging. A new instance allows row update, insert and removal, and starts with
 * empty Columns and Pages. Rules, FormatGroups and Orders start null. Clone makes a deep copy, and
 * GetUniqueDataTableCode passes the dimension and table codes to DataFormVO to build one id.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelveRo.Model.DTO.DataFormDTO
{
	public class DataFormDTO
	{
		public long Code { get; set; }

		public int DataTableCode { get; set; }

		public string DimensionID { get; set; }

		public int ApplicationCode { get; set; }

		public string Name { get; set; }

		public bool CanUpdateRows { get; set; }

		public bool CanInsertRows { get; set; }

		public bool CanRemoveRows { get; set; }

		public bool HasAudit { get; set; }

		/// <summary>
		/// Null and "" both give false. Any other DimensionID, even whitespace, gives true.
		/// </summary>
		public bool IsDimensionDataForm => !string.IsNullOrEmpty(DimensionID);

		public long? RowContentCode { get; set; }

		public List<DataFormFilterDTO> Columns { get; set; }

		public List<DataFormFilterDTO> Pages { get; set; }

		public List<DataFormRuleVO> Rules { get; set; }

		public List<int> FormatGroups { get; set; }

		public bool Pagination { get; set; }

		public bool UseDistinct { get; set; }

		public int TotalPages { get; set; }

		public int RowsPerPage { get; set; }

		public List<DataFormFilterDTO> Orders { get; set; }

		public bool DisableColumnLinkedList { get; set; }
		
		public bool EnableOData { get; set; }

		public DataFormDTO()
		{
			CanUpdateRows = true;
			CanInsertRows = true;
			CanRemoveRows = true;
			HasAudit = false;
			Columns = new List<DataFormFilterDTO>();
			Pages = new List<DataFormFilterDTO>();
		}

		/// <summary>
		/// Scalars are copied as they are. Each list goes through a matching overload below, so a
		/// null list stays null in the copy.
		/// </summary>
		public DataFormDTO Clone()
		{
			return new DataFormDTO
			{
				Code = Code,
				DataTableCode = DataTableCode,
				DimensionID = DimensionID,
				ApplicationCode = ApplicationCode,
				Name = Name,
				CanUpdateRows = CanUpdateRows,
				CanInsertRows = CanInsertRows,
				CanRemoveRows = CanRemoveRows,
				HasAudit = HasAudit,
				RowContentCode = RowContentCode,
				Columns = Clone(Columns),
				Pages = Clone(Pages),
				Rules = Clone(Rules),
				FormatGroups = Clone(FormatGroups),
				Pagination = Pagination,
				UseDistinct = UseDistinct,
				TotalPages = TotalPages,
				RowsPerPage = RowsPerPage,
				Orders = Clone(Orders),
				DisableColumnLinkedList = DisableColumnLinkedList,
				EnableOData = EnableOData,
			};
		}

		/// <summary>
		/// Each item is copied through its own Clone, so the new list shares no item with the
		/// original. A null item inside the list would throw NullReferenceException.
		/// </summary>
		private List<DataFormFilterDTO> Clone(List<DataFormFilterDTO> list)
		{
			if (list == null)
				return null;
			return list.Select(item => item.Clone()).ToList();
		}

		private List<DataFormRuleVO> Clone(List<DataFormRuleVO> list)
		{
			if (list == null)
				return null;
			return list.Select(item => item.Clone()).ToList();
		}

		/// <summary>
		/// Ints are values, so copying the list copies every element.
		/// </summary>
		private List<int> Clone(List<int> list)
		{
			return list != null ? new List<int>(list) : null;
		}

        public string GetUniqueDataTableCode()
        {
            return DataFormVO.GetUniqueDataTableId(IsDimensionDataForm, ApplicationCode, DimensionID, DataTableCode);
        }
    }
}
