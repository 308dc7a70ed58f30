/*
 * Translates textual parameter values into integer codes, with one private static lookup per value
 * family: solution formats, data formats, symmetric matrix types, name types, domain types, cone
 * types and compression types. Each lookup is a chain of exact, case-sensitive string comparisons
 * and holds no state. Each returns -1 for any string it does not list, including null, since ==
 * against a literal is then false.
 */
#pragma warning disable CS1591


namespace evnerel
{
  namespace fusion
  {
    /// <summary>
    /// Class defining possible values of Fusion parameters.
    /// </summary>
    public partial class Parameters
    {
      /// <summary>
      /// Codes are local to each table: "task" yields 2 here but 5 in the data format lookup, so a
      /// code means nothing without knowing which lookup produced it.
      /// </summary>
      private static int String_to_solformat_value(string v)
      {
        if (v == "extension")
          return 0;
        else if (v == "b")
          return 1;
        else if (v == "task")
          return 2;
        else if (v == "jsonTask")
          return 3;
        
        // Unrecognised input falls through to -1, which lies outside every valid code, so callers
        // must test for it before using the result.
        return -1;
      }
      private static int String_to_dataformat_value(string v)
      {
        if (v == "extension")
          return 0;
        else if (v == "mps")
          return 1;
        else if (v == "lp")
          return 2;
        else if (v == "op")
          return 3;
        else if (v == "freeMps")
          return 4;
        else if (v == "task")
          return 5;
        else if (v == "ptf")
          return 6;
        else if (v == "cb")
          return 7;
        else if (v == "jsonTask")
          return 8;
        
        return -1;
      }
      /// <summary>
      /// Only "sparse" is recognised, so this returns either 0 or -1.
      /// </summary>
      private static int String_to_symmattype_value(string v)
      {
        if (v == "sparse")
          return 0;
        
        return -1;
      }
      private static int String_to_nametype_value(string v)
      {
        if (v == "gen")
          return 0;
        else if (v == "mps")
          return 1;
        else if (v == "lp")
          return 2;
        
        return -1;
      }
      /// <summary>
      /// Codes run from 0 to 12 in the order tested, for example "svecPsdCone" gives 12; reordering
      /// the branches would change the stored codes.
      /// </summary>
      private static int String_to_domaintype_value(string v)
      {
        if (v == "r")
          return 0;
        else if (v == "rzero")
          return 1;
        else if (v == "rplus")
          return 2;
        else if (v == "rminus")
          return 3;
        else if (v == "quadraticCone")
          return 4;
        else if (v == "rquadraticCone")
          return 5;
        else if (v == "primalExpCone")
          return 6;
        else if (v == "dualExpCone")
          return 7;
        else if (v == "primalPowerCone")
          return 8;
        else if (v == "dualPowerCone")
          return 9;
        else if (v == "primalGeoMeanCone")
          return 10;
        else if (v == "dualGeoMeanCone")
          return 11;
        else if (v == "svecPsdCone")
          return 12;
        
        return -1;
      }
      /// <summary>
      /// "zero" maps to 6 here, unrelated to "rzero", which is 1 in the domain type lookup.
      /// </summary>
      private static int String_to_conetype_value(string v)
      {
        if (v == "quad")
          return 0;
        else if (v == "rquad")
          return 1;
        else if (v == "pexp")
          return 2;
        else if (v == "dexp")
          return 3;
        else if (v == "ppow")
          return 4;
        else if (v == "dpow")
          return 5;
        else if (v == "zero")
          return 6;
        
        return -1;
      }
      /// <summary>
      /// "none" is code 0, so 0 here means no compression, not failure.
      /// </summary>
      private static int String_to_compresstype_value(string v)
      {
        if (v == "none")
          return 0;
        else if (v == "free")
          return 1;
        else if (v == "gzip")
          return 2;
        else if (v == "zstd")
          return 3;
        
        return -1;
      }
    } // END OF Parameters
  } // END OF fusion 
} // END OF Evnerel
