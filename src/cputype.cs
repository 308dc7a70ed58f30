namespace evnerel {
  /// <summary>
  /// CPU type
  /// </summary>
  public class cputype
  {
    /// <summary>
    /// The values are plain int constants rather than an enum, so any int is accepted where a CPU
    /// type is expected; callers should pass one of the constants below. The class holds no state,
    /// and creating an instance adds nothing beyond access to these constants.
    /// </summary>
    public cputype() {}

    /// <summary>
    /// Unknown or generic.
    /// </summary>
    public const int unknown = 0;

    /// <summary>
    /// Generic CPU, no specific architecture.
    /// </summary>
    public const int generic = 1;

    /// <summary>
    /// Intel Pentium 3
    /// </summary>
    public const int intel_p3 = 2;

    /// <summary>
    /// Intel Pentium 4
    /// </summary>
    public const int intel_p4 = 3;

    /// <summary>
    /// AMD Athlon
    /// </summary>
    public const int amd_athlon = 4;

    /// <summary>
    /// HP PA-RISC 2.0
    /// </summary>
    public const int hp_parisc20 = 5;

    /// <summary>
    /// Intel Itanium 2
    /// </summary>
    public const int intel_itanium2 = 6;

    /// <summary>
    /// AMD Opteron
    /// </summary>
    public const int amd_opteron = 7;

    /// <summary>
    /// PowerPC G5
    /// </summary>
    public const int powerpc_g5 = 8;

    /// <summary>
    /// Intel Pentium M
    /// </summary>
    public const int intel_pm = 9;

    /// <summary>
    /// Intel Core 2
    /// </summary>
    public const int intel_core2 = 10;

  } // end of class cputype

} // end of namespace evnerel
