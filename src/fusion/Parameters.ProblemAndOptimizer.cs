/*
 * Maps text names of solver settings to the integer values of the matching enumeration members,
 * with one private static method per enumeration. Each method tests the input against a fixed set
 * of camelCase names in turn and returns the underlying value of the enum member with the matching
 * snake_case name, or -1 when no name matches. The methods share no state, do not call each other,
 * and can be used in any order. The same text can appear in several methods, so the result depends
 * on which method is called.
 */
using System;
 
namespace evnerel.fusion
{
  public partial class Parameters
  {
    /// <summary>
    /// Uses C# string equality, so matching is ordinal and case-sensitive: "primAndDualFeas"
    /// returns (int)prosta.prim_and_dual_feas, but "PrimAndDualFeas" or "prim_and_dual_feas" falls
    /// through to -1.
    /// </summary>
    private static int String_to_prosta_value(String v)
    {
      if ( v == "unknown" )
        return (int)prosta.unknown;
      else if ( v == "primAndDualFeas" )
        return (int)prosta.prim_and_dual_feas;
      else if ( v == "primFeas" )
        return (int)prosta.prim_feas;
      else if ( v == "dualFeas" )
        return (int)prosta.dual_feas;
      else if ( v == "primInfeas" )
        return (int)prosta.prim_infeas;
      else if ( v == "dualInfeas" )
        return (int)prosta.dual_infeas;
      else if ( v == "primAndDualInfeas" )
        return (int)prosta.prim_and_dual_infeas;
      else if ( v == "illPosed" )
        return (int)prosta.ill_posed;
      else if ( v == "primInfeasOrUnbounded" )
        return (int)prosta.prim_infeas_or_unbounded;
      // Reached by any unlisted name, including null and the empty string, because comparing null
      // with a literal is false rather than an exception. Callers must check for -1 before
      // treating the result as a prosta value.
      return -1;
    }

    /// <summary>
    /// The value for "mixed" comes from problemtype and has nothing to do with the "mixedInt" entry
    /// in the optimizer mapping, because each method only looks at its own list.
    /// </summary>
    private static int String_to_problemtype_value(String v)
    {
      if ( v == "lo" )
        return (int)problemtype.lo;
      else if ( v == "qo" )
        return (int)problemtype.qo;
      else if ( v == "qcqo" )
        return (int)problemtype.qcqo;
      else if ( v == "conic" )
        return (int)problemtype.conic;
      else if ( v == "mixed" )
        return (int)problemtype.mixed;
      // An input with surrounding spaces, such as " lo", matches nothing and also returns -1,
      // because the text is not trimmed.
      return -1;
    }

    private static int String_to_problemitem_value(String v)
    {
      if ( v == "var" )
        return (int)problemitem.var;
      else if ( v == "con" )
        return (int)problemitem.con;
      else if ( v == "cone" )
        return (int)problemitem.cone;
      return -1;
    }

    /// <summary>
    /// The name "invalidType" maps to an ordinary enum value, so it is a successful lookup, while
    /// an unknown name gives the -1 sentinel.
    /// </summary>
    private static int String_to_parametertype_value(String v)
    {
      if ( v == "invalidType" )
        return (int)parametertype.invalid_type;
      else if ( v == "douType" )
        return (int)parametertype.dou_type;
      else if ( v == "intType" )
        return (int)parametertype.int_type;
      else if ( v == "strType" )
        return (int)parametertype.str_type;
      return -1;
    }

    /// <summary>
    /// The compound name "roundAndPerturb" is checked as a whole and gives round_and_perturb. A
    /// prefix such as "round" only matches its own entry.
    /// </summary>
    private static int String_to_fixingmethod_value(String v)
    {
      if ( v == "perturb" )
        return (int)fixingmethod.perturb;
      else if ( v == "round" )
        return (int)fixingmethod.round;
      else if ( v == "roundAndPerturb" )
        return (int)fixingmethod.round_and_perturb;
      else if ( v == "direct" )
        return (int)fixingmethod.direct;
      return -1;
    }

