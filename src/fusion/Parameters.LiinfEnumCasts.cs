/*
 * Translates textual item names into integer codes through two independent lookups on the
 * Parameters class. The first returns fixed numeric literals written into its own branches; the
 * second returns the integer value of the matching member of the liinfitem enum. Neither method
 * calls the other, and they keep no shared state, so they can be called in any order and from any
 * thread. Both test the input against a chain of exact string equalities and fall through to -1
 * when nothing matches. Some names, such as "undualizeBiDualIter", are accepted by both, so the
 * code a caller gets depends on which method it uses.
 */
using evnerel;

namespace evnerel.fusion
{
  /**
   * Parameters class
   */
  public partial class Parameters
  {
    /// <summary>
    /// Gets its result by walking an if/else-if chain and returning the literal beside the first
    /// name that equals v. The returned numbers are not in name order and not in branch order:
    /// "simplexPrimalIter" gives 90, "simplexDualIter" gives 66, and "biExpectedNumDualPushes"
    /// gives 0. Every literal in the chain lies between 0 and 96, so a caller can read any negative
    /// result as "not found". These numbers are written directly into the code, so adding or
    /// renumbering an item means editing this chain by hand.
    /// </summary>
    private static int String_to_internal_liinf_value(string v)
    {
      // C# string == compares ordinally and is case-sensitive, with no trimming or culture rules.
      // "simplexPrimalIter" therefore matches and returns 90, while "SimplexPrimalIter" or
      // "simplexPrimalIter " with a trailing space matches no branch and reaches the final else,
      // returning -1. A null v makes every equality false rather than throwing, so null also
      // returns -1. The chain is checked top to bottom, so a name near the end costs one
      // comparison per earlier branch before its value is returned.
      if (v == "intpntLenbarvar")
        return 58;
      else if (v == "presolveStackSize")
        return 59;
      else if (v == "intpntFactorNumNzBefore")
        return 57;
      else if (v == "intpntFactorNumNzAfter")
        return 56;
      else if (v == "intpntFactorGpOrderSavedNzs")
        return 55;
      else if (v == "simplexPrimalIter")
        return 90;
      else if (v == "simplexDualIter")
        return 66;
      else if (v == "simplexDualpurifyIter")
        return 68;
      else if (v == "simplexPrimalTicks")
        return 91;
      else if (v == "simplexDualTicks")
        return 67;
      else if (v == "simplexNumGradfreeze")
        return 80;
      else if (v == "simplexNumMovelock")
        return 81;
      else if (v == "simplexNumDualIllposedCer")
        return 76;
      else if (v == "simplexNumCand")
        return 75;
      else if (v == "simplexHotstartNumColstaInput")
        return 72;
      else if (v == "simplexHotstartNumColstaAccepted")
        return 71;
      else if (v == "simplexHotstartNumBasInput")
        return 70;
      else if (v == "simplexHotstartNumBasAccepted")
        return 69;
      else if (v == "simplexNumProgressStall")
        return 84;
      else if (v == "simplexNumRejectStepvalue")
        return 87;
      else if (v == "simplexNumRejectPivot")
        return 86;
      else if (v == "simplexNumRejectPinfeascer")
        return 85;
      else if (v == "simplexNumUnstableBases")
        return 89;
      else if (v == "simplexNumSingularBases")
        return 88;
      else if (v == "simplexNumFatalFeasibilityLoss")
        return 77;
      else if (v == "simplexNumFatalGradientStall")
        return 78;
      else if (v == "simplexNumFatalPurificationStall")
        return 79;
      else if (v == "simplexNumPrematureGradscoreweightsInit")
        return 83;
      else if (v == "simplexNumPrecisionBoost")
        return 82;
      else if (v == "simplexLuFactorTicks")
        return 73;
      else if (v == "simplexLuSolveTicks")
        return 74;
      else if (v == "primalDualSimplexPrimalIter")
        return 63;
      else if (v == "primalDualSimplexDualIter")
        return 60;
      else if (v == "primalDualSimplexPrimalNumInfeas")
        return 64;
      else if (v == "primalDualSimplexDualNumInfeas")
        return 61;
      else if (v == "primalDualSimplexNumRestarts")
        return 62;
      else if (v == "currentSimplexPrecision")
        return 21;
      else if (v == "currentSimplexStage")
        return 22;
      else if (v == "currentPrimalDualSimplexNumcon")
        return 19;
      else if (v == "currentPrimalDualSimplexNumvar")
        return 20;
      else if (v == "currentPrimalDualSimplexDualized")
        return 18;
      else if (v == "currentBiPrimalDualSimplexPrimalIter")
        return 13;
      else if (v == "currentBiPrimalDualSimplexDualIter")
        return 10;
      else if (v == "currentBiPrimalDualSimplexPrimalNumInfeas")
        return 14;
      else if (v == "currentBiPrimalDualSimplexDualNumInfeas")
        return 11;
      else if (v == "currentBiPrimalDualSimplexNumRestarts")
        return 12;
      else if (v == "currentUnfoldBiPrimalDualSimplexPrimalIter")
        return 47;
      else if (v == "currentUnfoldBiPrimalDualSimplexDualIter")
        return 44;
      else if (v == "currentUnfoldBiPrimalDualSimplexPrimalNumInfeas")
        return 48;
      else if (v == "currentUnfoldBiPrimalDualSimplexDualNumInfeas")
        return 45;
      else if (v == "currentUnfoldBiPrimalDualSimplexNumRestarts")
        return 46;
      else if (v == "currentUndualizeBiPrimalDualSimplexPrimalIter")
        return 34;
      else if (v == "currentUndualizeBiPrimalDualSimplexDualIter")
        return 31;
      else if (v == "currentUndualizeBiPrimalDualSimplexPrimalNumInfeas")
        return 35;
      else if (v == "currentUndualizeBiPrimalDualSimplexDualNumInfeas")
        return 32;
      else if (v == "currentUndualizeBiPrimalDualSimplexNumRestarts")
        return 33;
      else if (v == "refineSimplexIter")
        return 65;
      else if (v == "currentPresolveLinearDependenciesPrimal")
        return 17;
      else if (v == "currentPresolveLinearDependenciesDual")
        return 16;
      else if (v == "biExpectedNumPrimalPushes")
        return 1;
      else if (v == "biExpectedNumDualPushes")
        return 0;
      else if (v == "currentBiNumPrimalPushesRemaining")
        return 6;
      else if (v == "currentBiNumPrimalPushes")
        return 5;
      else if (v == "currentBiPrimalIter")
        return 15;
      else if (v == "currentBiNumDualPushes")
        return 3;
      else if (v == "currentBiNumDualPushesRemaining")
        return 4;
      else if (v == "currentBiDualIter")
        return 2;
      else if (v == "currentBiOptimizer64bitIter")
        return 8;
      else if (v == "currentBiOptimizer128bitIter")
        return 7;
      else if (v == "currentBiOptimizerIter")
        return 9;
      else if (v == "foldingTicks")
        return 54;
      else if (v == "foldingNnzBefore")
        return 52;
      else if (v == "foldingNnzAfter")
        return 51;
      else if (v == "foldingNnzTouched")
        return 53;
      else if (v == "foldingBiUndualizeIter")
        return 50;
      else if (v == "currentUnfoldBiNumPrimalPushesRemaining")
        return 41;
      else if (v == "currentUnfoldBiNumPrimalPushes")
        return 40;
      else if (v == "currentUnfoldBiPrimalIter")
        return 49;
      else if (v == "currentUnfoldBiNumDualPushes")
        return 38;
      else if (v == "currentUnfoldBiNumDualPushesRemaining")
        return 39;
      else if (v == "currentUnfoldBiDualIter")
        return 37;
      else if (v == "currentUnfoldBiOptimizer64bitIter")
        return 43;
      else if (v == "currentUnfoldBiOptimizer128bitIter")
        return 42;
      else if (v == "currentUndualizeBiNumPrimalPushesRemaining")
        return 27;
      else if (v == "currentUndualizeBiNumPrimalPushes")
        return 26;
      else if (v == "currentUndualizeBiPrimalIter")
        return 36;
      else if (v == "currentUndualizeBiNumDualPushes")
        return 24;
      else if (v == "currentUndualizeBiNumDualPushesRemaining")
        return 25;
      else if (v == "currentUndualizeBiDualIter")
        return 23;
      else if (v == "currentUndualizeBiOptimizer64bitIter")
        return 29;
      else if (v == "currentUndualizeBiOptimizer128bitIter")
        return 28;
      else if (v == "currentUndualizeBiOptimizerIter")
        return 30;
      else if (v == "undualizeBiNumDualPushesRemaining")
        return 93;
      else if (v == "undualizeBiDualIter")
        return 92;
      else if (v == "undualizeBiOptimizer64bitIter")
        return 95;
      else if (v == "undualizeBiOptimizer128bitIter")
        return 94;
      else if (v == "undualizeBiOptimizerIter")
        return 96;
      else
        return -1;
    }

