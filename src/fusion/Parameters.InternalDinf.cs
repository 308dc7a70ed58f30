/*
 * Turns a parameter name given as text into an integer code for the Parameters class. A single
 * private static method does the whole lookup. It keeps no state and reads no fields, so callers
 * can use it at any time, in any order and from any thread. A name that exactly matches one of the
 * fixed entries gives that entry's number, and any other input gives -1.
 */
namespace evnerel.fusion
{

public partial class Parameters
{
    /// <summary>
    /// Returns a code from 0 to 150 when v exactly matches a known name, and -1 otherwise, so a
    /// negative result means "not found". The matching uses C#'s string ==, which is an ordinal,
    /// case-sensitive comparison. For example, "intpntMu" gives 112, but "IntpntMu" and "intpntMu "
    /// (with a trailing space) both give -1. A null or empty v matches no branch and gives -1
    /// without throwing, because == with a null operand just returns false.
    /// </summary>
    private static int String_to_internal_dinf_value(string v)
    {
        // The branches are tested from top to bottom, and the first exact match returns at once.
        // Branch order therefore does not change any result while each name appears only once. A
        // lookup costs one comparison per branch passed, so a name near the end, such as
        // "foldingBiOptimizerDualObj" giving 45, is compared against every earlier literal first.
        // The numbers are not in sequence with the branch order, so each mapping must be read from
        // its own branch. To add a name, add a branch anywhere before the final else. That else
        // must stay last, because it catches every input that matched no branch.
        if (v == "sensitivityPrimalTime")
            return 134;
        else if (v == "sensitivityDualTime")
            return 133;
        else if (v == "intpntGfeas")
            return 105;
        else if (v == "intpntMu")
            return 112;
        else if (v == "intpntTime")
            return 117;
        else if (v == "intpntInitIterTime")
            return 107;
        else if (v == "intpntFactorTime")
            return 103;
        else if (v == "intpntFormSearchTime")
            return 104;
        else if (v == "intpntInitSearchTime")
            return 108;
        else if (v == "intpntCorrectorTime")
            return 50;
        else if (v == "intpntUpdateTime")
            return 118;
        else if (v == "intpntFactorSetupTime")
            return 96;
        else if (v == "intpntFactorSchurTime")
            return 89;
        else if (v == "intpntFactorHatSchurTime")
            return 86;
        else if (v == "intpntFactorHatSchurPushTime")
            return 85;
        else if (v == "intpntFactorHatSchurPullTime")
            return 83;
        else if (v == "intpntFactorBarSchurTime")
            return 55;
        else if (v == "intpntFactorBarSchurDeTabTime")
            return 51;
        else if (v == "intpntFactorBarSchurSpTabTime")
            return 54;
        else if (v == "intpntFactorSparseLTime")
            return 100;
        else if (v == "intpntFactorSparseLUpdateLastTime")
            return 102;
        else if (v == "intpntFactorSparseLFactorLastTime")
            return 98;
        else if (v == "intpntFactorDenseLTime")
            return 78;
        else if (v == "intpntFactorDenseTime")
            return 79;
        else if (v == "intpntFactorDenseDotaTime")
            return 66;
        else if (v == "intpntFactorDenseDotaSolveTime")
            return 65;
        else if (v == "intpntFactorDenseDotatdotaTime")
            return 68;
        else if (v == "intpntFactorDenseDotlInitTime")
            return 75;
        else if (v == "intpntFactorDenseDotlFactorTime")
            return 74;
        else if (v == "intpntFactorBarSchurUpdateTime")
            return 63;
        else if (v == "intpntFactorBarSchurUpdateCompressedETime")
            return 56;
        else if (v == "intpntFactorBarSchurUpdateSparseTime")
            return 62;
        else if (v == "intpntFactorBarSchurUpdateSparseSyr2kTime")
            return 61;
        else if (v == "intpntFactorBarSchurUpdateSparseDotTime")
            return 60;
        else if (v == "intpntFactorBarSchurUpdateDenseTime")
            return 59;
        else if (v == "intpntFactorBarSchurUpdateDenseSyr2kTime")
            return 58;
        else if (v == "intpntFactorBarSchurUpdateDenseDotTime")
            return 57;
        else if (v == "intpntFactorBarSchurPushTime")
            return 53;
        else if (v == "intpntIterNonCorrectorFlops")
            return 109;
        else if (v == "intpntIterOneCorrectorFlops")
            return 110;
        else if (v == "intpntSolveTime")
            return 116;
        else if (v == "intpntIterRefTime")
            return 111;
        else if (v == "intpntSolveSparseLTime")
            return 115;
        else if (v == "intpntSolveDenseLTime")
            return 114;
        else if (v == "intpntFactorSetupFlops")
            return 91;
        else if (v == "intpntFactorSetupHatSchurFlops")
            return 94;
        else if (v == "intpntFactorSchurFlops")
            return 88;
        else if (v == "intpntFactorHatSchurFlops")
            return 81;
        else if (v == "intpntFactorHatSchurPushFlops")
            return 84;
        else if (v == "intpntFactorHatSchurPullFlops")
            return 82;
        else if (v == "intpntFactorBarSchurFlops")
            return 52;
        else if (v == "intpntFactorSparseLFlops")
            return 99;
        else if (v == "intpntFactorMlOrderSparseLFlops")
            return 87;
        else if (v == "intpntFactorGpOrderSparseLFlops")
            return 80;
        else if (v == "intpntFactorSparseLUpdateLastFlops")
            return 101;
        else if (v == "intpntFactorSparseLFactorLastFlops")
            return 97;
        else if (v == "intpntFactorDenseLFlops")
            return 77;
        else if (v == "intpntFactorDenseFlops")
            return 76;
        else if (v == "intpntFactorDenseDotaFlops")
            return 64;
        else if (v == "intpntFactorDenseDotatdotaFlops")
            return 67;
        else if (v == "intpntFactorDenseDotlFactor_initFlops")
            return 72;
        else if (v == "intpntFactorDenseDotlFactorFlops")
            return 73;
        else if (v == "intpntFactorDenseDotl11FactorFlops")
            return 69;
        else if (v == "intpntFactorDenseDotl21FactorFlops")
            return 70;
        else if (v == "intpntFactorDenseDotl22FactorFlops")
            return 71;
        else if (v == "presolvePrimalLinDepTime")
            return 126;
        else if (v == "presolveDualLinDepTime")
            return 122;
        else if (v == "presolveAcoltTime")
            return 120;
        else if (v == "presolveSetupTime")
            return 127;
        else if (v == "presolveCheckproTime")
            return 121;
        else if (v == "presolveDupconTime")
            return 123;
        else if (v == "presolveDupvarTime")
            return 124;
        else if (v == "presolveFinalTime")
            return 125;
        else if (v == "presolveSubDomvarTime")
            return 128;
        else if (v == "presolveSubRelaxTime")
            return 129;
        else if (v == "primalSimplexInftime")
            return 132;
        else if (v == "dualSimplexInftime")
            return 42;
        else if (v == "intpntGpOrderSavedFlops")
            return 106;
        else if (v == "intpntFactorSetupDetectDenseTime")
            return 90;
        else if (v == "intpntFactorSetupMlOrderTime")
            return 95;
        else if (v == "intpntFactorSetupGpOrderTime")
            return 93;
        else if (v == "intpntFactorSetupGpOrderPostTime")
            return 92;
        else if (v == "biInitTime")
            return 4;
        else if (v == "currentFoldingTime")
            return 18;
        else if (v == "currentUnfoldingTime")
            return 41;
        else if (v == "currentPresolveTime")
            return 20;
        else if (v == "currentPrrsolveEliminatorTime")
            return 21;
        else if (v == "currentPresolveLinearDependenciesTime")
            return 19;
        else if (v == "currentDualizerTime")
            return 17;
        else if (v == "currentUndualizerTime")
            return 31;
        else if (v == "currentBiInitTime")
            return 9;
        else if (v == "currentBiPrimalTime")
            return 15;
        else if (v == "currentBiDualTime")
            return 8;
        else if (v == "currentBiOptimizer64bitTime")
            return 11;
        else if (v == "currentBiOptimizer128bitTime")
            return 10;
        else if (v == "currentBiOptimizerTime")
            return 12;
        else if (v == "currentBiTime")
            return 16;
        else if (v == "currentUnfoldBiTime")
            return 40;
        else if (v == "currentUnfoldBiInitTime")
            return 33;
        else if (v == "currentUnfoldBiPrimalTime")
            return 39;
        else if (v == "currentUnfoldBiDualTime")
            return 32;
        else if (v == "currentUnfoldBiOptimizer64bitTime")
            return 35;
        else if (v == "currentUnfoldBiOptimizer128bitTime")
            return 34;
        else if (v == "currentUnfoldBiOptimizerTime")
            return 36;
        else if (v == "unfoldBiInitializeTime")
            return 148;
        else if (v == "unfoldBiPrimalTime")
            return 150;
        else if (v == "unfoldBiDualTime")
            return 147;
        else if (v == "unfoldBiOptimizerTime")
            return 149;
        else if (v == "currentUndualizeBiTime")
            return 30;
        else if (v == "currentUndualizeBiInitTime")
            return 23;
        else if (v == "currentUndualizeBiPrimalTime")
            return 29;
        else if (v == "currentUndualizeBiDualTime")
            return 22;
        else if (v == "currentUndualizeBiOptimizer64bitTime")
            return 25;
        else if (v == "currentUndualizeBiOptimizer128bitTime")
            return 24;
        else if (v == "currentUndualizeBiOptimizerTime")
            return 26;
        else if (v == "undualizeBiInitializeTime")
            return 143;
        else if (v == "undualizeBiPrimalTime")
            return 146;
        else if (v == "undualizeBiDualTime")
            return 142;
        else if (v == "undualizeBiOptimizeTime")
            return 145;
        else if (v == "undualizeBiOptimize128bitTime")
            return 144;
        else if (v == "biFactorTime")
            return 2;
        else if (v == "biFactorWork")
            return 3;
        else if (v == "moseksimngOpttimeBeforeSolve")
            return 119;
        else if (v == "simplexMakestateTime")
            return 139;
        else if (v == "simplexBasiscondition")
            return 136;
        else if (v == "simplexPrimalObj")
            return 141;
        else if (v == "simplexPrimalFeas")
            return 140;
        else if (v == "simplexDualObj")
            return 138;
        else if (v == "simplexDualFeas")
            return 137;
        else if (v == "primalDualSimplexTime")
            return 131;
        else if (v == "primalDualSimplexConvergence")
            return 130;
        else if (v == "currentBiPrimalDualSimplexTime")
            return 14;
        else if (v == "currentBiPrimalDualSimplexConvergence")
            return 13;
        else if (v == "currentUnfoldBiPrimalDualSimplexTime")
            return 38;
        else if (v == "currentUnfoldBiPrimalDualSimplexConvergence")
            return 37;
        else if (v == "currentUndualizeBiPrimalDualSimplexTime")
            return 28;
        else if (v == "currentUndualizeBiPrimalDualSimplexConvergence")
            return 27;
        else if (v == "simTicks")
            return 135;
        else if (v == "biInitialBasisCond")
            return 5;
        else if (v == "biPrimalObj")
            return 7;
        else if (v == "biDualObj")
            return 1;
        else if (v == "biPrimalFeas")
            return 6;
        else if (v == "biDualFeas")
            return 0;
        else if (v == "intpntPurifyTime")
            return 113;
        else if (v == "foldingUniqueNzRatio")
            return 49;
        else if (v == "foldingFactorNnz")
            return 48;
        else if (v == "foldingBiCrashTime")
            return 43;
        else if (v == "foldingBiOptimizerPrimalFeas")
            return 46;
        else if (v == "foldingBiOptimizerPrimalObj")
            return 47;
        else if (v == "foldingBiOptimizerDualFeas")
            return 44;
        else if (v == "foldingBiOptimizerDualObj")
            return 45;
        else
            return -1;
    }
}
} // namespace
