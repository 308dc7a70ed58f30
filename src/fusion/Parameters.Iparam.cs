/*
 * Translates a parameter name into a fixed integer code with one static lookup that tests the
 * input against 187 string literals in turn. It returns the code of the first exact match, or -1
 * when none matches. Each test uses C#'s ordinal, case-sensitive string equality, so the input
 * must match a literal character for character, with no trimming or case folding. The codes run
 * from 0 to 186 with no gaps or repeats. Each code equals the position its name would take if all
 * 187 names were sorted ordinally, so a name's code cannot be read from where its test sits in the
 * chain.
 */
namespace evnerel.fusion
{
    public partial class Parameters
    {
        /// <summary>
        /// With no access modifier this method is private, so only code in Parameters, in any of
        /// its partial files, can call it. It keeps no state, so concurrent calls need no locking.
        /// Cost grows with how far down the chain the match is: "numThreads" returns 99 after four
        /// comparisons, while an unknown name is compared against all 187 literals before falling
        /// through to -1.
        /// </summary>
        static int String_to_iparam_value(string v)
        {
            // A null argument does not throw, because string == treats null as unequal to every
            // literal here, so null passes every test and yields -1.
            if (v == "autoUpdateSolInfo") { return 3; }
            if (v == "removeUnusedSolutions") { return 132; }
            if (v == "intpntHotstart") { return 19; }
            // Example: "numThreads" returns 99, but "NumThreads" and " numThreads" both fall
            // through to -1, because equality is case-sensitive and nothing trims whitespace.
            if (v == "numThreads") { return 99; }
            if (v == "timingLevel") { return 164; }
            if (v == "mtSpincount") { return 97; }
            if (v == "maxNumWarnings") { return 55; }
            if (v == "optimizer") { return 109; }
            if (v == "simPrecision") { return 148; }
            if (v == "simSolutionRefinement") { return 158; }
            if (v == "biMaxIterations") { return 7; }
            if (v == "licenseTrhExpiryWrn") { return 32; }
            if (v == "logIncludeSummary") { return 43; }
            if (v == "logCutSecondOpt") { return 39; }
            if (v == "logAnaPro") { return 35; }
            if (v == "logLocalInfo") { return 46; }
            if (v == "logBi") { return 36; }
            if (v == "logBiFreq") { return 37; }
            if (v == "intpntStartingPoint") { return 28; }
            if (v == "intpntNotInUse") { return 22; }
            if (v == "intpntScaling") { return 27; }
            if (v == "solveForm") { return 163; }
            if (v == "logIntpnt") { return 45; }
            if (v == "intpntMaxIterations") { return 20; }
            if (v == "intpntOffColTrh") { return 23; }
            if (v == "intpntOrderMethod") { return 25; }
            if (v == "intpntOrderGpNumSeeds") { return 24; }
            if (v == "requestIntpnt") { return 133; }
            if (v == "intpntBasis") { return 18; }
            if (v == "biIgnoreMaxIter") { return 5; }
            if (v == "biIgnoreNumError") { return 6; }
            if (v == "concurrentDeterministic") { return 10; }
            if (v == "intpntMaxNumCor") { return 21; }
            if (v == "presolveUse") { return 120; }
            if (v == "logPresolve") { return 50; }
            if (v == "presolveLindepUse") { return 117; }
            if (v == "presolveLindepNew") { return 115; }
            if (v == "presolveMaxNumPass") { return 118; }
            if (v == "presolveEliminatorMaxNumTries") { return 113; }
            if (v == "presolveEliminatorMaxFill") { return 112; }
            if (v == "presolveMaxNumReductions") { return 119; }
            if (v == "foldingUse") { return 13; }
            if (v == "fixingRequireFeas") { return 12; }
            if (v == "fixingMethod") { return 11; }
            if (v == "simDetectPwl") { return 139; }
            if (v == "simPrimalCrash") { return 150; }
            if (v == "logConcurrent") { return 38; }
            if (v == "logSim") { return 53; }
            if (v == "logSimFreq") { return 54; }
            if (v == "simPrimalRestrictSelection") { return 152; }
            if (v == "simPrimalSelection") { return 153; }
            if (v == "simDualRestrictSelection") { return 142; }
            if (v == "simDualSelection") { return 143; }
            if (v == "simMaxIterations") { return 146; }
            // "simHotstartLu" is tested well before the plain "simHotstart" test further down, but
            // the order does not matter because each test compares the whole string. They return
            // 145 and 144, since a longer name sorts right after its own prefix.
            if (v == "simHotstartLu") { return 145; }
            if (v == "simRefactorFreq") { return 154; }
            if (v == "simSeed") { return 157; }
            if (v == "mioMode") { return 80; }
            if (v == "logMio") { return 47; }
            if (v == "logMioFreq") { return 48; }
            if (v == "mioMaxNumRelaxs") { return 74; }
            if (v == "mioMaxNumBranches") { return 73; }
            if (v == "mioMaxNumRestarts") { return 75; }
            if (v == "mioMaxNumRootCutRounds") { return 76; }
            if (v == "mioMaxNumSolutions") { return 77; }
            if (v == "mioNodeSelection") { return 82; }
            if (v == "mioVarSelection") { return 95; }
            if (v == "mioMinRel") { return 79; }
            if (v == "mioHeuristicLevel") { return 71; }
            if (v == "mioProbingLevel") { return 87; }
            if (v == "mioSymmetryLevel") { return 94; }
            if (v == "mioDualRayAnalysisLevel") { return 69; }
            if (v == "mioConflictAnalysisLevel") { return 57; }
            if (v == "mioPresolveAggregatorUse") { return 86; }
            if (v == "mioNumericalEmphasisLevel") { return 83; }
            if (v == "mioMemoryEmphasisLevel") { return 78; }
            if (v == "mioCutSelectionLevel") { return 67; }
            if (v == "mioVbDetectionLevel") { return 96; }
            if (v == "mioBranchDir") { return 56; }
            if (v == "mioRootOptimizer") { return 92; }
            if (v == "mioNodeOptimizer") { return 81; }
            if (v == "mioPerspectiveReformulate") { return 85; }
            if (v == "mioOptFaceMaxNodes") { return 84; }
            if (v == "mioRensMaxNodes") { return 90; }
            if (v == "mioRinsMaxNodes") { return 91; }
            if (v == "mioPropagateObjectiveConstraint") { return 88; }
            if (v == "mioSeed") { return 93; }
            if (v == "mioConicOuterApproximation") { return 58; }
            if (v == "mioQcqoReformulationMethod") { return 89; }
            if (v == "mioDataPermutationMethod") { return 68; }
            // "readAsync" (125) and "writeAsync" (165) are tested side by side but lie far apart
            // in code order. Codes follow sorted name order, not the topic grouping of the tests.
            if (v == "readAsync") { return 125; }
            if (v == "writeAsync") { return 165; }
            if (v == "readKeepFreeCon") { return 127; }
            if (v == "readMpsFormat") { return 128; }
            if (v == "writeMpsFormat") { return 180; }
            if (v == "readMpsWidth") { return 129; }
            if (v == "readDebug") { return 126; }
            if (v == "writeFreeCon") { return 170; }
            if (v == "writeGenericNames") { return 171; }
            if (v == "writeCompression") { return 169; }
            if (v == "writeMpsInt") { return 181; }
            if (v == "writeLpLineWidth") { return 179; }
            if (v == "writeLpFullObj") { return 177; }
            if (v == "writeLpIgnoreFreeConstraints") { return 178; }
            if (v == "writeJsonIndentation") { return 176; }
            if (v == "writeSolIgnoreInvalidNames") { return 185; }
            if (v == "writeSolHead") { return 184; }
            if (v == "writeSolConstraints") { return 183; }
            if (v == "writeSolVariables") { return 186; }
            if (v == "writeSolBarvariables") { return 182; }
            if (v == "writeBasHead") { return 167; }
            if (v == "writeBasConstraints") { return 166; }
            if (v == "writeBasVariables") { return 168; }
            if (v == "writeIntHead") { return 174; }
            if (v == "writeIntConstraints") { return 173; }
            if (v == "writeIntVariables") { return 175; }
            if (v == "solReadNameWidth") { return 161; }
            if (v == "solReadWidth") { return 162; }
            if (v == "infeasReportAuto") { return 16; }
            if (v == "infeasReportLevel") { return 17; }
            if (v == "infeasGenericNames") { return 15; }
            if (v == "logInfeasAna") { return 44; }
            if (v == "licenseWait") { return 33; }
            if (v == "licenseSuppressExpireWrns") { return 31; }
            if (v == "licensePauseTime") { return 30; }
            if (v == "licenseDebug") { return 29; }
            if (v == "solFilterKeepBasic") { return 160; }
            // "log" matches only itself, so longer names such as "logFile" skip this branch and
            // reach their own tests. As the shortest of the log-prefixed names it sorts first
            // among them, which gives 34 against 35 for "logAnaPro".
            if (v == "log") { return 34; }
            if (v == "logExpand") { return 40; }
            if (v == "logFile") { return 42; }
            if (v == "logOrder") { return 49; }
            if (v == "logSensitivity") { return 51; }
            if (v == "logSensitivityOpt") { return 52; }
            if (v == "readTaskIgnoreParam") { return 130; }
            if (v == "paramReadCaseName") { return 110; }
            if (v == "paramReadIgnError") { return 111; }
            if (v == "simScaling") { return 155; }
            if (v == "simScalingMethod") { return 156; }
            if (v == "simPrimalPhaseoneMethod") { return 151; }
            if (v == "simDualPhaseoneMethod") { return 141; }
            if (v == "simMaxNumSetbacks") { return 147; }
            if (v == "simHotstart") { return 144; }
            if (v == "simBasisFactorUse") { return 136; }
            if (v == "simPrecisionBoost") { return 149; }
            if (v == "simCache") { return 137; }
            if (v == "simDegen") { return 138; }
            if (v == "simDualCrash") { return 140; }
            if (v == "opfWriteLineLength") { return 102; }
            if (v == "opfWriteHints") { return 101; }
            if (v == "opfWriteParameters") { return 103; }
            if (v == "opfWriteProblem") { return 104; }
            if (v == "opfWriteHeader") { return 100; }
            if (v == "opfWriteSolutions") { return 108; }
            if (v == "opfWriteSolBas") { return 105; }
            if (v == "opfWriteSolItg") { return 106; }
            if (v == "opfWriteSolItr") { return 107; }
            if (v == "ptfWriteSolutions") { return 124; }
            if (v == "ptfWriteParameters") { return 122; }
            if (v == "ptfWriteSinglePsdTerms") { return 123; }
            if (v == "primalRepairOptimizer") { return 121; }
            // Ordinal sorting compares character by character, so "mioCutClique" (61) comes before
            // "mioCutCmir" (62) because 'l' sorts before 'm'. That holds even though the Cmir test
            // runs first here.
            if (v == "mioCutCmir") { return 62; }
            if (v == "mioCutClique") { return 61; }
            if (v == "mioCutImpliedBound") { return 64; }
            if (v == "mioCutKnapsackCover") { return 65; }
            if (v == "mioCutGmi") { return 63; }
            if (v == "mioCutLipro") { return 66; }
            if (v == "sensitivityType") { return 135; }
            if (v == "mioConstructSol") { return 59; }
            if (v == "presolveLindepRelWorkTrh") { return 116; }
            if (v == "presolveLindepAbsWorkTrh") { return 114; }
            if (v == "sensitivityAll") { return 134; }
            if (v == "logFeasRepair") { return 41; }
            if (v == "cacheLicense") { return 8; }
            if (v == "intpntRegularizationUse") { return 26; }
            if (v == "simSwitchOptimizer") { return 159; }
            if (v == "writeIgnoreIncompatibleItems") { return 172; }
            if (v == "autoSortABeforeOpt") { return 2; }
            // "anaSolBasis" sorts first of all 187 names, so it holds 0, the lowest valid result.
            // "writeSolVariables" sorts last and holds 186.
            if (v == "anaSolBasis") { return 0; }
            if (v == "anaSolPrintViolated") { return 1; }
            if (v == "basisSolveUsePlusOne") { return 4; }
            if (v == "compressStatfile") { return 9; }
            if (v == "mioCrossoverMaxNodes") { return 60; }
            if (v == "mioFeaspumpLevel") { return 70; }
            if (v == "mioIndependentBlockLevel") { return 72; }
            // "ng" is placed by the same ordinal rule, between "mtSpincount" (97) and "numThreads"
            // (99).
            if (v == "ng") { return 98; }
            if (v == "remoteUseCompression") { return 131; }
            // A new name can be tested anywhere before the final return, since placement affects
            // only lookup cost. Its code must not reuse one already returned in the chain, or two
            // names would become indistinguishable.
            if (v == "getdualConvertLmis") { return 14; }
            // Sentinel for an unrecognised name, below the valid range 0 to 186, so a negative
            // result alone marks failure. Nothing is thrown or logged for a miss.
            return -1;
        }
    }
}