    /// <summary>
    /// Same lookup pattern as the method above, but the result is the matching liinfitem enum
    /// member cast to int rather than a literal. For example, "mioAnz" returns
    /// (int)liinfitem.mio_anz. The actual numbers therefore come from the enum declaration and
    /// follow it if members are renumbered there. The string keys are camelCase while the enum
    /// members use underscores, so each pairing is written out explicitly. A new enum member cannot
    /// be reached until a branch for it is added here.
    /// </summary>
    private static int String_to_liinfitem_value(string v)
    {
      // Matching is exact, ordinal and case-sensitive, with the first equal branch deciding the
      // result and a null or unlisted name returning -1. The names accepted here overlap only
      // partly with the other lookup. "undualizeBiDualIter" appears in both, returning 92 there
      // and (int)liinfitem.undualize_bi_dual_iter here. "simplexIter" is accepted only by this
      // method, while "simplexPrimalIter" is accepted only by the other. The spelling must match
      // each branch character for character, including entries such as
      // "undualizeBiOptimize64bitIter", where any other form falls through to -1.
      if (v == "anaProScalarizedConstraintMatrixNumRows")
        return (int)liinfitem.ana_pro_scalarized_constraint_matrix_num_rows;
      else if (v == "anaProScalarizedConstraintMatrixNumColumns")
        return (int)liinfitem.ana_pro_scalarized_constraint_matrix_num_columns;
      else if (v == "anaProScalarizedConstraintMatrixNumNz")
        return (int)liinfitem.ana_pro_scalarized_constraint_matrix_num_nz;
      else if (v == "mioAnz")
        return (int)liinfitem.mio_anz;
      else if (v == "mioPresolvedAnz")
        return (int)liinfitem.mio_presolved_anz;
      else if (v == "mioFinalAnz")
        return (int)liinfitem.mio_final_anz;
      else if (v == "mioSimplexIter")
        return (int)liinfitem.mio_simplex_iter;
      else if (v == "mioIntpntIter")
        return (int)liinfitem.mio_intpnt_iter;
      else if (v == "mioNumDualIllposedCer")
        return (int)liinfitem.mio_num_dual_illposed_cer;
      else if (v == "mioNumPrimIllposedCer")
        return (int)liinfitem.mio_num_prim_illposed_cer;
      else if (v == "biPrimalIter")
        return (int)liinfitem.bi_primal_iter;
      else if (v == "biDualIter")
        return (int)liinfitem.bi_dual_iter;
      else if (v == "biCleanIter")
        return (int)liinfitem.bi_clean_iter;
      else if (v == "unfoldBiPrimalIter")
        return (int)liinfitem.unfold_bi_primal_iter;
      else if (v == "unfoldBiDualIter")
        return (int)liinfitem.unfold_bi_dual_iter;
      else if (v == "unfoldBiOptimizer64bitIter")
        return (int)liinfitem.unfold_bi_optimizer_64bit_iter;
      else if (v == "unfoldBiOptimizer128bitIter")
        return (int)liinfitem.unfold_bi_optimizer_128bit_iter;
      else if (v == "undualizeBiPrimalIter")
        return (int)liinfitem.undualize_bi_primal_iter;
      else if (v == "undualizeBiDualIter")
        return (int)liinfitem.undualize_bi_dual_iter;
      else if (v == "undualizeBiOptimize64bitIter")
        return (int)liinfitem.undualize_bi_optimize_64bit_iter;
      else if (v == "undualizeBiOptimizer128bitIter")
        return (int)liinfitem.undualize_bi_optimizer_128bit_iter;
      else if (v == "intpntFactorNumNz")
        return (int)liinfitem.intpnt_factor_num_nz;
      else if (v == "unfoldBiOptimizerIter")
        return (int)liinfitem.unfold_bi_optimizer_iter;
      else if (v == "rdNumacc")
        return (int)liinfitem.rd_numacc;
      else if (v == "rdNumanz")
        return (int)liinfitem.rd_numanz;
      else if (v == "rdNumdjc")
        return (int)liinfitem.rd_numdjc;
      else if (v == "rdNumqnz")
        return (int)liinfitem.rd_numqnz;
      else if (v == "simplexIter")
        return (int)liinfitem.simplex_iter;
      else
        return -1;
    }
  }
}
