namespace Torvadex.Torvadex.VO.Administration {
  /// <summary>
  /// <para>Scenario sources for data copy</para>
  /// </summary>
  public enum DataLinkScenarioType {

    /// <summary>
    /// <para>All types of scenarios</para>
    /// </summary>
    All,

    /// <summary>
    /// <para>Only Actual type of scenarios</para>
    /// </summary>
    Actual,

    /// <summary>
    /// <para>Only Planned type of scenarios</para>
    /// </summary>
    Planned

  }
}
