/*
 * Describes a flat-file source through typed properties that all read and write the item's string
 * property store, so every setting travels with Serialize. The constructor fills in defaults for
 * the delimited format. Keys it does not set, such as FileName or Encoding, are created with a
 * null value on first read. The column settings are parallel lists kept as delimited strings.
 */
using System.Collections.Generic;
using System.Text;
using Torvadex.Torvadex.Resources;

namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageItemSourceFlatFileVO : PackageItemSourceVO
	{
		#region Properties

		public string FileName
		{
			get { return Properties.Get<string>("FileName"); }
			set { Properties.Set<string>("FileName", value); }
		}

		public string Encoding
		{
			get { return Properties.Get<string>("Encoding"); }
			set { Properties.Set<string>("Encoding", value); }
		}

		public PackageItemSourceFlatFileFormatType Format
		{
			// Format is stored as its integer value, not its enum name.
			get { return (PackageItemSourceFlatFileFormatType)Properties.Get<int>("Format"); }
			set { Properties.Set<int>("Format", (int)value); }
		}

		public string HeaderRowDelimiter
		{
			get { return Properties.Get<string>("HeaderRowDelimiter"); }
			set { Properties.Set<string>("HeaderRowDelimiter", value); }
		}
		public int HeaderRowsSkip
		{
			get { return Properties.Get<int>("HeaderRowsSkip"); }
			set { Properties.Set<int>("HeaderRowsSkip", value); }
		}

		public string RowDelimiter
		{
			get { return Properties.Get<string>("RowDelimiter"); }
			set { Properties.Set<string>("RowDelimiter", value); }
		}

		public string ColumnDelimiter
		{
			get { return Properties.Get<string>("ColumnDelimiter"); }
			set { Properties.Set<string>("ColumnDelimiter", value); }
		}

		public string TextQualifier
		{
			get { return Properties.Get<string>("TextQualifier"); }
			set { Properties.Set<string>("TextQualifier", value); }
		}

		public bool ColumnsNamesInTheFirstDataRow
		{
			get { return Properties.Get<bool>("ColumnsNamesInTheFirstDataRow"); }
			set { Properties.Set<bool>("ColumnsNamesInTheFirstDataRow", value); }
		}

		public List<string> ColumnsName
		{
			// Each read parses a new list, so changing the returned list stores nothing; assign
			// the whole list back. Names must not contain the list delimiter, or they split into
			// extra entries.
			get { return Properties.GetList<string>("ColumnsName"); }
			set { Properties.SetList<string>("ColumnsName", value); }
		}

		public List<int> ColumnsSize
		{
			get { return Properties.GetList<int>("ColumnsSize"); }
			set { Properties.SetList<int>("ColumnsSize", value); }
		}

		public List<PackageTableColumnType> ColumnsType
		{
			// Enum values are stored by name through ToString and parsed back with Enum.Parse.
			get { return Properties.GetList<PackageTableColumnType>("ColumnsType"); }
			set { Properties.SetList<PackageTableColumnType>("ColumnsType", value); }
		}

		public List<int> ColumnsTypeSize
		{
			get { return Properties.GetList<int>("ColumnsTypeSize"); }
			set { Properties.SetList<int>("ColumnsTypeSize", value); }
		}

		public List<int> ColumnsTypePrecision
		{
			get { return Properties.GetList<int>("ColumnsTypePrecision"); }
			set { Properties.SetList<int>("ColumnsTypePrecision", value); }
		}

		public string Culture
		{
			get { return Properties.Get<string>("Culture"); }
			set { Properties.Set<string>("Culture", value); }
		}

		#endregion

		#region Constructors

		public PackageItemSourceFlatFileVO()
		{
			Format = PackageItemSourceFlatFileFormatType.Delimited;
			RowDelimiter = "\r\n";
			ColumnDelimiter = ",";
			ColumnsNamesInTheFirstDataRow = true;
			HeaderRowDelimiter = "\r\n";
			HeaderRowsSkip = 0;
			// Stored as an empty string, not null, so reads return an empty string.
			TextQualifier = string.Empty;
		}

		#endregion

		/// <summary>
		/// Maps each supported delimiter string to its display label. The punctuation labels come
		/// from Message lookups, while the line-break and tab labels are fixed text.
		/// </summary>
		public static Dictionary<string, string> GetDelimiters()
		{
			return new Dictionary<string, string>()
			{
				{ "\r\n", "{CR}{LF}" },
				{ "\r", "{CR}" },
				{ "\n", "{LF}" },
				{ ";",  Message.getWord("Semicolon")+" (;)" },
				{ ":",  Message.getWord("Colon") + " (:)" },
				{ ",",  Message.getWord("Comma") + " (,)" },
				{ "\t", "Tab" },
				{ "|",  Message.getText("VerticalBar") + " (|)" }
			};
		}
	}
}
