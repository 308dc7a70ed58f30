/*
 * Converts a textual parameter name into the integer code it stands for, for use inside the
 * Parameters class. The method compares the name against a fixed series of string literals and
 * returns the code paired with the first literal it equals. A name that matches no literal
 * produces -1. Nothing is cached or shared between calls, so calls can come in any order.
 */
namespace evnerel
{
  namespace fusion
  {
    public partial class Parameters
    {
      /// <summary>
      /// Walks the comparisons from top to bottom and returns on the first equal literal. The cost
      /// is linear in the position of the match: a name near the end, such as "biDualFeas", goes
      /// through more than a hundred failed comparisons before it returns 0. Being private and
      /// static, it can only be reached from code inside Parameters and does not read any instance
      /// state.
      /// </summary>
      private static int String_to_internal_dinf_value(string v)
      {
        // The == operator on strings is an ordinal, case-sensitive comparison, so
        // "SensitivityPrimalTime" or a name with surrounding spaces falls through to -1. A null
        // argument also equals none of the literals and so produces -1 rather than an exception.
        if (v == "sensitivityPrimalTime") {return 136;}
        if (v == "sensitivityDualTime") {return 135;}
        if (v == "intpntGfeas") {return 105;}
        if (v == "intpntMu") {return 114;}
        if (v == "intpntIpfacFactorTime") {return 109;}
        if (v == "intpntIpfacSolveTime") {return 110;}
        if (v == "intpntTime") {return 119;}
        if (v == "intpntInitIterTime") {return 107;}
        if (v == "intpntFactorTime") {return 103;}
        if (v == "intpntInitSearchTime") {return 108;}
        if (v == "intpntFormSearchTime") {return 104;}
        // The returned codes do not follow the order of the checks: 136 comes just before 135
        // here, and 50 comes after 104. Because of this, a new entry can go anywhere in the list.
        // Only the pairing between a name and its code has to be kept.
        if (v == "intpntCorrectorTime") {return 50;}
        if (v == "intpntUpdateTime") {return 120;}
        if (v == "intpntFactorSetupTime") {return 96;}
        if (v == "intpntFactorSchurTime") {return 89;}
        if (v == "intpntFactorHatSchurTime") {return 86;}
        if (v == "intpntFactorHatSchurPushTime") {return 85;}
        if (v == "intpntFactorHatSchurPullTime") {return 83;}
        if (v == "intpntFactorBarSchurTime") {return 55;}
        if (v == "intpntFactorBarSchurDeTabTime") {return 51;}
        if (v == "intpntFactorBarSchurSpTabTime") {return 54;}
        if (v == "intpntFactorSparseLTime") {return 100;}
        if (v == "intpntFactorSparseLUpdateLastTime") {return 102;}
        if (v == "intpntFactorSparseLFactorLastTime") {return 98;}
        if (v == "intpntFactorDenseLTime") {return 78;}
        if (v == "intpntFactorDenseTime") {return 79;}
        if (v == "intpntFactorDenseDotaTime") {return 66;}
        if (v == "intpntFactorDenseDotaSolveTime") {return 65;}
        if (v == "intpntFactorDenseDotatdotaTime") {return 68;}
        if (v == "intpntFactorDenseDotlInitTime") {return 75;}
        if (v == "intpntFactorDenseDotlFactorTime") {return 74;}
        if (v == "intpntFactorBarSchurUpdateTime") {return 63;}
        if (v == "intpntFactorBarSchurUpdateCompressedETime") {return 56;}
        if (v == "intpntFactorBarSchurUpdateSparseTime") {return 62;}
        if (v == "intpntFactorBarSchurUpdateSparseSyr2kTime") {return 61;}
        if (v == "intpntFactorBarSchurUpdateSparseDotTime") {return 60;}
        if (v == "intpntFactorBarSchurUpdateDenseTime") {return 59;}
        if (v == "intpntFactorBarSchurUpdateDenseSyr2kTime") {return 58;}
        if (v == "intpntFactorBarSchurUpdateDenseDotTime") {return 57;}
        if (v == "intpntFactorBarSchurPushTime") {return 53;}
        // Entries ending in Flops and in Time are separate keys with their own codes, even where
        // the rest of the name is shared. For example, "intpntFactorSetupTime" gives 96 and
        // "intpntFactorSetupFlops" gives 91.
        if (v == "intpntIterNonCorrectorFlops") {return 111;}
        if (v == "intpntIterOneCorrectorFlops") {return 112;}
        if (v == "intpntSolveTime") {return 118;}
        if (v == "intpntIterRefTime") {return 113;}
        if (v == "intpntSolveSparseLTime") {return 117;}
        if (v == "intpntSolveDenseLTime") {return 116;}
        if (v == "intpntFactorSetupFlops") {return 91;}
        if (v == "intpntFactorSetupHatSchurFlops") {return 94;}
        if (v == "intpntFactorSchurFlops") {return 88;}
        if (v == "intpntFactorHatSchurFlops") {return 81;}
        if (v == "intpntFactorHatSchurPushFlops") {return 84;}
        if (v == "intpntFactorHatSchurPullFlops") {return 82;}
        if (v == "intpntFactorBarSchurFlops") {return 52;}
        if (v == "intpntFactorSparseLFlops") {return 99;}
        if (v == "intpntFactorMlOrderSparseLFlops") {return 87;}
        if (v == "intpntFactorGpOrderSparseLFlops") {return 80;}
        if (v == "intpntFactorSparseLUpdateLastFlops") {return 101;}
        if (v == "intpntFactorSparseLFactorLastFlops") {return 97;}
        if (v == "intpntFactorDenseLFlops") {return 77;}
        if (v == "intpntFactorDenseFlops") {return 76;}
        if (v == "intpntFactorDenseDotaFlops") {return 64;}
        if (v == "intpntFactorDenseDotatdotaFlops") {return 67;}
        // This literal mixes an underscore into the camel-case name, so a caller must pass
        // "intpntFactorDenseDotlFactor_initFlops" exactly as written for the lookup to succeed.
        if (v == "intpntFactorDenseDotlFactor_initFlops") {return 72;}
        if (v == "intpntFactorDenseDotlFactorFlops") {return 73;}
        if (v == "intpntFactorDenseDotl11FactorFlops") {return 69;}
        if (v == "intpntFactorDenseDotl21FactorFlops") {return 70;}
        if (v == "intpntFactorDenseDotl22FactorFlops") {return 71;}
        if (v == "presolvePrimalLinDepTime") {return 128;}
        if (v == "presolveDualLinDepTime") {return 124;}
        if (v == "presolveAcoltTime") {return 122;}
        if (v == "presolveSetupTime") {return 129;}
        if (v == "presolveCheckproTime") {return 123;}
        if (v == "presolveDupconTime") {return 125;}
        if (v == "presolveDupvarTime") {return 126;}
        if (v == "presolveFinalTime") {return 127;}
        if (v == "presolveSubDomvarTime") {return 130;}
        if (v == "presolveSubRelaxTime") {return 131;}
        if (v == "primalSimplexInftime") {return 134;}
        if (v == "dualSimplexInftime") {return 42;}
        if (v == "intpntGpOrderSavedFlops") {return 106;}
        if (v == "intpntFactorSetupDetectDenseTime") {return 90;}
        if (v == "intpntFactorSetupMlOrderTime") {return 95;}
        if (v == "intpntFactorSetupGpOrderTime") {return 93;}
        if (v == "intpntFactorSetupGpOrderPostTime") {return 92;}
        // A name that is added a second time further down is never reached, because the earlier
        // comparison returns first. Adding an entry therefore needs a check that its literal is
        // not already present above.
        if (v == "biInitTime") {return 4;}
        if (v == "currentFoldingTime") {return 18;}
        if (v == "currentUnfoldingTime") {return 41;}
        if (v == "currentPresolveTime") {return 20;}
        // The literal is spelled "currentPrrsolveEliminatorTime", and only that exact spelling
        // maps to 21. "currentPresolveEliminatorTime" is not in the list and returns -1.
        if (v == "currentPrrsolveEliminatorTime") {return 21;}
        if (v == "currentPresolveLinearDependenciesTime") {return 19;}
        if (v == "currentDualizerTime") {return 17;}
        if (v == "currentUndualizerTime") {return 31;}
        if (v == "currentBiInitTime") {return 9;}
        if (v == "currentBiPrimalTime") {return 15;}
        if (v == "currentBiDualTime") {return 8;}
        // The digits are part of the key: "currentBiOptimizer64bitTime" yields 11 and
        // "currentBiOptimizer128bitTime" yields 10. A key without a width,
        // "currentBiOptimizerTime", has its own code, 12.
        if (v == "currentBiOptimizer64bitTime") {return 11;}
        if (v == "currentBiOptimizer128bitTime") {return 10;}
        if (v == "currentBiOptimizerTime") {return 12;}
        if (v == "currentBiTime") {return 16;}
        if (v == "currentUnfoldBiTime") {return 40;}
        if (v == "currentUnfoldBiInitTime") {return 33;}
        if (v == "currentUnfoldBiPrimalTime") {return 39;}
        if (v == "currentUnfoldBiDualTime") {return 32;}
        if (v == "currentUnfoldBiOptimizer64bitTime") {return 35;}
        if (v == "currentUnfoldBiOptimizer128bitTime") {return 34;}
        if (v == "currentUnfoldBiOptimizerTime") {return 36;}
        if (v == "unfoldBiInitializeTime") {return 146;}
        if (v == "unfoldBiPrimalTime") {return 148;}
        if (v == "unfoldBiDualTime") {return 145;}
        if (v == "unfoldBiOptimizerTime") {return 147;}
        if (v == "currentUndualizeBiTime") {return 30;}
        if (v == "currentUndualizeBiInitTime") {return 23;}
        if (v == "currentUndualizeBiPrimalTime") {return 29;}
        if (v == "currentUndualizeBiDualTime") {return 22;}
        if (v == "currentUndualizeBiOptimizer64bitTime") {return 25;}
        if (v == "currentUndualizeBiOptimizer128bitTime") {return 24;}
        if (v == "currentUndualizeBiOptimizerTime") {return 26;}
        // These keys use "Initialize" and "Optimize", while the current* keys above use "Init" and
        // "Optimizer". Each spelling matches only its own literal.
        if (v == "undualizeBiInitializeTime") {return 141;}
        if (v == "undualizeBiPrimalTime") {return 144;}
        if (v == "undualizeBiDualTime") {return 140;}
        if (v == "undualizeBiOptimizeTime") {return 143;}
        if (v == "undualizeBiOptimize128bitTime") {return 142;}
        if (v == "biFactorTime") {return 2;}
        if (v == "biFactorWork") {return 3;}
        // The name begins with "evnerel" in lower case followed by "simng"; lookups must match
        // that casing exactly.
        if (v == "moseksimngOpttimeBeforeSolve") {return 121;}
        // The list also holds keys that do not end in Time or Flops, such as condition,
        // convergence, objective and feasibility names. They are resolved the same way, by exact
        // match only.
        if (v == "simplexMakestateTime") {return 139;}
        if (v == "simplexBasiscondition") {return 138;}
        if (v == "primalDualSimplexTime") {return 133;}
        if (v == "primalDualSimplexConvergence") {return 132;}
        if (v == "currentBiPrimalDualSimplexTime") {return 14;}
        if (v == "currentBiPrimalDualSimplexConvergence") {return 13;}
        if (v == "currentUnfoldBiPrimalDualSimplexTime") {return 38;}
        if (v == "currentUnfoldBiPrimalDualSimplexConvergence") {return 37;}
        if (v == "currentUndualizeBiPrimalDualSimplexTime") {return 28;}
        if (v == "currentUndualizeBiPrimalDualSimplexConvergence") {return 27;}
        if (v == "simTicks") {return 137;}
        if (v == "biInitialBasisCond") {return 5;}
        if (v == "biPrimalObj") {return 7;}
        if (v == "biDualObj") {return 1;}
        if (v == "biPrimalFeas") {return 6;}
        // A result of 0 is a valid code here. Callers must therefore test for -1 to detect an
        // unknown name, not for zero.
        if (v == "biDualFeas") {return 0;}
        if (v == "intpntPurifyTime") {return 115;}
        if (v == "foldingUniqueNzRatio") {return 49;}
        if (v == "foldingFactorNnz") {return 48;}
        if (v == "foldingBiCrashTime") {return 43;}
        if (v == "foldingBiOptimizerPrimalFeas") {return 46;}
        if (v == "foldingBiOptimizerPrimalObj") {return 47;}
        if (v == "foldingBiOptimizerDualFeas") {return 44;}
        if (v == "foldingBiOptimizerDualObj") {return 45;}
        // Reached only when no literal equals the argument, which covers unknown names, wrong
        // case, and null. Because -1 lies outside the non-negative codes returned above, it cannot
        // be confused with a real entry.
        return -1;
      }
    }
  }
}  // end of package evnerel.fusion
