using System;
using System.Runtime.Serialization;
using System.Text;
using Torvadex.Torvadex.VO.Administration;

namespace Torvadex.Torvadex.VO.BPM
{
	/// <summary>
	/// Parameter definition of a workflow process; Type says how SubType is read, e.g.
	/// "cube|dimension" for Member, a data table code for DataTableRow, "true"/"false" for Boolean.
	/// </summary>
	[ Serializable()]
	[ DataContract()]
	public class WorkflowProcessParameterVO
	{
		[ DataMember()] public int Code { get; set; }
		[ DataMember()] public int ProcessCode { get; set; }
		[ DataMember()] public string Name { get; set; }
		[ DataMember()] public WorkflowProcessParameterType Type { get; set; }
		[ DataMember()] public string SubType { get; set; }
		[ DataMember()] public bool Nullable { get; set; }
		[ DataMember()] public bool Internal { get; set; }

		/// <summary>
		/// Name and SubType start empty, so the string checks in IsTypeCube and GetTypeCube do not
		/// see null on a new instance.
		/// </summary>
		public WorkflowProcessParameterVO()
		{
			Name = string.Empty;
			SubType = string.Empty;
		}

		/// <summary>
		/// Defini o tipo de parametro como membro.
		/// </summary>
		/// <param name="cube">Aplicao (cubo)</param>
		/// <param name="dimension">Dimenso do cubo</param>
		public void SetTypeMember(CubeVO cube, DimensionVO dimension)
		{
			// SubType becomes "ApplicationCode|dimension id", e.g. 7 and "Account" give
			// "7|Account"; GetTypeCube and GetTypeCubeDimension split on the same '|'.
			Type = WorkflowProcessParameterType.Member;
			SubType = string.Format("{0}|{1}", cube.ApplicationCode, dimension.getId());
		}

		/// <summary>
		/// Defini o tipo de parametro como linha da tabela de dados.
		/// </summary>
		/// <param name="dataTable">Tabela de dados</param>
		public void SetTypeDataTableRow(global::Torvadex.Torvadex.VO.DataLoad.DataTableVO dataTable)
		{
			Type = WorkflowProcessParameterType.DataTableRow;
			SubType = dataTable.Code.ToString();
		}

		/// <summary>
		/// Defini o tipo de parametro como booleano.
		/// </summary>
		/// <param name="value">Valor verdadeiro/falso</param>
		public void SetTypeBoolean(bool value)
		{
			Type = WorkflowProcessParameterType.Boolean;
			// Stored lower case, so true gives "true" rather than "True".
			SubType = value.ToString().ToLower();
		}	

		/// <summary>
		/// Verifica se o tipo do parametro  de cubo.
		/// </summary>
		public bool IsTypeCube(CubeVO cube)
		{
			// The application code is matched up to the '|', so application 1 does not match a
			// SubType of "12|Account".
			return Type == WorkflowProcessParameterType.Member && SubType.StartsWith(cube.ApplicationCode + "|");
		}

		/// <summary>
		/// Verifica se o tipo do parametro  de cubo e de um membro especfico de uma dimenso.
		/// </summary>
		public bool IsTypeCubeDimension(CubeVO cube, DimensionVO dimension)
		{
			return Type == WorkflowProcessParameterType.Member && SubType == string.Format("{0}|{1}", cube.ApplicationCode, dimension.getId());
		}

		/// <summary>
		/// Retorna o cdigo do cubo utilizado pelo parametro.
		/// </summary>
		public int? GetTypeCube()
		{
			if (Type != WorkflowProcessParameterType.Member)
				return null;

			// Exactly two parts are required; a dimension id that holds '|' gives more parts and
			// null is returned.
			string[] subType = SubType.Split('|');
			if (subType.Length != 2)
				return null;

			// int.Parse throws when the first part is not numeric.
			return int.Parse(subType[0]);
		}

		/// <summary>
		/// Retorna o cdigo da dimenso do cubo utilizada pelo parametro.
		/// </summary>
		public string GetTypeCubeDimension()
		{
			if (Type != WorkflowProcessParameterType.Member)
				return string.Empty;

			string[] subType = SubType.Split('|');
			if (subType.Length != 2)
				return string.Empty;

			return subType[1];
		}

		public static string GetParameterNameExtension(string parameterName)
		{
			return string.Format("{0}_ext", parameterName);
		}

		/// <summary>
		/// Reverses GetParameterNameExtension: "Amount_ext" gives "Amount"; a name without the
		/// suffix gives an empty string.
		/// </summary>
		public static string GetParameterNameFromExtension(string parameterNameExtension)
		{
			if (!parameterNameExtension.EndsWith("_ext"))
				return string.Empty;

			// The 4 removed characters are the length of "_ext".
			return parameterNameExtension.Substring(0, parameterNameExtension.Length - 4);
		}

		private const string DELIMITER_PARAMETER_PROPERTY = "%@|@%";
		/// <summary>
		/// Same delimiter as DELIMITER_PARAMETER_PROPERTY with each character escaped for
		/// Regex.Split; the two must be changed together.
		/// </summary>
		private const string ER_DELIMITER_PARAMETER_PROPERTY = @"\%\@\|\@\%";

		/// <summary>
		/// Writes six fields in the order Code, Name, Type as int, SubType, Internal, Nullable;
		/// Deserialize reads them back by position, so the order is part of the format. ProcessCode
		/// is not written.
		/// </summary>
		public static string Serialize(WorkflowProcessParameterVO parameter)
		{
			StringBuilder data = new StringBuilder();

			data.Append(parameter.Code);
			data.Append(DELIMITER_PARAMETER_PROPERTY);
			data.Append(parameter.Name);
			data.Append(DELIMITER_PARAMETER_PROPERTY);
			data.Append((int)parameter.Type);
			data.Append(DELIMITER_PARAMETER_PROPERTY);
			data.Append(parameter.SubType);
			data.Append(DELIMITER_PARAMETER_PROPERTY);
			data.Append(parameter.Internal.ToString());
			data.Append(DELIMITER_PARAMETER_PROPERTY);
			data.Append(parameter.Nullable.ToString());

			return data.ToString();
		}

		/// <summary>
		/// Fewer than six fields throw IndexOutOfRangeException, and bad numbers or booleans throw
		/// from Parse; a Name or SubType holding the delimiter shifts every later field.
		/// </summary>
		public static WorkflowProcessParameterVO Deserialize(string data)
		{
			WorkflowProcessParameterVO parameter = new WorkflowProcessParameterVO();

			string[] parameterProperties = System.Text.RegularExpressions.Regex.Split(data, ER_DELIMITER_PARAMETER_PROPERTY);

			parameter.Code = int.Parse(parameterProperties[0]);
			parameter.Name = parameterProperties[1];
			parameter.Type = (WorkflowProcessParameterType)int.Parse(parameterProperties[2]);
			parameter.SubType = parameterProperties[3];
			// bool.Parse accepts the "True"/"False" text that bool.ToString writes in Serialize.
			parameter.Internal = bool.Parse(parameterProperties[4]);
			parameter.Nullable = bool.Parse(parameterProperties[5]);

			return parameter;
		}
	}
}
