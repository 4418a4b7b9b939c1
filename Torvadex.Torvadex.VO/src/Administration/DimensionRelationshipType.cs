/*
 * Two dimension relationship kinds, numbered by position: Classic 0, Dynamic 1.
 */
namespace Torvadex.Torvadex.VO.Administration { 
  public enum DimensionRelationshipType { 
    Classic,
    Dynamic
  }
}
