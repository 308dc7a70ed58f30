/*
 * Converts one of three type-name strings to the integer codes 0, 1 or 2.
 */
namespace evnerel.fusion
{
  public partial class Parameters
  {
    private static int String_to_inftype_value(string v)
    {
      if (v == "douType") return 0;
      else if (v == "intType") return 1;
      else if (v == "lintType") return 2;
      else return -1;
    }
  }
}