    /// <summary>
    /// The name "off" also appears in the presolve and on/off mappings, but here it gives
    /// foldingmode.off. Only the enumeration that belongs to this method is used.
    /// </summary>
    private static int String_to_foldingmode_value(String v)
    {
      if ( v == "off" )
        return (int)foldingmode.off;
      else if ( v == "free" )
        return (int)foldingmode.free;
      else if ( v == "force" )
        return (int)foldingmode.force;
      return -1;
    }

    /// <summary>
    /// Unlike the folding mapping, this one accepts "on" and has no "force", so "force" returns -1
    /// here.
    /// </summary>
    private static int String_to_presolvemode_value(String v)
    {
      if ( v == "off" )
        return (int)presolvemode.off;
      else if ( v == "on" )
        return (int)presolvemode.on;
      else if ( v == "free" )
        return (int)presolvemode.free;
      return -1;
    }

    /// <summary>
    /// The names "tryGraphpar" and "forceGraphpar" map to try_graphpar and force_graphpar, so each
    /// camelCase capital becomes an underscore in the enum name.
    /// </summary>
    private static int String_to_orderingtype_value(String v)
    {
      if ( v == "free" )
        return (int)orderingtype.free;
      else if ( v == "appminloc" )
        return (int)orderingtype.appminloc;
      else if ( v == "experimental" )
        return (int)orderingtype.experimental;
      else if ( v == "tryGraphpar" )
        return (int)orderingtype.try_graphpar;
      else if ( v == "forceGraphpar" )
        return (int)orderingtype.force_graphpar;
      else if ( v == "none" )
        return (int)orderingtype.none;
      return -1;
    }

    /// <summary>
    /// The longest chain of the group. A match is found only after the names listed before it fail,
    /// so "mixedInt" is compared ten times before it returns (int)optimizertype.mixed_int.
    /// </summary>
    private static int String_to_optimizertype_value(String v)
    {
      if ( v == "free" )
        return (int)optimizertype.free;
      else if ( v == "intpnt" )
        return (int)optimizertype.intpnt;
      else if ( v == "deprecatedIntpnt" )
        return (int)optimizertype.deprecated_intpnt;
      else if ( v == "conic" )
        return (int)optimizertype.conic;
      else if ( v == "primalSimplex" )
        return (int)optimizertype.primal_simplex;
      else if ( v == "dualSimplex" )
        return (int)optimizertype.dual_simplex;
      else if ( v == "primalDualSimplex" )
        return (int)optimizertype.primal_dual_simplex;
      else if ( v == "freeSimplex" )
        return (int)optimizertype.free_simplex;
      else if ( v == "concurrent" )
        return (int)optimizertype.concurrent;
      else if ( v == "mixedInt" )
        return (int)optimizertype.mixed_int;
      return -1;
    }

    /// <summary>
    /// Accepts exactly "on" and "off". Other spellings such as "true", "1" or "ON" return -1.
    /// </summary>
    private static int String_to_onoffkey_value(String v)
    {
      if ( v == "on" )
        return (int)onoffkey.on;
      else if ( v == "off" )
        return (int)onoffkey.off;
      return -1;
    }

    /// <summary>
    /// Only the full words are recognised, so the abbreviations "min" and "max" return -1.
    /// </summary>
    private static int String_to_objsense_value(String v)
    {
      if ( v == "minimize" )
        return (int)objsense.minimize;
      else if ( v == "maximize" )
        return (int)objsense.maximize;
      return -1;
    }

    private static int String_to_mpsformat_value(String v)
    {
      if ( v == "strict" )
        return (int)mpsformat.strict;
      else if ( v == "relaxed" )
        return (int)mpsformat.relaxed;
      else if ( v == "free" )
        return (int)mpsformat.free;
      else if ( v == "cplex" )
        return (int)mpsformat.cplex;
      return -1;
    }

