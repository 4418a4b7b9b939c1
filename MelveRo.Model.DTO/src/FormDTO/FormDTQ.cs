using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.FormDTO
{
  /// <summary>
  /// Query for one form by code, optionally loading its dimension relationships.
  /// </summary>
  public class FormDTQ : QueryDTO
  {
    public int FormCode { get; set; }
    public bool LoadDimensionsRelationships { get; set; }
  }
}
