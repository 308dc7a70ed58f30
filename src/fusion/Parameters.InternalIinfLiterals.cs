/*
 * Translates a fixed set of names into integer codes for the partial class Parameters, using a
 * chain of exact string comparisons. The private static method keeps no state, so other members of
 * Parameters can call it at any time and in any order. A recognised name yields a code between 0
 * and 166, and anything else yields -1. Callers must check for -1 before treating the result as a
 * valid code.
 */
namespace evnerel
{
    namespace fusion
    {

        public partial class Parameters
        {
            /// <summary>
            /// Gets its result by testing the input against each literal from top to bottom and
            /// returning the code on the first match. Each of the 167 names maps to its own code,
            /// and every value from 0 through 166 is used exactly once. That means a new entry
            /// cannot reuse an existing number without making two names share a code. The search is
            /// linear, so names near the bottom cost the most. For example,
            /// "foldingBiDualObjInfoIsValid" is only found after 166 failed comparisons.
            /// </summary>
            private static int String_to_internal_iinf_value(string v)
            {
                // String equality here is ordinal and case-sensitive, with no trimming.
                // "versionMajor" returns 164, but "VersionMajor" or "versionMajor " falls through
                // every test and returns -1. A null argument also compares unequal to every
                // literal, so it returns -1 rather than throwing.
                if (v == "versionMajor") return 164;
                if (v == "versionMinor") return 165;
                if (v == "versionRevision") return 166;
                // The codes do not follow the order of the lines. This line returns 4 while its
                // neighbours return 166 and 53, so a code cannot be inferred from a name's
                // position in the chain. When an entry is edited, the number written beside that
                // name is the only source of its value.
                if (v == "currentFloatPrecision") return 4;
                if (v == "mioNumContSolves") return 53;
                if (v == "presolveLindepWork") return 85;
                if (v == "presolveLindepPivots") return 83;
                if (v == "presolveLindepSkipped") return 84;
                if (v == "presolveNumPrimalLinDepAttempts") return 91;
                if (v == "presolveNumPrimalLinDepSuccessAttempts") return 92;
                if (v == "presolveNumDualLinDepAttempts") return 87;
                if (v == "presolveNumDualLinDepSuccessAttempts") return 88;
                if (v == "presolveOutofspace") return 110;
                if (v == "optObjectiveSense") return 55;
                // Worked trace for "optimizer": the fourteen comparisons before this line fail,
                // and this one matches and returns 56. Moving this line earlier would make the
                // lookup faster but would not change the result.
                if (v == "optimizer") return 56;
                if (v == "intpntMaxNumCorrectors") return 31;
                if (v == "intpntNumCorrectorsComputed") return 35;
                if (v == "intpntNumCorrectorsEmployed") return 36;
                if (v == "intpntFirRefIter") return 29;
                if (v == "intpntNumRefSteps") return 37;
                if (v == "intpntFactorSchurNumDup") return 27;
                if (v == "intpntFactorSchurNumBlk") return 26;
                if (v == "intpntFactorSchurMinBlkDim") return 25;
                if (v == "intpntFactorSchurMaxBlkDim") return 24;
                if (v == "intpntFactorSchurNumSingular") return 28;
                if (v == "intpntFactorDim") return 14;
                if (v == "intpntFactorLDim") return 15;
                if (v == "intpntFactorOrderMlLNumDense") return 23;
                if (v == "intpntFactorOrderMlLMaxHeight") return 22;
                if (v == "intpntFactorOrderGpLMaxHeight") return 21;
                if (v == "intpntFactorNumDenseA") return 17;
                if (v == "intpntFactorNumDenseADup") return 18;
                if (v == "intpntFactorNumDenseW") return 19;
                if (v == "intpntNumcon") return 44;
                if (v == "intpntNumvar") return 51;
                if (v == "intpntNumbarvar") return 38;
                if (v == "intpntNumblo") return 41;
                if (v == "intpntNumbup") return 43;
                if (v == "intpntNumbfr") return 39;
                if (v == "intpntNumbfx") return 40;
                if (v == "intpntNumcone") return 45;
                if (v == "intpntNumconevar") return 46;
                if (v == "intpntNumbndcone") return 42;
                if (v == "intpntNumrqcones") return 50;
                if (v == "intpntNumqcones") return 49;
                if (v == "intpntNumpexpcones") return 47;
                if (v == "intpntNumppowcones") return 48;
                if (v == "intpntMinconedim") return 34;
                if (v == "intpntMaxconedim") return 33;
                if (v == "intpntMaxbarvardim") return 32;
                // The counters under the presolveNum prefix take codes from 95 to 109, and those
                // under presolveFnum below take 62 to 76. Names that differ by one letter, such as
                // presolveNumcon (99) and presolveFnumcon (66), therefore resolve to unrelated
                // codes. A caller that builds names by concatenation must produce the exact
                // spelling.
                if (v == "presolveNumcon") return 99;
                if (v == "presolveNumcfr") return 95;
                if (v == "presolveNumcfx") return 96;
                if (v == "presolveNumclo") return 97;
                if (v == "presolveNumcup") return 101;
                if (v == "presolveNumcra") return 100;
                if (v == "presolveNumcnl") return 98;
                if (v == "presolveNumvar") return 103;
                if (v == "presolveNumvfr") return 104;
                if (v == "presolveNumvfx") return 105;
                if (v == "presolveNumvlo") return 106;
                if (v == "presolveNumvup") return 109;
                if (v == "presolveNumvra") return 108;
                if (v == "presolveNumvnl") return 107;
                if (v == "presolveNumnza") return 102;
                if (v == "presolveFnumcon") return 66;
                if (v == "presolveFnumcfr") return 62;
                if (v == "presolveFnumcfx") return 63;
                if (v == "presolveFnumclo") return 64;
                if (v == "presolveFnumcup") return 68;
                if (v == "presolveFnumcra") return 67;
                if (v == "presolveFnumcnl") return 65;
                if (v == "presolveFnumvar") return 70;
                if (v == "presolveFnumvfr") return 71;
                if (v == "presolveFnumvfx") return 72;
                if (v == "presolveFnumvlo") return 73;
                if (v == "presolveFnumvup") return 76;
                if (v == "presolveFnumvra") return 75;
                if (v == "presolveFnumvnl") return 74;
                if (v == "presolveFnumnza") return 69;
                if (v == "presolveNumElimns") return 90;
                if (v == "presolveEliNumTries") return 61;
                if (v == "presolveEliNumFreedCon") return 59;
                if (v == "presolveEliNumFreedConTotal") return 60;
                if (v == "presolveLindepNumTries") return 81;
                if (v == "presolveNumPrimalLinDeps") return 93;
                if (v == "presolveNumDualLinDeps") return 89;
                if (v == "presolveForceConNum") return 77;
                if (v == "presolveForceConNumVar") return 78;
                if (v == "presolveForceVarNum") return 79;
                if (v == "presolveForceVarNumCon") return 80;
                if (v == "presolvePivOnConNum") return 111;
                if (v == "presolveNumDouBlocks") return 86;
                if (v == "presolveNumSimplifiedDouBlocks") return 94;
                if (v == "presolveSizeSimplifiedDouBlocks") return 115;
                if (v == "presolveAccNumDupVarInNrmtwo") return 58;
                if (v == "presolveAccNumDoubletonChainInNrmtwo") return 57;
                // These two intpntFactor entries sit apart from the other intpntFactor names
                // above, yet their codes 16 and 20 fall inside that group's range of 14 to 28.
                // Grouping by line is cosmetic, and only the literal-to-number pairing matters.
                if (v == "intpntFactorNum") return 16;
                if (v == "intpntFactorNumSolve") return 20;
                if (v == "simplexPrimalHotstartNumBasics") return 153;
                if (v == "simplexPrimalHotstartBasisRank") return 152;
                if (v == "simplexDualHotstartNumBasics") return 138;
                if (v == "simplexDualHotstartBasisRank") return 137;
                if (v == "intpntGpOrderEmployed") return 30;
                if (v == "numLuFactorizations") return 54;
                if (v == "presolvePwlNumVariables") return 114;
                if (v == "presolvePwlMinNumBreakpoints") return 113;
                if (v == "presolvePwlMaxNumBreakpoints") return 112;
                if (v == "intpntSolutionStatus") return 52;
                if (v == "simplexSolutionStatus") return 163;
                if (v == "primalDualSimplexSolutionStatus") return 116;
                if (v == "simplexPwlNumPotential") return 159;
                if (v == "simplexPwlNumUsed") return 160;
                if (v == "simplexPwlNumVariables") return 161;
                if (v == "simplexPwlMinNumBreakpoints") return 158;
                if (v == "simplexPwlMaxNumBreakpoints") return 156;
                if (v == "simplexPwlMaxNz") return 157;
                if (v == "simplexPwlNzReduction") return 162;
                if (v == "simplexHotstart") return 141;
                if (v == "simplexHotstartTasksource") return 142;
                if (v == "simplexHotstartTasksourceBasis") return 143;
                if (v == "simplexHotstartTasksourceBasisDistance") return 144;
                if (v == "simplexHotstartTasksourceFactor") return 146;
                if (v == "simplexHotstartTasksourceDualSteepestEdgeWeights") return 145;
                if (v == "simplexHotstartTasksourceMatrixDistanceAdd") return 147;
                if (v == "simplexHotstartTasksourceMatrixDistanceDel") return 148;
                if (v == "simplexHotstartTasksourceTranspose") return 149;
                if (v == "simplexNumSetbacks") return 150;
                if (v == "simplexPrimalNumSetbacks") return 154;
                if (v == "simplexDualNumSetbacks") return 139;
                if (v == "simplexPrimalFeasNa") return 151;
                if (v == "simplexDualFeasNa") return 136;
                if (v == "simplexPrimalObjNa") return 155;
                if (v == "simplexDualObjNa") return 140;
                if (v == "simNumPrimalBoundswaps") return 135;
                if (v == "simNumDualBoundswaps") return 133;
                if (v == "simNumDualIntegerPivots") return 134;
                if (v == "purifyNumRow") return 127;
                if (v == "purifyNumVar") return 128;
                if (v == "purifyPNumNullRow") return 129;
                if (v == "purifyPNumSingletonCol") return 130;
                if (v == "purifyCrashL11NumRow") return 117;
                if (v == "purifyCrashL22NumRow") return 118;
                if (v == "purifyCrashL33NumRow") return 120;
                if (v == "purifyCrashL33NumCol") return 119;
                if (v == "purifyCrashSingularity") return 121;
                if (v == "purifyPrimalNumBypass") return 132;
                if (v == "purifyPrimalInitNumSuperBasics") return 131;
                if (v == "purifyDualNumBypass") return 126;
                if (v == "purifyDualInitNumSuperBasics") return 125;
                if (v == "purifyDualInitNumBasisRowSingletons") return 123;
                if (v == "purifyDualInitNumBasisColSingletons") return 122;
                if (v == "purifyDualInitNumSuperBasicRowSingletons") return 124;
                // The four names starting with "bi" hold the lowest codes, 0 to 3, even though
                // they are listed near the end. A lookup for any of them runs through more than
                // 150 comparisons before returning.
                if (v == "biPrimalInfo") return 3;
                if (v == "biDualInfo") return 1;
                if (v == "biPrimalFeasInfo") return 2;
                if (v == "biDualFeasInfo") return 0;
                if (v == "presolveLindepNumTruncTries") return 82;
                // The folding entries return codes 5 to 13, also in the low range despite being
                // tested last. This is where the linear scan is slowest for a name that is
                // actually known.
                if (v == "foldingNumvarBefore") return 12;
                if (v == "foldingNumvarAfter") return 11;
                if (v == "foldingNumconBefore") return 10;
                if (v == "foldingNumconAfter") return 9;
                if (v == "foldingStatus") return 13;
                if (v == "foldingBiPrimalFeasInfoIsValid") return 7;
                if (v == "foldingBiPrimalObjInfoIsValid") return 8;
                if (v == "foldingBiDualFeasInfoIsValid") return 5;
                if (v == "foldingBiDualObjInfoIsValid") return 6;
                // Reached when no literal equals the input, including null, an unknown name, or a
                // name with different capitalisation. Since -1 lies outside the 0 to 166 range,
                // callers can tell a miss apart from every real code.
                return -1;
            }

        }
    }
}