    /// <summary>
    /// The name "pseudocost" here gives miovarseltype.pseudocost, while the branch direction
    /// mapping turns the same text into branchdir.pseudocost.
    /// </summary>
    private static int String_to_miovarseltype_value(String v)
    {
      if ( v == "free" )
        return (int)miovarseltype.free;
      else if ( v == "pseudocost" )
        return (int)miovarseltype.pseudocost;
      else if ( v == "strong" )
        return (int)miovarseltype.strong;
      return -1;
    }

    private static int String_to_mionodeseltype_value(String v)
    {
      if ( v == "free" )
        return (int)mionodeseltype.free;
      else if ( v == "first" )
        return (int)mionodeseltype.first;
      else if ( v == "best" )
        return (int)mionodeseltype.best;
      else if ( v == "pseudo" )
        return (int)mionodeseltype.pseudo;
      return -1;
    }

    /// <summary>
    /// Has only two entries, so any value other than "ignored" or "satisfied" gives -1.
    /// </summary>
    private static int String_to_miomode_value(String v)
    {
      if ( v == "ignored" )
        return (int)miomode.ignored;
      else if ( v == "satisfied" )
        return (int)miomode.satisfied;
      return -1;
    }

    /// <summary>
    /// The name "itgRel" must be checked in full. Because the comparison is whole-string equality,
    /// "itg" cannot match its longer form.
    /// </summary>
    private static int String_to_miocontsoltype_value(String v)
    {
      if ( v == "none" )
        return (int)miocontsoltype.none;
      else if ( v == "root" )
        return (int)miocontsoltype.root;
      else if ( v == "itg" )
        return (int)miocontsoltype.itg;
      else if ( v == "itgRel" )
        return (int)miocontsoltype.itg_rel;
      return -1;
    }

    private static int String_to_miodatapermmethod_value(String v)
    {
      if ( v == "none" )
        return (int)miodatapermmethod.none;
      else if ( v == "cyclicShift" )
        return (int)miodatapermmethod.cyclic_shift;
      else if ( v == "random" )
        return (int)miodatapermmethod.random;
      return -1;
    }

    /// <summary>
    /// The SDP names keep their internal capitals, so "diagSdp" gives diag_sdp, and "diagSDP"
    /// returns -1.
    /// </summary>
    private static int String_to_miqcqoreformmethod_value(String v)
    {
      if ( v == "free" )
        return (int)miqcqoreformmethod.free;
      else if ( v == "none" )
        return (int)miqcqoreformmethod.none;
      else if ( v == "linearization" )
        return (int)miqcqoreformmethod.linearization;
      else if ( v == "eigenValMethod" )
        return (int)miqcqoreformmethod.eigen_val_method;
      else if ( v == "diagSdp" )
        return (int)miqcqoreformmethod.diag_sdp;
      else if ( v == "relaxSdp" )
        return (int)miqcqoreformmethod.relax_sdp;
      return -1;
    }

    /// <summary>
    /// Eight names are accepted, and "rootLp" gives root_lp. As in the other methods, anything
    /// outside the list, null included, ends at the final return of -1.
    /// </summary>
    private static int String_to_branchdir_value(String v)
    {
      if ( v == "free" )
        return (int)branchdir.free;
      else if ( v == "up" )
        return (int)branchdir.up;
      else if ( v == "down" )
        return (int)branchdir.down;
      else if ( v == "near" )
        return (int)branchdir.near;
      else if ( v == "far" )
        return (int)branchdir.far;
      else if ( v == "rootLp" )
        return (int)branchdir.root_lp;
      else if ( v == "guided" )
        return (int)branchdir.guided;
      else if ( v == "pseudocost" )
        return (int)branchdir.pseudocost;
      return -1;
    }
  }
}
