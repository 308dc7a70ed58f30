//
// File :      Parameters.cs
//
// Purpose : Defines the parameters module class.
//
using evnerel;
using System.IO;

namespace evnerel
{
    namespace fusion
    {
        public partial class Parameters
        {
            /// <summary>
            /// Maps a dinfitem name to its integer code through one chain of exact string
            /// comparisons, checked top to bottom until one matches. The `==` operator on strings
            /// is an ordinal, case-sensitive compare, so "BiTime" or " biTime" does not match
            /// "biTime". A null argument also compares unequal to every literal without throwing,
            /// so it reaches the final return. The numbers follow the names in character-code order
            /// rather than the order of the checks, and run from 0 to 131.
            /// </summary>
            private static int String_to_dinfitem_value(string v)
            {
              // The first check returns 0, the lowest code, because this name sorts first among
              // all the names in the chain.
              if (v == "anaProScalarizedConstraintMatrixDensity")
                return 0;
              if (v == "biTime")
                return 7;
              if (v == "biPrimalTime")
                return 6;
              if (v == "biDualTime")
                return 2;
              if (v == "biCleanTime")
                return 1;
              if (v == "biOptimizer64bitTime")
                return 4;
              // Trace of the ordering rule: "biOptimizer128bitTime" sorts before
              // "biOptimizer64bitTime" because the character '1' precedes '6'. So it gets 3 and
              // the 64-bit name gets 4, even though the 64-bit check comes first in the chain.
              if (v == "biOptimizer128bitTime")
                return 3;
              if (v == "biOptimizerTime")
                return 5;
              if (v == "concurrentTime")
                return 8;
              // The unfoldBi group (124–130) sits numerically above the undualizeBi group
              // (117–123) because "und" sorts before "unf". Adding a name inside either prefix
              // would shift the codes of every later name if the ordering rule is kept.
              if (v == "unfoldBiTime")
                return 130;
              if (v == "unfoldBiInitializeTime")
                return 125;
              if (v == "unfoldBiPrimalTime")
                return 129;
              if (v == "unfoldBiDualTime")
                return 124;
              if (v == "unfoldBiOptimizer64bitTime")
                return 127;
              if (v == "unfoldBiOptimizer128bitTime")
                return 126;
              if (v == "unfoldBiOptimizerTime")
                return 128;
              if (v == "undualizeBiTime")
                return 123;
              if (v == "undualizeBiInitializeTime")
                return 118;
              if (v == "undualizeBiPrimalTime")
                return 122;
              if (v == "undualizeBiDualTime")
                return 117;
              if (v == "undualizeBiOptimizer64bitTime")
                return 120;
              if (v == "undualizeBiOptimizer128bitTime")
                return 119;
              if (v == "undualizeBiOptimizerTime")
                return 121;
              // Within a prefix group the codes follow the suffixes in character order, not the
              // order of the checks here. For example, intpntDualFeas is 13, intpntDualObj 14 and
              // intpntTime 21.
              if (v == "intpntTime")
                return 21;
              if (v == "intpntOrderTime")
                return 17;
              if (v == "intpntSetupTime")
                return 20;
              if (v == "intpntPrimalObj")
                return 19;
              if (v == "intpntDualObj")
                return 14;
              if (v == "intpntPrimalFeas")
                return 18;
              if (v == "intpntDualFeas")
                return 13;
              if (v == "intpntOptStatus")
                return 16;
              if (v == "simTime")
                return 68;
              if (v == "simPrimalTime")
                return 67;
              if (v == "simDualTime")
                return 64;
              if (v == "simObj")
                return 66;
              if (v == "simFeas")
                return 65;
              if (v == "mioTime")
                return 49;
              if (v == "mioRootPresolveTime")
                return 45;
              if (v == "mioRootOptimizerTime")
                return 44;
              if (v == "mioRootTime")
                return 46;
              // toConicTime returns 116, which places it between the "sol" names (up to 115) and
              // the "und" names (from 117) by sort order.
              if (v == "toConicTime")
                return 116;
              if (v == "mioConstructSolutionObj")
                return 26;
              if (v == "mioInitialFeasibleSolutionObj")
                return 32;
              if (v == "mioObjInt")
                return 39;
              if (v == "mioObjBound")
                return 38;
              if (v == "mioObjRelGap")
                return 40;
              if (v == "mioObjAbsGap")
                return 37;
              if (v == "mioUserObjCut")
                return 50;
              if (v == "mioCmirSeparationTime")
                return 25;
              if (v == "mioCliqueSeparationTime")
                return 23;
              if (v == "mioKnapsackCoverSeparationTime")
                return 34;
              if (v == "mioGmiSeparationTime")
                return 29;
              if (v == "mioImpliedBoundSeparationTime")
                return 31;
              if (v == "mioLiproSeparationTime")
                return 36;
              if (v == "mioRootCutSeparationTime")
                return 43;
              // Selection and separation names in the mio group interleave by spelling. For
              // example, mioCliqueSelectionTime is 22, mioCliqueSeparationTime 23 and
              // mioCmirSelectionTime 24, because "Sel" sorts before "Sep".
              if (v == "mioCmirSelectionTime")
                return 24;
              if (v == "mioCliqueSelectionTime")
                return 22;
              if (v == "mioKnapsackCoverSelectionTime")
                return 33;
              if (v == "mioGmiSelectionTime")
                return 28;
              if (v == "mioImpliedBoundSelectionTime")
                return 30;
              if (v == "mioLiproSelectionTime")
                return 35;
              if (v == "mioRootCutSelectionTime")
                return 42;
              if (v == "mioProbingTime")
                return 41;
              if (v == "mioSymmetryDetectionTime")
                return 47;
              if (v == "optimizerTime")
                return 52;
              if (v == "optimizerTicks")
                return 51;
              if (v == "presolveTime")
                return 55;
              if (v == "mioSymmetryFactor")
                return 48;
              if (v == "mioDualBoundAfterPresolve")
                return 27;
              if (v == "presolveEliTime")
                return 53;
              if (v == "presolveLindepTime")
                return 54;
              if (v == "foldingTime")
                return 12;
              if (v == "foldingFactor")
                return 11;
              if (v == "readDataTime")
                return 62;
              if (v == "writeDataTime")
                return 131;
              // The solution-quality names use three prefixes, solBas (69–82), solItg (83–93) and
              // solItr (94–115). Each block is ordered by its suffix, so solItrNrmBars is 100 and
              // solItrNrmY is 109.
              if (v == "solItrPrimalObj")
                return 110;
              if (v == "solItrPviolcon")
                return 113;
              if (v == "solItrPviolvar")
                return 115;
              if (v == "solItrPviolbarvar")
                return 112;
              if (v == "solItrPviolcones")
                return 114;
              if (v == "solItrPviolacc")
                return 111;
              if (v == "solItrDualObj")
                return 94;
              if (v == "solItrDviolcon")
                return 97;
              if (v == "solItrDviolvar")
                return 99;
              if (v == "solItrDviolbarvar")
                return 96;
              if (v == "solItrDviolcones")
                return 98;
              if (v == "solItrDviolacc")
                return 95;
              if (v == "solItrNrmXc")
                return 107;
              if (v == "solItrNrmXx")
                return 108;
              if (v == "solItrNrmBarx")
                return 101;
              if (v == "solItrNrmY")
                return 109;
              if (v == "solItrNrmSlc")
                return 102;
              if (v == "solItrNrmSuc")
                return 105;
              if (v == "solItrNrmSlx")
                return 103;
              if (v == "solItrNrmSux")
                return 106;
              if (v == "solItrNrmSnx")
                return 104;
              if (v == "solItrNrmBars")
                return 100;
              if (v == "solBasPrimalObj")
                return 80;
              if (v == "solBasPviolcon")
                return 81;
              if (v == "solBasPviolvar")
                return 82;
              if (v == "solBasDualObj")
                return 69;
              if (v == "solBasDviolcon")
                return 70;
              if (v == "solBasDviolvar")
                return 71;
              if (v == "solBasNrmXc")
                return 77;
              if (v == "solBasNrmXx")
                return 78;
              if (v == "solBasNrmBarx")
                return 72;
              if (v == "solBasNrmY")
                return 79;
              if (v == "solBasNrmSlc")
                return 73;
              if (v == "solBasNrmSuc")
                return 75;
              if (v == "solBasNrmSlx")
                return 74;
              if (v == "solBasNrmSux")
                return 76;
              if (v == "solItgPrimalObj")
                return 86;
              if (v == "solItgPviolcon")
                return 89;
              if (v == "solItgPviolvar")
                return 93;
              if (v == "solItgPviolbarvar")
                return 88;
              if (v == "solItgPviolcones")
                return 90;
              if (v == "solItgPviolacc")
                return 87;
              if (v == "solItgPviolitg")
                return 92;
              if (v == "solItgPvioldjc")
                return 91;
              if (v == "solItgNrmXc")
                return 84;
              if (v == "solItgNrmXx")
                return 85;
              if (v == "solItgNrmBarx")
                return 83;
              // Because the chain is linear, a name near the end, such as remoteTime, is found
              // only after more than a hundred failed comparisons. The lookup cost depends on a
              // name's position in the chain, not on its code.
              if (v == "presolveTotalPrimalPerturbation")
                return 56;
              if (v == "intpntFactorNumFlops")
                return 15;
              if (v == "qcqoReformulateTime")
                return 59;
              if (v == "qcqoReformulateMaxPerturbation")
                return 58;
              if (v == "qcqoReformulateWorstCholeskyDiagScaling")
                return 61;
              if (v == "qcqoReformulateWorstCholeskyColumnScaling")
                return 60;
              if (v == "fixingMaxPerturbation")
                return 9;
              if (v == "fixingTotalPerturbation")
                return 10;
              if (v == "primalRepairPenaltyObj")
                return 57;
              // remoteTime is the last recognised name. Any string that has not matched by now,
              // including the empty string, falls through to the sentinel below.
              if (v == "remoteTime")
                return 63;
              // -1 lies outside the 0–131 range returned for recognised names, so it marks an
              // unknown, misspelt, differently cased or null name.
              return -1;
            }

            /// <summary>
            /// Maps a solformat name to its integer code with the same exact, case-sensitive
            /// comparison chain as the dinfitem lookup. Here the codes 0 to 3 follow the order of
            /// the checks rather than the alphabetical order of the names.
            /// </summary>
            private static int String_to_solformat_value(string v)
            {
              // "extension" returns 0. Whatever that format means to callers, it is the default
              // position in this small range.
              if (v == "extension")
                return 0;
              // The single-letter name "b" is compared as a whole string, so longer inputs that
              // merely start with b, such as "binary", do not match.
              if (v == "b")
                return 1;
              if (v == "task")
                return 2;
              // "jsonTask" is distinct from "task": the equality test is exact, so neither name
              // matches the other, and each gets its own code, 3 and 2.
              if (v == "jsonTask")
                return 3;
              // -1 is returned for null, empty or unrecognised input, matching the sentinel
              // convention of the dinfitem lookup above.
              return -1;
            }
        }
    }
}
