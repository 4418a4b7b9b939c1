/*
 * Query input for cloning a form: the code of the source form and a name, both stored in plain
 * backing fields with no checks.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCloneDTQ : QueryDTO
  {
    private long _formCode;
    private string _name;

    public long FormCode
    {
      get { return _formCode; }
      set { _formCode = value; }
    }

    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }
  }
}
