/*
 * Two choices: Syncronized is 0, so it is the default, and Last is 1.
 */
namespace Torvadex.Torvadex.VO {
  public enum WebDataSelectorDimensionCubeType {

    Syncronized = 0,

    Last = 1,

  }
}
