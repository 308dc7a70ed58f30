/*
 * Translates setting names into integer codes, one private static method per setting kind, each
 * comparing its input against fixed literals in turn. Codes run consecutively from 0 in test
 * order. Any unmatched input yields -1, including null, since string equality here is ordinal and
 * case-sensitive.
 */
namespace evnerel { namespace fusion {
  public partial class Parameters {
    /// <summary>
    /// For example, "lp" yields 2, while "LP" yields -1.
    /// </summary>
    private static int String_to_dataformat_value(string v) { if (v == "extension") return 0; if (v == "mps") return 1; if (v == "lp") return 2; if (v == "op") return 3; if (v == "freeMps") return 4; if (v == "task") return 5; if (v == "ptf") return 6; if (v == "cb") return 7; if (v == "jsonTask") return 8; return -1; }
    /// <summary>
    /// Only "sparse" is recognized, as code 0.
    /// </summary>
    private static int String_to_symmattype_value(string v) { if (v == "sparse") return 0; return -1; }
    private static int String_to_nametype_value(string v) { if (v == "gen") return 0; if (v == "mps") return 1; if (v == "lp") return 2; return -1; }
    /// <summary>
    /// The thirteen names map to 0 through 12, ending with "svecPsdCone" as 12.
    /// </summary>
    private static int String_to_domaintype_value(string v) { if (v == "r") return 0; if (v == "rzero") return 1; if (v == "rplus") return 2; if (v == "rminus") return 3; if (v == "quadraticCone") return 4; if (v == "rquadraticCone") return 5; if (v == "primalExpCone") return 6; if (v == "dualExpCone") return 7; if (v == "primalPowerCone") return 8; if (v == "dualPowerCone") return 9; if (v == "primalGeoMeanCone") return 10; if (v == "dualGeoMeanCone") return 11; if (v == "svecPsdCone") return 12; return -1; }
    private static int String_to_conetype_value(string v) { if (v == "quad") return 0; if (v == "rquad") return 1; if (v == "pexp") return 2; if (v == "dexp") return 3; if (v == "ppow") return 4; if (v == "dpow") return 5; if (v == "zero") return 6; return -1; }
    /// <summary>
    /// "none" is 0, distinct from the -1 returned for unknown names.
    /// </summary>
    private static int String_to_compresstype_value(string v) { if (v == "none") return 0; if (v == "free") return 1; if (v == "gzip") return 2; if (v == "zstd") return 3; return -1; }
  }
}}
