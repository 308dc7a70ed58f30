namespace evnerel
{
  /// <summary>
  /// Explicit int values matter because callers may pass them numerically.
  /// </summary>
  public enum checkconvexitytype : int
  {
    /// <summary>No check is performed</summary>
    none = 0,

    /// <summary>Perform simple but fast and incomplete test.</summary>
    simple = 1,

    /// <summary>Perform a full convexity check.</summary>
    full = 2
  }
}
