/*
 * Ad targeting gender values and banner placement values.
 */
namespace MATSDK
{
  public enum MATAdGender
  {
    UNKNOWN,
    MALE,
    FEMALE,
  }

  public enum MATBannerPosition
  {
    BOTTOM_CENTER,
    TOP_CENTER
  }
}
