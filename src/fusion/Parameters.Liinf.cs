/*
 * Turns parameter name strings into integer codes by means of two private static lookup tables.
 * Each table is written as a chain of nested if/else tests that compare the input with one literal
 * name after another. The first name that matches gives its code, and an unmatched input gives -1.
 * The two tables do not depend on each other and share no state. A caller therefore picks the
 * table that fits the kind of name, and treats -1 as "not in this table".
 */
namespace evnerel.fusion
{
  public partial class Parameters
  {
    /// <summary>
    /// Maps one of 99 names to a code between 0 and 98. The codes in this table never repeat: each
    /// value in that range is returned by exactly one name. The list order has nothing to do with
    /// the codes. For example, "intpntLenbarvar" is tested first and yields 58, and
    /// "biExpectedNumDualPushes" yields 0 near the end. Some names also appear in the other table
    /// with different codes. For example, "undualizeBiDualIter" yields 94 here but 19 from
    /// String_to_liinfitem_value, so the two lookups can't be swapped.
    /// </summary>
    private static int String_to_internal_liinf_value(string v) {
// The C# == on strings compares ordinally and is case-sensitive. So "SimplexPrimalIter" falls
// through every test to -1, while "simplexPrimalIter" matches at the eighth test and returns 92. A
// null or empty input matches no literal and also ends at -1 without throwing. A lookup runs up to
// 99 comparisons, and misses cost the most. When adding a name, keep the closing braces on the
// last line equal in number to the else branches.
if (v == "intpntLenbarvar") { return 58; }
else { if (v == "presolveStackSize") { return 61; }
else { if (v == "intpntPeakMemoryBefore") { return 60; }
else { if (v == "intpntPeakMemoryAfter") { return 59; }
else { if (v == "intpntFactorNumNzBefore") { return 57; }
else { if (v == "intpntFactorNumNzAfter") { return 56; }
else { if (v == "intpntFactorGpOrderSavedNzs") { return 55; }
else { if (v == "simplexPrimalIter") { return 92; }
else { if (v == "simplexDualIter") { return 68; }
else { if (v == "simplexDualpurifyIter") { return 70; }
else { if (v == "simplexPrimalTicks") { return 93; }
else { if (v == "simplexDualTicks") { return 69; }
else { if (v == "simplexNumGradfreeze") { return 82; }
else { if (v == "simplexNumMovelock") { return 83; }
else { if (v == "simplexNumDualIllposedCer") { return 78; }
else { if (v == "simplexNumCand") { return 77; }
else { if (v == "simplexHotstartNumColstaInput") { return 74; }
else { if (v == "simplexHotstartNumColstaAccepted") { return 73; }
else { if (v == "simplexHotstartNumBasInput") { return 72; }
else { if (v == "simplexHotstartNumBasAccepted") { return 71; }
else { if (v == "simplexNumProgressStall") { return 86; }
else { if (v == "simplexNumRejectStepvalue") { return 89; }
else { if (v == "simplexNumRejectPivot") { return 88; }
else { if (v == "simplexNumRejectPinfeascer") { return 87; }
else { if (v == "simplexNumUnstableBases") { return 91; }
else { if (v == "simplexNumSingularBases") { return 90; }
else { if (v == "simplexNumFatalFeasibilityLoss") { return 79; }
else { if (v == "simplexNumFatalGradientStall") { return 80; }
else { if (v == "simplexNumFatalPurificationStall") { return 81; }
else { if (v == "simplexNumPrematureGradscoreweightsInit") { return 85; }
else { if (v == "simplexNumPrecisionBoost") { return 84; }
else { if (v == "simplexLuFactorTicks") { return 75; }
else { if (v == "simplexLuSolveTicks") { return 76; }
else { if (v == "primalDualSimplexPrimalIter") { return 65; }
else { if (v == "primalDualSimplexDualIter") { return 62; }
else { if (v == "primalDualSimplexPrimalNumInfeas") { return 66; }
else { if (v == "primalDualSimplexDualNumInfeas") { return 63; }
else { if (v == "primalDualSimplexNumRestarts") { return 64; }
else { if (v == "currentSimplexPrecision") { return 21; }
else { if (v == "currentSimplexStage") { return 22; }
else { if (v == "currentPrimalDualSimplexNumcon") { return 19; }
else { if (v == "currentPrimalDualSimplexNumvar") { return 20; }
else { if (v == "currentPrimalDualSimplexDualized") { return 18; }
else { if (v == "currentBiPrimalDualSimplexPrimalIter") { return 13; }
else { if (v == "currentBiPrimalDualSimplexDualIter") { return 10; }
else { if (v == "currentBiPrimalDualSimplexPrimalNumInfeas") { return 14; }
else { if (v == "currentBiPrimalDualSimplexDualNumInfeas") { return 11; }
else { if (v == "currentBiPrimalDualSimplexNumRestarts") { return 12; }
else { if (v == "currentUnfoldBiPrimalDualSimplexPrimalIter") { return 47; }
else { if (v == "currentUnfoldBiPrimalDualSimplexDualIter") { return 44; }
else { if (v == "currentUnfoldBiPrimalDualSimplexPrimalNumInfeas") { return 48; }
else { if (v == "currentUnfoldBiPrimalDualSimplexDualNumInfeas") { return 45; }
else { if (v == "currentUnfoldBiPrimalDualSimplexNumRestarts") { return 46; }
else { if (v == "currentUndualizeBiPrimalDualSimplexPrimalIter") { return 34; }
else { if (v == "currentUndualizeBiPrimalDualSimplexDualIter") { return 31; }
else { if (v == "currentUndualizeBiPrimalDualSimplexPrimalNumInfeas") { return 35; }
else { if (v == "currentUndualizeBiPrimalDualSimplexDualNumInfeas") { return 32; }
else { if (v == "currentUndualizeBiPrimalDualSimplexNumRestarts") { return 33; }
else { if (v == "refineSimplexIter") { return 67; }
else { if (v == "currentPresolveLinearDependenciesPrimal") { return 17; }
else { if (v == "currentPresolveLinearDependenciesDual") { return 16; }
else { if (v == "biExpectedNumPrimalPushes") { return 1; }
else { if (v == "biExpectedNumDualPushes") { return 0; }
else { if (v == "currentBiNumPrimalPushesRemaining") { return 6; }
else { if (v == "currentBiNumPrimalPushes") { return 5; }
else { if (v == "currentBiPrimalIter") { return 15; }
else { if (v == "currentBiNumDualPushes") { return 3; }
else { if (v == "currentBiNumDualPushesRemaining") { return 4; }
else { if (v == "currentBiDualIter") { return 2; }
else { if (v == "currentBiOptimizer64bitIter") { return 8; }
else { if (v == "currentBiOptimizer128bitIter") { return 7; }
else { if (v == "currentBiOptimizerIter") { return 9; }
else { if (v == "foldingTicks") { return 54; }
else { if (v == "foldingNnzBefore") { return 52; }
else { if (v == "foldingNnzAfter") { return 51; }
else { if (v == "foldingNnzTouched") { return 53; }
else { if (v == "foldingBiUndualizeIter") { return 50; }
else { if (v == "currentUnfoldBiNumPrimalPushesRemaining") { return 41; }
else { if (v == "currentUnfoldBiNumPrimalPushes") { return 40; }
else { if (v == "currentUnfoldBiPrimalIter") { return 49; }
else { if (v == "currentUnfoldBiNumDualPushes") { return 38; }
else { if (v == "currentUnfoldBiNumDualPushesRemaining") { return 39; }
else { if (v == "currentUnfoldBiDualIter") { return 37; }
else { if (v == "currentUnfoldBiOptimizer64bitIter") { return 43; }
else { if (v == "currentUnfoldBiOptimizer128bitIter") { return 42; }
else { if (v == "currentUndualizeBiNumPrimalPushesRemaining") { return 27; }
else { if (v == "currentUndualizeBiNumPrimalPushes") { return 26; }
else { if (v == "currentUndualizeBiPrimalIter") { return 36; }
else { if (v == "currentUndualizeBiNumDualPushes") { return 24; }
else { if (v == "currentUndualizeBiNumDualPushesRemaining") { return 25; }
else { if (v == "currentUndualizeBiDualIter") { return 23; }
else { if (v == "currentUndualizeBiOptimizer64bitIter") { return 29; }
else { if (v == "currentUndualizeBiOptimizer128bitIter") { return 28; }
else { if (v == "currentUndualizeBiOptimizerIter") { return 30; }
else { if (v == "undualizeBiNumDualPushesRemaining") { return 95; }
else { if (v == "undualizeBiDualIter") { return 94; }
else { if (v == "undualizeBiOptimizer64bitIter") { return 97; }
else { if (v == "undualizeBiOptimizer128bitIter") { return 96; }
else { if (v == "undualizeBiOptimizerIter") { return 98; }
else { return -1; }}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}
    }
    /// <summary>
    /// Maps one of 28 names to a code between 0 and 27. Each value in that range is returned by
    /// exactly one name. The mapping is separate from String_to_internal_liinf_value even where
    /// names overlap. For example, "undualizeBiOptimizer128bitIter" gives 21 here but 96 there. A
    /// name found only in the other table, such as "presolveStackSize", gives -1 here. Note the
    /// spelling "undualizeBiOptimize64bitIter", which lacks the r: only that exact string yields
    /// 20, and "undualizeBiOptimizer64bitIter" returns -1 from this table.
    /// </summary>
    private static int String_to_liinfitem_value(string v) {
// Like the other table, matching is exact and ordinal, and a null, empty or unknown input returns
// -1. Because -1 is outside 0 to 27, callers can tell a miss from a real code. For example,
// "mioAnz" is tested fourth and returns 7, and "simplexIter" is tested last and returns 18.
if (v == "anaProScalarizedConstraintMatrixNumRows") { return 2; }
else { if (v == "anaProScalarizedConstraintMatrixNumColumns") { return 0; }
else { if (v == "anaProScalarizedConstraintMatrixNumNz") { return 1; }
else { if (v == "mioAnz") { return 7; }
else { if (v == "mioPresolvedAnz") { return 12; }
else { if (v == "mioFinalAnz") { return 8; }
else { if (v == "mioSimplexIter") { return 13; }
else { if (v == "mioIntpntIter") { return 9; }
else { if (v == "mioNumPrimIllposedCer") { return 11; }
else { if (v == "mioNumDualIllposedCer") { return 10; }
else { if (v == "biPrimalIter") { return 5; }
else { if (v == "biDualIter") { return 4; }
else { if (v == "biCleanIter") { return 3; }
else { if (v == "unfoldBiPrimalIter") { return 27; }
else { if (v == "unfoldBiDualIter") { return 23; }
else { if (v == "unfoldBiOptimizer64bitIter") { return 25; }
else { if (v == "unfoldBiOptimizer128bitIter") { return 24; }
else { if (v == "undualizeBiPrimalIter") { return 22; }
else { if (v == "undualizeBiDualIter") { return 19; }
else { if (v == "undualizeBiOptimize64bitIter") { return 20; }
else { if (v == "undualizeBiOptimizer128bitIter") { return 21; }
else { if (v == "intpntFactorNumNz") { return 6; }
else { if (v == "unfoldBiOptimizerIter") { return 26; }
else { if (v == "rdNumacc") { return 14; }
else { if (v == "rdNumdjc") { return 16; }
else { if (v == "rdNumanz") { return 15; }
else { if (v == "rdNumqnz") { return 17; }
else { if (v == "simplexIter") { return 18; }
else { return -1; }}}}}}}}}}}}}}}}}}}}}}}}}}}}
    }
  }
}
