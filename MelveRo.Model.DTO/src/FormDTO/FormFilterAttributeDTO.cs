/*
 * Holds one filter attribute of a form, with its values, parameter settings and view and data
 * filter flags, and converts lists of these into two value object types with the same members: the
 * unqualified FormFilterAttributeVO and the one in Torvadex.Torvadex.VO.Forms. Both conversion
 * paths work the same way: a null list gives a new empty list, null entries are dropped, and each
 * remaining entry is copied member by member through a private clone method. Values and
 * FilterViewLevels are copied into new lists, while ParameterValues is passed on as the same list.
 */
using System.Collections.Generic;
using System.Linq;
using MelveRo.Model.DTO.DataFormDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormFilterAttributeDTO
  {
    public string AttributeId { get; set; }
    /// <summary>
    /// The lists start empty rather than null, so a new instance converts into value objects with
    /// empty, non-null list copies.
    /// </summary>
    public List<string> Values { get; set; } = new List<string>();
    public List<string> ParameterValues { get; set; } = new List<string>();
    public string ValueSelected { get; set; }
    public string ParameterName { get; set; }
    public string ParameterValue { get; set; }
    public string ParameterValueDefault { get; set; }
    /// <summary>
    /// Nullable, so an unset view filter stays distinct from false when copied across.
    /// </summary>
    public bool? FilterView { get; set; }
    public bool FilterData { get; set; }
    public List<string> FilterViewLevels { get; set; } = new List<string>();

    #region Methods

    /// <summary>
    /// Example: a list of [a, null, b] gives two value objects in the order a, b, and a null list
    /// gives an empty list, never null.
    /// </summary>
    public static List<FormFilterAttributeVO> ConvertToFormFilterAttributesVO(
      List<FormFilterAttributeDTO> formFilterAttributes)
    {
      if (formFilterAttributes == null)
        return new List<FormFilterAttributeVO>();

      // The null-conditional call turns null entries into null results, and Where removes them;
      // CloneToVO itself never returns null.
      return formFilterAttributes
          .Select(attr => attr?.CloneToVO())
          .Where(clone => clone != null)
          .ToList();
    }

    private FormFilterAttributeVO CloneToVO()
    {
      // ParameterValues is assigned by reference, so the value object and this DTO share that
      // list; FilterViewLevels and Values get new copies, or stay null when null here.
      return new FormFilterAttributeVO
      {
        AttributeId = this.AttributeId,
        ValueSelected = this.ValueSelected,
        ParameterName = this.ParameterName,
        ParameterValue = this.ParameterValue,
        ParameterValueDefault = this.ParameterValueDefault,
        ParameterValues = this.ParameterValues,
        FilterView = this.FilterView,
        FilterData = this.FilterData,
        FilterViewLevels = this.FilterViewLevels != null
            ? new List<string>(this.FilterViewLevels)
            : null,
        Values = this.Values != null
            ? new List<string>(this.Values)
            : null
      };
    }

    /// <summary>
    /// Follows the same steps as ConvertToFormFilterAttributesVO but builds the forms-namespace
    /// value object, so a null list again gives an empty list.
    /// </summary>
    public static List<Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO> ConvertToFormFilterAttributesTorvadexVO(
      List<FormFilterAttributeDTO> formFilterAttributes)
    {
      if (formFilterAttributes == null)
        return new List<Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO>();

      return formFilterAttributes
         .Select(attr => attr?.CloneToTorvadexVO())
         .Where(clone => clone is not null)
         .ToList();
    }

    /// <summary>
    /// Copies the same members in the same way as CloneToVO; ParameterValues stays shared, and the
    /// two other lists are copied when not null.
    /// </summary>
    private Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO CloneToTorvadexVO()
    {
      return new Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO
      {
        AttributeId = this.AttributeId,
        ValueSelected = this.ValueSelected,
        ParameterName = this.ParameterName,
        ParameterValue = this.ParameterValue,
        ParameterValueDefault = this.ParameterValueDefault,
        ParameterValues = this.ParameterValues,
        FilterView = this.FilterView,
        FilterData = this.FilterData,
        FilterViewLevels = this.FilterViewLevels != null
            ? new List<string>(this.FilterViewLevels)
            : null,
        Values = this.Values != null
            ? new List<string>(this.Values)
            : null
      };
    }
    #endregion
  }
}
