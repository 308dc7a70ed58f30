namespace evnerel {
  /// <summary>
  /// Only the values 0, 1 and 2 are defined here.
  /// </summary>
  public class qreadtype
  {
    public qreadtype() {}

    public const int add = 0;

    public const int drop_lower = 1;

    public const int drop_upper = 2;

  } // end of class qreadtype

} // end of namespace evnerel
