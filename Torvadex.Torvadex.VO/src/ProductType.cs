namespace Torvadex.Torvadex.VO
{
  /// <summary>
  /// Identifica si el sistema esta configurado como Torvadex o como Qualalin.
  /// </summary>
  public enum ProductType
  {
    /// <summary>
    /// Torvadex is 0, so a default-initialised value selects it.
    /// </summary>
    Torvadex = 0,
    Qualalin = 1
  }
}
