/*
 * Checks an integer assigned to a named parameter and either passes it to the model M under a
 * fixed key string or rejects it with ParameterError. SetParameter uses one switch to map each
 * accepted camel-case name to exactly one key, which it passes to M.Task_put_param. Names whose
 * key has the "MSK_IPAR_" prefix get the int unchanged. Names whose key has the "MSK_DPAR_" prefix
 * first copy it into a double, so the double overload is called. Each check runs before the call
 * on M, so a rejected value never reaches the model, and names that take no integer, or are not
 * listed at all, throw at once.
 */
using evnerel;

namespace evnerel.fusion
{
    /// <summary>
    /// Namespace for assigning value to parameters.
    /// </summary>
    public partial class Parameters
    {
        /// <summary>
        /// Set the value of a parameter. 
        /// </summary>
        /// <param name="name">The name of parameter to be set.</param>
        /// <param name="value">The new parameter value.</param>
        public static void SetParameter(Model M, string name, int value)
        {
            // Matching uses the ordinal, case-sensitive string equality of a C# switch on string,
            // so "NumThreads" or "numthreads" fall through to default. A null name matches no
            // constant case and also reaches default, so it yields "Unknown parameter" rather than
            // a null dereference.
            switch(name)
            {
                // Names written in this one-line throw form accept no integer. Every int,
                // including 0 and 1, is refused before M is touched. The message is the same text
                // a failed range check gives, so a caller reading only the message cannot tell
                // "this name takes no int" from "this int is out of range".
                case "autoUpdateSolInfo": throw new ParameterError("Invalid value for parameter (autoUpdateSolInfo)");
                case "removeUnusedSolutions": throw new ParameterError("Invalid value for parameter (removeUnusedSolutions)");
                // Same throw-only form. Because no call on M happens on this path, whatever value
                // M already holds for this name is left as it was.
                case "intpntHotstart": throw new ParameterError("Invalid value for parameter (intpntHotstart)");
                // numThreads accepts 0 and every positive int and forwards it as an int; -1 or any
                // lower value throws.
                case "numThreads":  {
                                        // Copying into value_ gives every case the same shape. In
                                        // the integer cases it is the same int, while in the
                                        // double cases further down, the declared type of value_
                                        // is what selects the other Task_put_param overload.
                                        int value_ = value;
                                        // The check and the call sit in one if/else, so the call
                                        // happens only when the check passes. This method never
                                        // updates M and then throws afterwards.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_NUM_THREADS",value_); else throw new ParameterError("Invalid value for parameter (numThreads)");
                                    }
                                    // break leaves the switch after a successful put. The method
                                    // returns nothing, so the only sign of success is that no
                                    // exception was raised.
                                    break;
                case "mtSpincount":  {
                                        int value_ = value;
                                        // Both bounds are inclusive: 0 and 1000000000 pass, while
                                        // -1 and 1000000001 throw. The upper bound is well below
                                        // int.MaxValue (2147483647), so values above it can arrive
                                        // here and are stopped by this check.
                                        if (value_ >= 0 && value_ <= 1000000000) M.Task_put_param("MSK_IPAR_MT_SPINCOUNT",value_); else throw new ParameterError("Invalid value for parameter (mtSpincount)");
                                    }
                                    break;
                // optimizer is throw-only in this int overload, so no integer can set it through
                // this method.
                case "optimizer": throw new ParameterError("Invalid value for parameter (optimizer)");
                case "simPrecision": throw new ParameterError("Invalid value for parameter (simPrecision)");
                case "simSolutionRefinement": throw new ParameterError("Invalid value for parameter (simSolutionRefinement)");
                case "biMaxIterations":  {
                                        int value_ = value;
                                        // Only a lower bound of 0 applies, with no upper limit, so
                                        // int.MaxValue is forwarded unchanged.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_BI_MAX_ITERATIONS",value_); else throw new ParameterError("Invalid value for parameter (biMaxIterations)");
                                    }
                                    break;
                case "licenseTrhExpiryWrn":  {
                                        int value_ = value;
                                        // licenseTrhExpiryWrn follows the non-negative rule shared
                                        // by most count-like names here: 0 passes and -1 throws.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LICENSE_TRH_EXPIRY_WRN",value_); else throw new ParameterError("Invalid value for parameter (licenseTrhExpiryWrn)");
                                    }
                                    break;
                case "logCutSecondOpt":  {
                                        int value_ = value;
                                        // Same non-negative rule: any int from 0 up to
                                        // int.MaxValue is forwarded, and negatives are refused
                                        // before the call.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_CUT_SECOND_OPT",value_); else throw new ParameterError("Invalid value for parameter (logCutSecondOpt)");
                                    }
                                    break;
                case "logLocalInfo": throw new ParameterError("Invalid value for parameter (logLocalInfo)");
                case "logBi":  {
                                        int value_ = value;
                                        // Log names such as logBi accept any non-negative int. No
                                        // upper limit is checked here, so 1000 is forwarded just
                                        // as 1 is.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_BI",value_); else throw new ParameterError("Invalid value for parameter (logBi)");
                                    }
                                    break;
                case "logBiFreq":  {
                                        int value_ = value;
                                        // logBiFreq also requires a value of at least 0, so 0
                                        // itself passes and is forwarded as 0.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_BI_FREQ",value_); else throw new ParameterError("Invalid value for parameter (logBiFreq)");
                                    }
                                    break;
                // Four throw-only names follow in a row. To make one of them take an integer, its
                // line would need a block like the numThreads case, with a check and a key string.
                case "intpntStartingPoint": throw new ParameterError("Invalid value for parameter (intpntStartingPoint)");
                case "intpntNotInUse": throw new ParameterError("Invalid value for parameter (intpntNotInUse)");
                case "intpntScaling": throw new ParameterError("Invalid value for parameter (intpntScaling)");
                case "solveForm": throw new ParameterError("Invalid value for parameter (solveForm)");
                case "logIntpnt":  {
                                        int value_ = value;
                                        // logIntpnt takes the usual non-negative check: 5 is
                                        // forwarded and -5 throws.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_INTPNT",value_); else throw new ParameterError("Invalid value for parameter (logIntpnt)");
                                    }
                                    break;
                case "intpntMaxIterations":  {
                                        int value_ = value;
                                        // intpntMaxIterations has no upper bound here, so a very
                                        // large limit is forwarded exactly as given, and only
                                        // negatives are refused.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_INTPNT_MAX_ITERATIONS",value_); else throw new ParameterError("Invalid value for parameter (intpntMaxIterations)");
                                    }
                                    break;
                case "intpntOffColTrh":  {
                                        int value_ = value;
                                        // Non-negative check again; 0 is inside the accepted
                                        // range.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_INTPNT_OFF_COL_TRH",value_); else throw new ParameterError("Invalid value for parameter (intpntOffColTrh)");
                                    }
                                    break;
                case "intpntOrderMethod": throw new ParameterError("Invalid value for parameter (intpntOrderMethod)");
                case "intpntOrderGpNumSeeds":  {
                                        int value_ = value;
                                        // The seed count is checked only against 0; any larger int
                                        // is forwarded unchanged.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_INTPNT_ORDER_GP_NUM_SEEDS",value_); else throw new ParameterError("Invalid value for parameter (intpntOrderGpNumSeeds)");
                                    }
                                    break;
                // A run of five throw-only names; each rejects every integer with its own name in
                // the message.
                case "requestIntpnt": throw new ParameterError("Invalid value for parameter (requestIntpnt)");
                case "intpntBasis": throw new ParameterError("Invalid value for parameter (intpntBasis)");
                case "biIgnoreMaxIter": throw new ParameterError("Invalid value for parameter (biIgnoreMaxIter)");
                case "biIgnoreNumError": throw new ParameterError("Invalid value for parameter (biIgnoreNumError)");
                case "concurrentDeterministic": throw new ParameterError("Invalid value for parameter (concurrentDeterministic)");
                case "intpntMaxNumCor":  {
                                        int value_ = value;
                                        // This is one of the names whose lower bound is -1 rather
                                        // than 0. -1 passes and is forwarded, while -2 throws.
                                        if (value_ >= -1) M.Task_put_param("MSK_IPAR_INTPNT_MAX_NUM_COR",value_); else throw new ParameterError("Invalid value for parameter (intpntMaxNumCor)");
                                    }
                                    break;
                case "presolveUse": throw new ParameterError("Invalid value for parameter (presolveUse)");
                case "logPresolve":  {
                                        int value_ = value;
                                        // logPresolve takes the standard non-negative test before
                                        // the put.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_PRESOLVE",value_); else throw new ParameterError("Invalid value for parameter (logPresolve)");
                                    }
                                    break;
                // Two more throw-only names; neither can be set with an int through this method.
                case "presolveLindepUse": throw new ParameterError("Invalid value for parameter (presolveLindepUse)");
                case "presolveLindepNew": throw new ParameterError("Invalid value for parameter (presolveLindepNew)");
                case "presolveMaxNumPass":  {
                                        int value_ = value;
                                        // presolveMaxNumPass has no check at all. Every int,
                                        // including negatives such as -1, is handed to M, so
                                        // whether such a value is accepted depends only on
                                        // M.Task_put_param.
                                        M.Task_put_param("MSK_IPAR_PRESOLVE_MAX_NUM_PASS",value_);
                                    }
                                    break;
                case "presolveEliminatorMaxNumTries":  {
                                        int value_ = value;
                                        // Unchecked like the case above: the int goes straight to
                                        // M, with no range test in this method.
                                        M.Task_put_param("MSK_IPAR_PRESOLVE_ELIMINATOR_MAX_NUM_TRIES",value_);
                                    }
                                    break;
                case "presolveEliminatorMaxFill":  {
                                        int value_ = value;
                                        // Also unchecked, so int.MinValue would be forwarded as it
                                        // is.
                                        M.Task_put_param("MSK_IPAR_PRESOLVE_ELIMINATOR_MAX_FILL",value_);
                                    }
                                    break;
                // Two throw-only names; M is not called for either.
                case "foldingUse": throw new ParameterError("Invalid value for parameter (foldingUse)");
                case "fixingMethod": throw new ParameterError("Invalid value for parameter (fixingMethod)");
                case "simPrimalCrash":  {
                                        int value_ = value;
                                        // simPrimalCrash accepts 0 and above; the same rule
                                        // appears for simDualCrash further down.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_SIM_PRIMAL_CRASH",value_); else throw new ParameterError("Invalid value for parameter (simPrimalCrash)");
                                    }
                                    break;
                case "logConcurrent":  {
                                        int value_ = value;
                                        // logConcurrent uses the non-negative log rule: 0 passes,
                                        // -1 throws.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_CONCURRENT",value_); else throw new ParameterError("Invalid value for parameter (logConcurrent)");
                                    }
                                    break;
                case "logSim":  {
                                        int value_ = value;
                                        // Same log rule for logSim.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_SIM",value_); else throw new ParameterError("Invalid value for parameter (logSim)");
                                    }
                                    break;
                case "logSimFreq":  {
                                        int value_ = value;
                                        // logSimFreq must be at least 0. Compare logMioFreq below,
                                        // which skips the check entirely.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_SIM_FREQ",value_); else throw new ParameterError("Invalid value for parameter (logSimFreq)");
                                    }
                                    break;
                case "simPrimalRestrictSelection":  {
                                        int value_ = value;
                                        // Bounded on both sides, 0 to 100 inclusive: 100 passes
                                        // and 101 throws, and -1 also throws.
                                        if (value_ >= 0 && value_ <= 100) M.Task_put_param("MSK_IPAR_SIM_PRIMAL_RESTRICT_SELECTION",value_); else throw new ParameterError("Invalid value for parameter (simPrimalRestrictSelection)");
                                    }
                                    break;
                // Throw-only. Its neighbours with "RestrictSelection" in the name do take
                // integers.
                case "simPrimalSelection": throw new ParameterError("Invalid value for parameter (simPrimalSelection)");
                case "simDualRestrictSelection":  {
                                        int value_ = value;
                                        // Same 0 to 100 inclusive window as the primal case, so 50
                                        // passes and 150 throws.
                                        if (value_ >= 0 && value_ <= 100) M.Task_put_param("MSK_IPAR_SIM_DUAL_RESTRICT_SELECTION",value_); else throw new ParameterError("Invalid value for parameter (simDualRestrictSelection)");
                                    }
                                    break;
                case "simDualSelection": throw new ParameterError("Invalid value for parameter (simDualSelection)");
                case "simMaxIterations":  {
                                        int value_ = value;
                                        // simMaxIterations accepts any non-negative int, with no
                                        // upper bound.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_SIM_MAX_ITERATIONS",value_); else throw new ParameterError("Invalid value for parameter (simMaxIterations)");
                                    }
                                    break;
                // Throw-only name between two integer-valued simplex cases.
                case "simHotstartLu": throw new ParameterError("Invalid value for parameter (simHotstartLu)");
                case "simRefactorFreq":  {
                                        int value_ = value;
                                        // simRefactorFreq accepts 0 as well as any positive count.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_SIM_REFACTOR_FREQ",value_); else throw new ParameterError("Invalid value for parameter (simRefactorFreq)");
                                    }
                                    break;
                case "simSeed":  {
                                        int value_ = value;
                                        // Both bounds are inclusive: 32749 passes and 32750
                                        // throws, and negatives throw too. mioSeed below has no
                                        // such upper bound.
                                        if (value_ >= 0 && value_ <= 32749) M.Task_put_param("MSK_IPAR_SIM_SEED",value_); else throw new ParameterError("Invalid value for parameter (simSeed)");
                                    }
                                    break;
                // mioMode is throw-only for integers.
                case "mioMode": throw new ParameterError("Invalid value for parameter (mioMode)");
                case "logMio":  {
                                        int value_ = value;
                                        // logMio follows the non-negative log rule.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_MIO",value_); else throw new ParameterError("Invalid value for parameter (logMio)");
                                    }
                                    break;
                case "logMioFreq":  {
                                        int value_ = value;
                                        // Unlike logBiFreq and logSimFreq, no check is made here,
                                        // so a negative such as -1 is forwarded to M.
                                        M.Task_put_param("MSK_IPAR_LOG_MIO_FREQ",value_);
                                    }
                                    break;
                case "mioMaxNumRelaxs":  {
                                        int value_ = value;
                                        // No range check: -1 and other negatives reach M
                                        // unchanged.
                                        M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_RELAXS",value_);
                                    }
                                    break;
                case "mioMaxNumBranches":  {
                                        int value_ = value;
                                        // Also unchecked; the int is passed through without a
                                        // test.
                                        M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_BRANCHES",value_);
                                    }
                                    break;
                case "mioMaxNumRestarts":  {
                                        int value_ = value;
                                        // The restart limit must be at least 0; -1 throws here,
                                        // even though some other max-count names forward -1.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_RESTARTS",value_); else throw new ParameterError("Invalid value for parameter (mioMaxNumRestarts)");
                                    }
                                    break;
                case "mioMaxNumRootCutRounds":  {
                                        int value_ = value;
                                        // Non-negative check for the root cut rounds.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_ROOT_CUT_ROUNDS",value_); else throw new ParameterError("Invalid value for parameter (mioMaxNumRootCutRounds)");
                                    }
                                    break;
                case "mioMaxNumSolutions":  {
                                        int value_ = value;
                                        // Unchecked, like the two max-count names above.
                                        M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_SOLUTIONS",value_);
                                    }
                                    break;
                // Two throw-only selection names.
                case "mioNodeSelection": throw new ParameterError("Invalid value for parameter (mioNodeSelection)");
                case "mioVarSelection": throw new ParameterError("Invalid value for parameter (mioVarSelection)");
                case "mioMinRel":  {
                                        int value_ = value;
                                        // mioMinRel accepts 0 and above.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_MIO_MIN_REL",value_); else throw new ParameterError("Invalid value for parameter (mioMinRel)");
                                    }
                                    break;
                case "mioHeuristicLevel":  {
                                        int value_ = value;
                                        // Unlike the other mio level names nearby, the heuristic
                                        // level has no range check, so any int is forwarded.
                                        M.Task_put_param("MSK_IPAR_MIO_HEURISTIC_LEVEL",value_);
                                    }
                                    break;
                case "mioProbingLevel":  {
                                        int value_ = value;
                                        // Inclusive window -1 to 3, which allows five values: -1,
                                        // 0, 1, 2, 3. 4 and -2 throw.
                                        if (value_ >= -1 && value_ <= 3) M.Task_put_param("MSK_IPAR_MIO_PROBING_LEVEL",value_); else throw new ParameterError("Invalid value for parameter (mioProbingLevel)");
                                    }
                                    break;
                case "mioSymmetryLevel":  {
                                        int value_ = value;
                                        // Window -1 to 4: 4 passes here, although it would throw
                                        // for the probing level above.
                                        if (value_ >= -1 && value_ <= 4) M.Task_put_param("MSK_IPAR_MIO_SYMMETRY_LEVEL",value_); else throw new ParameterError("Invalid value for parameter (mioSymmetryLevel)");
                                    }
                                    break;
                case "mioDualRayAnalysisLevel":  {
                                        int value_ = value;
                                        // Window -1 to 2: four accepted values.
                                        if (value_ >= -1 && value_ <= 2) M.Task_put_param("MSK_IPAR_MIO_DUAL_RAY_ANALYSIS_LEVEL",value_); else throw new ParameterError("Invalid value for parameter (mioDualRayAnalysisLevel)");
                                    }
                                    break;
                case "mioConflictAnalysisLevel":  {
                                        int value_ = value;
                                        // Same -1 to 2 window as the dual ray case.
                                        if (value_ >= -1 && value_ <= 2) M.Task_put_param("MSK_IPAR_MIO_CONFLICT_ANALYSIS_LEVEL",value_); else throw new ParameterError("Invalid value for parameter (mioConflictAnalysisLevel)");
                                    }
                                    break;
                // Throw-only aggregator name.
                case "mioPresolveAggregatorUse": throw new ParameterError("Invalid value for parameter (mioPresolveAggregatorUse)");
                case "mioNumericalEmphasisLevel":  {
                                        int value_ = value;
                                        // The lower bound is 0, not -1, so -1 throws here although
                                        // neighbouring level names accept it; 0, 1 and 2 pass.
                                        if (value_ >= 0 && value_ <= 2) M.Task_put_param("MSK_IPAR_MIO_NUMERICAL_EMPHASIS_LEVEL",value_); else throw new ParameterError("Invalid value for parameter (mioNumericalEmphasisLevel)");
                                    }
                                    break;
                case "mioMemoryEmphasisLevel":  {
                                        int value_ = value;
                                        // Only 0 and 1 pass this window; 2 and -1 throw.
                                        if (value_ >= 0 && value_ <= 1) M.Task_put_param("MSK_IPAR_MIO_MEMORY_EMPHASIS_LEVEL",value_); else throw new ParameterError("Invalid value for parameter (mioMemoryEmphasisLevel)");
                                    }
                                    break;
                case "mioCutSelectionLevel":  {
                                        int value_ = value;
                                        // Three values pass, -1, 0 and 1; 2 throws.
                                        if (value_ >= -1 && value_ <= 1) M.Task_put_param("MSK_IPAR_MIO_CUT_SELECTION_LEVEL",value_); else throw new ParameterError("Invalid value for parameter (mioCutSelectionLevel)");
                                    }
                                    break;
                case "mioVbDetectionLevel":  {
                                        int value_ = value;
                                        // Window -1 to 2, like the conflict analysis level.
                                        if (value_ >= -1 && value_ <= 2) M.Task_put_param("MSK_IPAR_MIO_VB_DETECTION_LEVEL",value_); else throw new ParameterError("Invalid value for parameter (mioVbDetectionLevel)");
                                    }
                                    break;
                // Five throw-only names in a row; none can be set with an int here.
                case "mioBranchDir": throw new ParameterError("Invalid value for parameter (mioBranchDir)");
                case "mioRootOptimizer": throw new ParameterError("Invalid value for parameter (mioRootOptimizer)");
                case "mioNodeOptimizer": throw new ParameterError("Invalid value for parameter (mioNodeOptimizer)");
                case "mioPerspectiveReformulate": throw new ParameterError("Invalid value for parameter (mioPerspectiveReformulate)");
                case "mioPropagateObjectiveConstraint": throw new ParameterError("Invalid value for parameter (mioPropagateObjectiveConstraint)");
                case "mioSeed":  {
                                        int value_ = value;
                                        // mioSeed only needs to be non-negative, so 100000 passes
                                        // here, although it would be out of range for simSeed.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_MIO_SEED",value_); else throw new ParameterError("Invalid value for parameter (mioSeed)");
                                    }
                                    break;
                // Four throw-only names, ending with writeMpsFormat.
                case "mioConicOuterApproximation": throw new ParameterError("Invalid value for parameter (mioConicOuterApproximation)");
                case "mioQcqoReformulationMethod": throw new ParameterError("Invalid value for parameter (mioQcqoReformulationMethod)");
                case "mioDataPermutationMethod": throw new ParameterError("Invalid value for parameter (mioDataPermutationMethod)");
                case "writeMpsFormat": throw new ParameterError("Invalid value for parameter (writeMpsFormat)");
                case "writeLpLineWidth":  {
                                        int value_ = value;
                                        // Only a lower bound of 40 applies: 39 throws and 40
                                        // passes, with no upper limit.
                                        if (value_ >= 40) M.Task_put_param("MSK_IPAR_WRITE_LP_LINE_WIDTH",value_); else throw new ParameterError("Invalid value for parameter (writeLpLineWidth)");
                                    }
                                    break;
                // Six throw-only names follow, ending with licenseSuppressExpireWrns.
                case "writeLpFullObj": throw new ParameterError("Invalid value for parameter (writeLpFullObj)");
                case "writeLpIgnoreFreeConstraints": throw new ParameterError("Invalid value for parameter (writeLpIgnoreFreeConstraints)");
                case "writeJsonIndentation": throw new ParameterError("Invalid value for parameter (writeJsonIndentation)");
                case "infeasReportAuto": throw new ParameterError("Invalid value for parameter (infeasReportAuto)");
                case "licenseWait": throw new ParameterError("Invalid value for parameter (licenseWait)");
                case "licenseSuppressExpireWrns": throw new ParameterError("Invalid value for parameter (licenseSuppressExpireWrns)");
                case "licensePauseTime":  {
                                        int value_ = value;
                                        // Inclusive window 0 to 1000000: 1000000 passes and
                                        // 1000001 throws.
                                        if (value_ >= 0 && value_ <= 1000000) M.Task_put_param("MSK_IPAR_LICENSE_PAUSE_TIME",value_); else throw new ParameterError("Invalid value for parameter (licensePauseTime)");
                                    }
                                    break;
                // Throw-only.
                case "licenseDebug": throw new ParameterError("Invalid value for parameter (licenseDebug)");
                case "log":  {
                                        int value_ = value;
                                        // log accepts any non-negative int; the same rule holds
                                        // for logExpand, logFile and logOrder below.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG",value_); else throw new ParameterError("Invalid value for parameter (log)");
                                    }
                                    break;
                case "logExpand":  {
                                        int value_ = value;
                                        // Non-negative log rule.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_EXPAND",value_); else throw new ParameterError("Invalid value for parameter (logExpand)");
                                    }
                                    break;
                case "logFile":  {
                                        int value_ = value;
                                        // Non-negative check before forwarding logFile.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_FILE",value_); else throw new ParameterError("Invalid value for parameter (logFile)");
                                    }
                                    break;
                case "logOrder":  {
                                        int value_ = value;
                                        // Same non-negative rule for logOrder.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_LOG_ORDER",value_); else throw new ParameterError("Invalid value for parameter (logOrder)");
                                    }
                                    break;
                // Two throw-only scaling names.
                case "simScaling": throw new ParameterError("Invalid value for parameter (simScaling)");
                case "simScalingMethod": throw new ParameterError("Invalid value for parameter (simScalingMethod)");
                case "simPrimalPhaseoneMethod":  {
                                        int value_ = value;
                                        // Inclusive window 0 to 10: 10 passes and 11 throws.
                                        if (value_ >= 0 && value_ <= 10) M.Task_put_param("MSK_IPAR_SIM_PRIMAL_PHASEONE_METHOD",value_); else throw new ParameterError("Invalid value for parameter (simPrimalPhaseoneMethod)");
                                    }
                                    break;
                case "simDualPhaseoneMethod":  {
                                        int value_ = value;
                                        // Same 0 to 10 window as the primal phase-one case.
                                        if (value_ >= 0 && value_ <= 10) M.Task_put_param("MSK_IPAR_SIM_DUAL_PHASEONE_METHOD",value_); else throw new ParameterError("Invalid value for parameter (simDualPhaseoneMethod)");
                                    }
                                    break;
                case "simMaxNumSetbacks":  {
                                        int value_ = value;
                                        // The setback limit is checked only against 0.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_SIM_MAX_NUM_SETBACKS",value_); else throw new ParameterError("Invalid value for parameter (simMaxNumSetbacks)");
                                    }
                                    break;
                // Five throw-only simplex names.
                case "simHotstart": throw new ParameterError("Invalid value for parameter (simHotstart)");
                case "simBasisFactorUse": throw new ParameterError("Invalid value for parameter (simBasisFactorUse)");
                case "simPrecisionBoost": throw new ParameterError("Invalid value for parameter (simPrecisionBoost)");
                case "simCache": throw new ParameterError("Invalid value for parameter (simCache)");
                case "simDegen": throw new ParameterError("Invalid value for parameter (simDegen)");
                case "simDualCrash":  {
                                        int value_ = value;
                                        // simDualCrash mirrors simPrimalCrash: non-negative only.
                                        if (value_ >= 0) M.Task_put_param("MSK_IPAR_SIM_DUAL_CRASH",value_); else throw new ParameterError("Invalid value for parameter (simDualCrash)");
                                    }
                                    break;
                // Ten throw-only names run from here to mioConstructSol.
                case "ptfWriteSolutions": throw new ParameterError("Invalid value for parameter (ptfWriteSolutions)");
                case "ptfWriteParameters": throw new ParameterError("Invalid value for parameter (ptfWriteParameters)");
                case "ptfWriteSinglePsdTerms": throw new ParameterError("Invalid value for parameter (ptfWriteSinglePsdTerms)");
                case "mioCutCmir": throw new ParameterError("Invalid value for parameter (mioCutCmir)");
                case "mioCutClique": throw new ParameterError("Invalid value for parameter (mioCutClique)");
                case "mioCutImpliedBound": throw new ParameterError("Invalid value for parameter (mioCutImpliedBound)");
                case "mioCutKnapsackCover": throw new ParameterError("Invalid value for parameter (mioCutKnapsackCover)");
                case "mioCutGmi": throw new ParameterError("Invalid value for parameter (mioCutGmi)");
                case "mioCutLipro": throw new ParameterError("Invalid value for parameter (mioCutLipro)");
                case "mioConstructSol": throw new ParameterError("Invalid value for parameter (mioConstructSol)");
                case "presolveLindepRelWorkTrh":  {
                                        int value_ = value;
                                        // Unchecked: any int, negative included, goes to M.
                                        M.Task_put_param("MSK_IPAR_PRESOLVE_LINDEP_REL_WORK_TRH",value_);
                                    }
                                    break;
                case "presolveLindepAbsWorkTrh":  {
                                        int value_ = value;
                                        // Unchecked like the relative work threshold above.
                                        M.Task_put_param("MSK_IPAR_PRESOLVE_LINDEP_ABS_WORK_TRH",value_);
                                    }
                                    break;
                // Four throw-only names.
                case "cacheLicense": throw new ParameterError("Invalid value for parameter (cacheLicense)");
                case "intpntRegularizationUse": throw new ParameterError("Invalid value for parameter (intpntRegularizationUse)");
                case "simSwitchOptimizer": throw new ParameterError("Invalid value for parameter (simSwitchOptimizer)");
                case "autoSortABeforeOpt": throw new ParameterError("Invalid value for parameter (autoSortABeforeOpt)");
                case "mioRinsMaxNodes":  {
                                        int value_ = value;
                                        // -1 is the lowest accepted value: -1 is forwarded and -2
                                        // throws.
                                        if (value_ >= -1) M.Task_put_param("MSK_IPAR_MIO_RINS_MAX_NODES",value_); else throw new ParameterError("Invalid value for parameter (mioRinsMaxNodes)");
                                    }
                                    break;
                case "mioRensMaxNodes":  {
                                        int value_ = value;
                                        // Same -1 lower bound as the RINS case.
                                        if (value_ >= -1) M.Task_put_param("MSK_IPAR_MIO_RENS_MAX_NODES",value_); else throw new ParameterError("Invalid value for parameter (mioRensMaxNodes)");
                                    }
                                    break;
                case "mioCrossoverMaxNodes":  {
                                        int value_ = value;
                                        // -1 lower bound, no upper bound.
                                        if (value_ >= -1) M.Task_put_param("MSK_IPAR_MIO_CROSSOVER_MAX_NODES",value_); else throw new ParameterError("Invalid value for parameter (mioCrossoverMaxNodes)");
                                    }
                                    break;
                case "mioOptFaceMaxNodes":  {
                                        int value_ = value;
                                        // -1 lower bound again.
                                        if (value_ >= -1) M.Task_put_param("MSK_IPAR_MIO_OPT_FACE_MAX_NODES",value_); else throw new ParameterError("Invalid value for parameter (mioOptFaceMaxNodes)");
                                    }
                                    break;
                case "mioFeaspumpLevel":  {
                                        int value_ = value;
                                        // Inclusive window -1 to 2.
                                        if (value_ >= -1 && value_ <= 2) M.Task_put_param("MSK_IPAR_MIO_FEASPUMP_LEVEL",value_); else throw new ParameterError("Invalid value for parameter (mioFeaspumpLevel)");
                                    }
                                    break;
                case "mioIndependentBlockLevel":  {
                                        int value_ = value;
                                        // Inclusive window -1 to 3, one wider than the feaspump
                                        // level above.
                                        if (value_ >= -1 && value_ <= 3) M.Task_put_param("MSK_IPAR_MIO_INDEPENDENT_BLOCK_LEVEL",value_); else throw new ParameterError("Invalid value for parameter (mioIndependentBlockLevel)");
                                    }
                                    break;
                // Throw-only.
                case "remoteUseCompression": throw new ParameterError("Invalid value for parameter (remoteUseCompression)");
                case "semidefiniteTolApprox":  {
                                        // From this case on, the int is widened into a double. The
                                        // conversion is exact for every int, because a double
                                        // holds all 32-bit integers without rounding, and the
                                        // double type makes the call pick the double-accepting
                                        // overload for the "MSK_DPAR_" keys.
                                        double value_ = value;
                                        // Because value is always a whole number, >= 1e-15 accepts
                                        // exactly the ints from 1 upward: 0 throws and 1 is
                                        // forwarded as 1.0.
                                        if (value_ >= 1e-15) M.Task_put_param("MSK_DPAR_SEMIDEFINITE_TOL_APPROX",value_); else throw new ParameterError("Invalid value for parameter (semidefiniteTolApprox)");
                                    }
                                    break;
                case "optimizerMaxTime":  {
                                        double value_ = value;
                                        // No check, so -1 is forwarded as -1.0.
                                        M.Task_put_param("MSK_DPAR_OPTIMIZER_MAX_TIME",value_);
                                    }
                                    break;
                case "logSimFreqTicks":  {
                                        double value_ = value;
                                        // For whole numbers, >= -1.0 accepts -1, 0 and upward,
                                        // while -2 throws.
                                        if (value_ >= -1.0) M.Task_put_param("MSK_DPAR_LOG_SIM_FREQ_TICKS",value_); else throw new ParameterError("Invalid value for parameter (logSimFreqTicks)");
                                    }
                                    break;
                case "heartbeatSimFreqTicks":  {
                                        double value_ = value;
                                        // Same -1.0 lower bound as logSimFreqTicks.
                                        if (value_ >= -1.0) M.Task_put_param("MSK_DPAR_HEARTBEAT_SIM_FREQ_TICKS",value_); else throw new ParameterError("Invalid value for parameter (heartbeatSimFreqTicks)");
                                    }
                                    break;
                case "optimizerMaxTicks":  {
                                        double value_ = value;
                                        // Unchecked double put.
                                        M.Task_put_param("MSK_DPAR_OPTIMIZER_MAX_TICKS",value_);
                                    }
                                    break;
                case "lowerObjCut":  {
                                        double value_ = value;
                                        // Unchecked, so any int reaches M as its exact double
                                        // value.
                                        M.Task_put_param("MSK_DPAR_LOWER_OBJ_CUT",value_);
                                    }
                                    break;
                case "upperObjCut":  {
                                        double value_ = value;
                                        // Unchecked, like lowerObjCut.
                                        M.Task_put_param("MSK_DPAR_UPPER_OBJ_CUT",value_);
                                    }
                                    break;
                case "upperObjCutFiniteTrh":  {
                                        double value_ = value;
                                        // Unchecked double put.
                                        M.Task_put_param("MSK_DPAR_UPPER_OBJ_CUT_FINITE_TRH",value_);
                                    }
                                    break;
                case "lowerObjCutFiniteTrh":  {
                                        double value_ = value;
                                        // Unchecked double put.
                                        M.Task_put_param("MSK_DPAR_LOWER_OBJ_CUT_FINITE_TRH",value_);
                                    }
                                    break;
                case "intpntTolRelGap":  {
                                        double value_ = value;
                                        // The threshold 1e-14 lies between 0 and 1, so 0 throws
                                        // and 1 passes.
                                        if (value_ >= 1e-14) M.Task_put_param("MSK_DPAR_INTPNT_TOL_REL_GAP",value_); else throw new ParameterError("Invalid value for parameter (intpntTolRelGap)");
                                    }
                                    break;
                case "intpntTolStepSize":  {
                                        double value_ = value;
                                        // Only two ints lie in the closed range 0.0 to 1.0, namely
                                        // 0 and 1; 2 and -1 throw.
                                        if (value_ >= 0.0 && value_ <= 1.0) M.Task_put_param("MSK_DPAR_INTPNT_TOL_STEP_SIZE",value_); else throw new ParameterError("Invalid value for parameter (intpntTolStepSize)");
                                    }
                                    break;
                case "simLuTolRelPiv":  {
                                        double value_ = value;
                                        // No int lies between 1e-6 and 0.999999: 0 is below the
                                        // range and 1 is above it. Every call with this name
                                        // therefore throws, and M is never reached through this
                                        // overload.
                                        if (value_ >= 1e-6 && value_ <= 0.999999) M.Task_put_param("MSK_DPAR_SIM_LU_TOL_REL_PIV",value_); else throw new ParameterError("Invalid value for parameter (simLuTolRelPiv)");
                                    }
                                    break;
                case "intpntTolRelStep":  {
                                        double value_ = value;
                                        // As with simLuTolRelPiv, no whole number lies between
                                        // 0.0001 and 0.999999, so every int for this name throws.
                                        if (value_ >= 0.0001 && value_ <= 0.999999) M.Task_put_param("MSK_DPAR_INTPNT_TOL_REL_STEP",value_); else throw new ParameterError("Invalid value for parameter (intpntTolRelStep)");
                                    }
                                    break;
                case "intpntTolPath":  {
                                        double value_ = value;
                                        // Within 0.0 to 0.9999, only 0 is a whole number: 0 is
                                        // forwarded as 0.0 and 1 throws.
                                        if (value_ >= 0.0 && value_ <= 0.9999) M.Task_put_param("MSK_DPAR_INTPNT_TOL_PATH",value_); else throw new ParameterError("Invalid value for parameter (intpntTolPath)");
                                    }
                                    break;
                case "intpntTolPfeas":  {
                                        double value_ = value;
                                        // Non-negative: 0 and above pass.
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_INTPNT_TOL_PFEAS",value_); else throw new ParameterError("Invalid value for parameter (intpntTolPfeas)");
                                    }
                                    break;
                case "intpntTolDfeas":  {
                                        double value_ = value;
                                        // Same non-negative check as the primal counterpart.
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_INTPNT_TOL_DFEAS",value_); else throw new ParameterError("Invalid value for parameter (intpntTolDfeas)");
                                    }
                                    break;
                case "intpntTolMuRed":  {
                                        double value_ = value;
                                        // Only 0 and 1 pass the closed 0 to 1 range.
                                        if (value_ >= 0.0 && value_ <= 1.0) M.Task_put_param("MSK_DPAR_INTPNT_TOL_MU_RED",value_); else throw new ParameterError("Invalid value for parameter (intpntTolMuRed)");
                                    }
                                    break;
                case "intpntTolNearRel":  {
                                        double value_ = value;
                                        // Lower bound 1.0 inclusive: 1 passes and 0 throws.
                                        if (value_ >= 1.0) M.Task_put_param("MSK_DPAR_INTPNT_TOL_NEAR_REL",value_); else throw new ParameterError("Invalid value for parameter (intpntTolNearRel)");
                                    }
                                    break;
                case "intpntTolInfeas":  {
                                        double value_ = value;
                                        // Closed 0 to 1 range, so two ints pass.
                                        if (value_ >= 0.0 && value_ <= 1.0) M.Task_put_param("MSK_DPAR_INTPNT_TOL_INFEAS",value_); else throw new ParameterError("Invalid value for parameter (intpntTolInfeas)");
                                    }
                                    break;
                case "intpntCoTolRelGap":  {
                                        double value_ = value;
                                        // Only 0 and 1 are accepted.
                                        if (value_ >= 0.0 && value_ <= 1.0) M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_REL_GAP",value_); else throw new ParameterError("Invalid value for parameter (intpntCoTolRelGap)");
                                    }
                                    break;
                case "intpntCoTolPfeas":  {
                                        double value_ = value;
                                        // Only 0 and 1 are accepted.
                                        if (value_ >= 0.0 && value_ <= 1.0) M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_PFEAS",value_); else throw new ParameterError("Invalid value for parameter (intpntCoTolPfeas)");
                                    }
                                    break;
                case "intpntCoTolDfeas":  {
                                        double value_ = value;
                                        // Same 0 to 1 window.
                                        if (value_ >= 0.0 && value_ <= 1.0) M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_DFEAS",value_); else throw new ParameterError("Invalid value for parameter (intpntCoTolDfeas)");
                                    }
                                    break;
                case "intpntCoTolMuRed":  {
                                        double value_ = value;
                                        // Same 0 to 1 window.
                                        if (value_ >= 0.0 && value_ <= 1.0) M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_MU_RED",value_); else throw new ParameterError("Invalid value for parameter (intpntCoTolMuRed)");
                                    }
                                    break;
                case "intpntCoTolNearRel":  {
                                        double value_ = value;
                                        // At least 1.0, as for intpntTolNearRel.
                                        if (value_ >= 1.0) M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_NEAR_REL",value_); else throw new ParameterError("Invalid value for parameter (intpntCoTolNearRel)");
                                    }
                                    break;
                case "intpntCoTolInfeas":  {
                                        double value_ = value;
                                        // Closed 0 to 1 range.
                                        if (value_ >= 0.0 && value_ <= 1.0) M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_INFEAS",value_); else throw new ParameterError("Invalid value for parameter (intpntCoTolInfeas)");
                                    }
                                    break;
                case "intpntTolPsafe":  {
                                        double value_ = value;
                                        // For whole numbers, >= 0.0001 means at least 1, so 0
                                        // throws.
                                        if (value_ >= 0.0001) M.Task_put_param("MSK_DPAR_INTPNT_TOL_PSAFE",value_); else throw new ParameterError("Invalid value for parameter (intpntTolPsafe)");
                                    }
                                    break;
                case "intpntTolDsafe":  {
                                        double value_ = value;
                                        // Same as intpntTolPsafe: 0 throws and 1 passes.
                                        if (value_ >= 0.0001) M.Task_put_param("MSK_DPAR_INTPNT_TOL_DSAFE",value_); else throw new ParameterError("Invalid value for parameter (intpntTolDsafe)");
                                    }
                                    break;
                case "mioMaxTime":  {
                                        double value_ = value;
                                        // Unchecked, like optimizerMaxTime.
                                        M.Task_put_param("MSK_DPAR_MIO_MAX_TIME",value_);
                                    }
                                    break;
                case "mioRelGapConst":  {
                                        double value_ = value;
                                        // At least 1e-15, which for an int means at least 1.
                                        if (value_ >= 1e-15) M.Task_put_param("MSK_DPAR_MIO_REL_GAP_CONST",value_); else throw new ParameterError("Invalid value for parameter (mioRelGapConst)");
                                    }
                                    break;
                case "mioTolRelGap":  {
                                        double value_ = value;
                                        // Non-negative double.
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_MIO_TOL_REL_GAP",value_); else throw new ParameterError("Invalid value for parameter (mioTolRelGap)");
                                    }
                                    break;
                case "mioTolAbsGap":  {
                                        double value_ = value;
                                        // Non-negative double.
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_MIO_TOL_ABS_GAP",value_); else throw new ParameterError("Invalid value for parameter (mioTolAbsGap)");
                                    }
                                    break;
                case "mioTolAbsRelaxInt":  {
                                        double value_ = value;
                                        // 1.0E-9 lies between 0 and 1, so the smallest accepted
                                        // int is 1.
                                        if (value_ >= 1.0E-9) M.Task_put_param("MSK_DPAR_MIO_TOL_ABS_RELAX_INT",value_); else throw new ParameterError("Invalid value for parameter (mioTolAbsRelaxInt)");
                                    }
                                    break;
                case "mioDjcMaxBigm":  {
                                        double value_ = value;
                                        // Non-negative.
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_MIO_DJC_MAX_BIGM",value_); else throw new ParameterError("Invalid value for parameter (mioDjcMaxBigm)");
                                    }
                                    break;
                case "mioCliqueTableSizeFactor":  {
                                        double value_ = value;
                                        // -1 is accepted and -2 throws.
                                        if (value_ >= -1.0) M.Task_put_param("MSK_DPAR_MIO_CLIQUE_TABLE_SIZE_FACTOR",value_); else throw new ParameterError("Invalid value for parameter (mioCliqueTableSizeFactor)");
                                    }
                                    break;
                case "simPrecisionScalingNormal":  {
                                        double value_ = value;
                                        // At least 1.0, so 1 passes and 0 throws.
                                        if (value_ >= 1.0) M.Task_put_param("MSK_DPAR_SIM_PRECISION_SCALING_NORMAL",value_); else throw new ParameterError("Invalid value for parameter (simPrecisionScalingNormal)");
                                    }
                                    break;
                case "simPrecisionScalingExtended":  {
                                        double value_ = value;
                                        // Same lower bound of 1.0.
                                        if (value_ >= 1.0) M.Task_put_param("MSK_DPAR_SIM_PRECISION_SCALING_EXTENDED",value_); else throw new ParameterError("Invalid value for parameter (simPrecisionScalingExtended)");
                                    }
                                    break;
                case "basisTolX":  {
                                        double value_ = value;
                                        // For whole numbers, >= 1e-9 means at least 1.
                                        if (value_ >= 1e-9) M.Task_put_param("MSK_DPAR_BASIS_TOL_X",value_); else throw new ParameterError("Invalid value for parameter (basisTolX)");
                                    }
                                    break;
                case "basisTolS":  {
                                        double value_ = value;
                                        // Same as basisTolX: 0 throws and 1 passes.
                                        if (value_ >= 1e-9) M.Task_put_param("MSK_DPAR_BASIS_TOL_S",value_); else throw new ParameterError("Invalid value for parameter (basisTolS)");
                                    }
                                    break;
                case "basisRelTolS":  {
                                        double value_ = value;
                                        // From here through foldingTolEq, every case accepts 0 and
                                        // any positive int.
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_BASIS_REL_TOL_S",value_); else throw new ParameterError("Invalid value for parameter (basisRelTolS)");
                                    }
                                    break;
                case "presolveTolX":  {
                                        double value_ = value;
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_X",value_); else throw new ParameterError("Invalid value for parameter (presolveTolX)");
                                    }
                                    break;
                case "presolveTolPrimalInfeasPerturbation":  {
                                        double value_ = value;
                                        // Non-negative; 0 is forwarded as 0.0.
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_PRIMAL_INFEAS_PERTURBATION",value_); else throw new ParameterError("Invalid value for parameter (presolveTolPrimalInfeasPerturbation)");
                                    }
                                    break;
                case "presolveTolDualInfeasPerturbation":  {
                                        double value_ = value;
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_DUAL_INFEAS_PERTURBATION",value_); else throw new ParameterError("Invalid value for parameter (presolveTolDualInfeasPerturbation)");
                                    }
                                    break;
                case "presolveTolS":  {
                                        double value_ = value;
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_S",value_); else throw new ParameterError("Invalid value for parameter (presolveTolS)");
                                    }
                                    break;
                case "presolveTolAbsLindep":  {
                                        double value_ = value;
                                        // Non-negative, like the other presolve tolerances.
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_ABS_LINDEP",value_); else throw new ParameterError("Invalid value for parameter (presolveTolAbsLindep)");
                                    }
                                    break;
                case "presolveTolRelLindep":  {
                                        double value_ = value;
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_REL_LINDEP",value_); else throw new ParameterError("Invalid value for parameter (presolveTolRelLindep)");
                                    }
                                    break;
                case "foldingTolEq":  {
                                        double value_ = value;
                                        if (value_ >= 0.0) M.Task_put_param("MSK_DPAR_FOLDING_TOL_EQ",value_); else throw new ParameterError("Invalid value for parameter (foldingTolEq)");
                                    }
                                    break;
                case "simplexAbsTolPiv":  {
                                        double value_ = value;
                                        // 1.0E-12 is above 0, so the smallest accepted int is 1.
                                        if (value_ >= 1.0E-12) M.Task_put_param("MSK_DPAR_SIMPLEX_ABS_TOL_PIV",value_); else throw new ParameterError("Invalid value for parameter (simplexAbsTolPiv)");
                                    }
                                    break;
                case "mioTolFeas":  {
                                        double value_ = value;
                                        // No whole number lies between 1.0E-9 and 0.001, so every
                                        // int for this name throws.
                                        if (value_ >= 1.0E-9 && value_ <= 0.001) M.Task_put_param("MSK_DPAR_MIO_TOL_FEAS",value_); else throw new ParameterError("Invalid value for parameter (mioTolFeas)");
                                    }
                                    break;
                case "mioTolRelDualBoundImprovement":  {
                                        double value_ = value;
                                        // Only 0 and 1 pass.
                                        if (value_ >= 0.0 && value_ <= 1.0) M.Task_put_param("MSK_DPAR_MIO_TOL_REL_DUAL_BOUND_IMPROVEMENT",value_); else throw new ParameterError("Invalid value for parameter (mioTolRelDualBoundImprovement)");
                                    }
                                    break;
                // Four more throw-only names close the list.
                case "dataFileName": throw new ParameterError("Invalid value for parameter (dataFileName)");
                case "remoteOptserverHost": throw new ParameterError("Invalid value for parameter (remoteOptserverHost)");
                case "remoteTlsCertPath": throw new ParameterError("Invalid value for parameter (remoteTlsCertPath)");
                case "remoteTlsCert": throw new ParameterError("Invalid value for parameter (remoteTlsCert)");
                // Any name not matched above, null included, ends here. Its message differs from
                // the per-name ones, so a caller can tell an unknown name from a refused value by
                // the text alone.
                default: throw new ParameterError("Unknown parameter");
                }

        }
    }
}
