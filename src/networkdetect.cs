namespace evnerel {
  /// <summary>
  /// Method for network detection
  /// </summary>
  public class networkdetect
  {
    /// <summary>
    /// The values are int constants, not an enum, so any int compiles; zero leaves the choice of
    /// method open.
    /// </summary>
    public networkdetect() {}

    /// <summary>
    /// Free to use any method
    /// </summary>
    public const int free = 0;

    /// <summary>
    /// Use the simple network detection method
    /// </summary>
    public const int simple = 1;

    /// <summary>
    /// Use the advanced network detection method
    /// </summary>
    public const int advanced = 2;

  } // end of class networkdetect

} // end of namespace evnerel
