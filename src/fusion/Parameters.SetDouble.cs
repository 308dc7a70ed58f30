/*
 * Checks a numeric setting passed as a double and, if it is acceptable, hands it to the model
 * through M.Task_put_param under a fixed key string. SetParameter runs one if/else-if chain of
 * exact name comparisons, and the first branch that matches decides the outcome. Each branch does
 * one of three things: it refuses the name with ParameterError for any value, it checks the value
 * (a whole-number test, an inclusive range test, or both) and then forwards it, or it forwards the
 * value with no check. A name that no branch matches falls through to a final "Unknown parameter"
 * error. Nothing is kept between calls, and M is only used after every check for that name has
 * passed.
 */
namespace evnerel.fusion
{
    /// <summary>
    /// <para>This class defines a wrapper for the internal solver setting.</para>
    /// </summary>
    public partial class Parameters
    {
        /// <summary>
        /// SetParameter(M,name,value) sets the parameter 'name' to value.
        /// </summary>
        /// <param name="name">Parameter name</param>
        /// <param name="value">New parameter value.</param>
        public static void SetParameter(Model M, string name, double value)
        {
            // The comparisons use C#'s string == operator, which is ordinal and case-sensitive, so
            // "NumThreads" matches nothing and ends as "Unknown parameter". A null name compares
            // unequal to every literal, walks the whole chain and ends in the same error.
            if (name == "autoUpdateSolInfo")
            {
                // The value is never read here, so 0, 1, a negative number or NaN all fail the
                // same way, and the throw happens before M is used. Because the name has its own
                // branch, the caller sees "Invalid value for parameter (autoUpdateSolInfo)" rather
                // than the generic unknown-name error.
                throw new ParameterError("Invalid value for parameter (autoUpdateSolInfo)");
            }
            else if (name == "removeUnusedSolutions")
            {
                // Refused in the same way as the branch above: the double is ignored and the
                // message names the parameter in parentheses.
                throw new ParameterError("Invalid value for parameter (removeUnusedSolutions)");
            }
            else if (name == "intpntHotstart")
            {
                // Another name that accepts no double through this overload. Keeping it as its own
                // branch is what separates "invalid value" from "unknown name" for callers that
                // inspect the message.
                throw new ParameterError("Invalid value for parameter (intpntHotstart)");
            }
            else if (name == "numThreads")
            {
                // Whole-number test. The cast truncates toward zero, so 4.0 becomes 4 and passes,
                // while 2.5 becomes 2 and 2.5 != 2 throws. NaN also throws here, because NaN
                // compares unequal to every value. This test always runs before the range test, so
                // a fraction gets the same message as an out-of-range number.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (numThreads)");
                // The bound is written as a negated inclusive comparison. A value of 0 passes. A
                // value of -1.0 passes the whole-number test above but is rejected here. No upper
                // limit is checked for this name.
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (numThreads)");
                // The value is still passed as a double, even though it is now known to be whole.
                // Across this chain, every key forwarded after a whole-number test contains
                // _IPAR_, and every key forwarded without one contains _DPAR_. A new branch should
                // keep that pairing.
                M.Task_put_param("MSK_IPAR_NUM_THREADS", value);
            }
            else if (name == "mtSpincount")
            {
                // mtSpincount also runs the whole-number test first, so 1e9 + 0.5 fails as a
                // fraction before the upper bound is ever compared.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mtSpincount)");
                // Both ends are inclusive: 0 and 1000000000 are accepted and 1000000001 is
                // rejected. The cap 1e9 is below int.MaxValue (2147483647), so every accepted
                // value fits in an int.
                if (!(0 <= value && value <= 1e9))
                    throw new ParameterError("Invalid value for parameter (mtSpincount)");
                // This line is reached only when both tests pass. Any throw above means
                // Task_put_param is never called for this request.
                M.Task_put_param("MSK_IPAR_MT_SPINCOUNT", value);
            }
            else if (name == "optimizer")
            {
                // optimizer is refused for every double, including whole numbers such as 0 or 1.
                // Nothing in this chain turns a number into a choice for this name.
                throw new ParameterError("Invalid value for parameter (optimizer)");
            }
            else if (name == "simPrecision")
            {
                throw new ParameterError("Invalid value for parameter (simPrecision)");
            }
            else if (name == "simSolutionRefinement")
            {
                throw new ParameterError("Invalid value for parameter (simSolutionRefinement)");
            }
            else if (name == "biMaxIterations")
            {
                // Like the other iteration limits here, biMaxIterations accepts any whole number
                // from 0 up. Zero is valid, and no upper cap is tested.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (biMaxIterations)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (biMaxIterations)");
                M.Task_put_param("MSK_IPAR_BI_MAX_ITERATIONS", value);
            }
            else if (name == "licenseTrhExpiryWrn")
            {
                // Follows the same rule as numThreads: 0 and 30 pass, while 30.5 fails the
                // whole-number test and -1 fails the range test.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (licenseTrhExpiryWrn)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (licenseTrhExpiryWrn)");
                M.Task_put_param("MSK_IPAR_LICENSE_TRH_EXPIRY_WRN", value);
            }
            else if (name == "logCutSecondOpt")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logCutSecondOpt)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logCutSecondOpt)");
                M.Task_put_param("MSK_IPAR_LOG_CUT_SECOND_OPT", value);
            }
            else if (name == "logLocalInfo")
            {
                throw new ParameterError("Invalid value for parameter (logLocalInfo)");
            }
            else if (name == "logBi")
            {
                // Most log* names in this chain (logBi, logIntpnt, logPresolve, logSim, logMio,
                // log, logExpand and others) share this rule: a whole number of at least 0, with
                // no upper limit. logMioFreq and logSimFreqTicks, further down, are exceptions.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logBi)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logBi)");
                M.Task_put_param("MSK_IPAR_LOG_BI", value);
            }
            else if (name == "logBiFreq")
            {
                // A frequency of 0 passes both tests. This method gives 0 no special handling and
                // forwards it like any other count.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logBiFreq)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logBiFreq)");
                M.Task_put_param("MSK_IPAR_LOG_BI_FREQ", value);
            }
            else if (name == "intpntStartingPoint")
            {
                // Refused for any value, like the other names that have a branch but no forwarding
                // call.
                throw new ParameterError("Invalid value for parameter (intpntStartingPoint)");
            }
            else if (name == "intpntNotInUse")
            {
                throw new ParameterError("Invalid value for parameter (intpntNotInUse)");
            }
            else if (name == "intpntScaling")
            {
                throw new ParameterError("Invalid value for parameter (intpntScaling)");
            }
            else if (name == "solveForm")
            {
                throw new ParameterError("Invalid value for parameter (solveForm)");
            }
            else if (name == "logIntpnt")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logIntpnt)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logIntpnt)");
                M.Task_put_param("MSK_IPAR_LOG_INTPNT", value);
            }
            else if (name == "intpntMaxIterations")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (intpntMaxIterations)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (intpntMaxIterations)");
                M.Task_put_param("MSK_IPAR_INTPNT_MAX_ITERATIONS", value);
            }
            else if (name == "intpntOffColTrh")
            {
                // Needs a whole number of at least 0. A value such as 40.0 passes, and 40.25 fails
                // the first test because the cast gives 40.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (intpntOffColTrh)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (intpntOffColTrh)");
                M.Task_put_param("MSK_IPAR_INTPNT_OFF_COL_TRH", value);
            }
            else if (name == "intpntOrderMethod")
            {
                throw new ParameterError("Invalid value for parameter (intpntOrderMethod)");
            }
            else if (name == "intpntOrderGpNumSeeds")
            {
                // Follows the same whole-number, non-negative rule as the counts above. 0 is
                // allowed.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (intpntOrderGpNumSeeds)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (intpntOrderGpNumSeeds)");
                M.Task_put_param("MSK_IPAR_INTPNT_ORDER_GP_NUM_SEEDS", value);
            }
            else if (name == "requestIntpnt")
            {
                throw new ParameterError("Invalid value for parameter (requestIntpnt)");
            }
            else if (name == "intpntBasis")
            {
                throw new ParameterError("Invalid value for parameter (intpntBasis)");
            }
            else if (name == "biIgnoreMaxIter")
            {
                throw new ParameterError("Invalid value for parameter (biIgnoreMaxIter)");
            }
            else if (name == "biIgnoreNumError")
            {
                throw new ParameterError("Invalid value for parameter (biIgnoreNumError)");
            }
            else if (name == "concurrentDeterministic")
            {
                throw new ParameterError("Invalid value for parameter (concurrentDeterministic)");
            }
            else if (name == "intpntMaxNumCor")
            {
                // intpntMaxNumCor is still whole-number only, so -0.5 fails here: (int)-0.5 is 0,
                // and -0.5 != 0.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (intpntMaxNumCor)");
                // Unlike most counts in this chain, the lower bound here is -1. So -1.0 is
                // forwarded, while -2.0 passes the whole-number test and is rejected by this one.
                if (!(-1 <= value))
                    throw new ParameterError("Invalid value for parameter (intpntMaxNumCor)");
                M.Task_put_param("MSK_IPAR_INTPNT_MAX_NUM_COR", value);
            }
            else if (name == "presolveUse")
            {
                // presolveUse is refused regardless of value. The next group of presolve names
                // mixes refused names with forwarded ones, so each must be read on its own.
                throw new ParameterError("Invalid value for parameter (presolveUse)");
            }
            else if (name == "logPresolve")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logPresolve)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logPresolve)");
                M.Task_put_param("MSK_IPAR_LOG_PRESOLVE", value);
            }
            else if (name == "presolveLindepUse")
            {
                throw new ParameterError("Invalid value for parameter (presolveLindepUse)");
            }
            else if (name == "presolveLindepNew")
            {
                throw new ParameterError("Invalid value for parameter (presolveLindepNew)");
            }
            else if (name == "presolveMaxNumPass")
            {
                // Only the whole-number test applies here. With no range test, negative whole
                // numbers such as -1 or -100 are passed on unchanged.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (presolveMaxNumPass)");
                M.Task_put_param("MSK_IPAR_PRESOLVE_MAX_NUM_PASS", value);
                // The return ends the call right after forwarding. Branches without it reach the
                // same end by falling off the if/else chain, so the two forms behave the same.
                return;
            }
            else if (name == "presolveEliminatorMaxNumTries")
            {
                // Has the same whole-number-only shape as presolveMaxNumPass. -1 is forwarded,
                // while -1.5 throws because (int)-1.5 is -1.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (presolveEliminatorMaxNumTries)");
                M.Task_put_param("MSK_IPAR_PRESOLVE_ELIMINATOR_MAX_NUM_TRIES", value);
                return;
            }
            else if (name == "presolveEliminatorMaxFill")
            {
                // Whole-number test only: 0, very large whole numbers and negatives are all
                // forwarded as they are.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (presolveEliminatorMaxFill)");
                M.Task_put_param("MSK_IPAR_PRESOLVE_ELIMINATOR_MAX_FILL", value);
                return;
            }
            else if (name == "foldingUse")
            {
                // foldingUse and fixingMethod, the next branch, are both refused for every double.
                throw new ParameterError("Invalid value for parameter (foldingUse)");
            }
            else if (name == "fixingMethod")
            {
                throw new ParameterError("Invalid value for parameter (fixingMethod)");
            }
            else if (name == "simPrimalCrash")
            {
                // simPrimalCrash must be a whole number of at least 0. The simDualCrash branch
                // further down carries its own copy of the same rule.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (simPrimalCrash)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (simPrimalCrash)");
                M.Task_put_param("MSK_IPAR_SIM_PRIMAL_CRASH", value);
            }
            else if (name == "logConcurrent")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logConcurrent)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logConcurrent)");
                M.Task_put_param("MSK_IPAR_LOG_CONCURRENT", value);
            }
            else if (name == "logSim")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logSim)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logSim)");
                M.Task_put_param("MSK_IPAR_LOG_SIM", value);
            }
            else if (name == "logSimFreq")
            {
                // Must be a whole number of at least 0. This differs from logSimFreqTicks further
                // down, which takes any real value of at least -1.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logSimFreq)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logSimFreq)");
                M.Task_put_param("MSK_IPAR_LOG_SIM_FREQ", value);
            }
            else if (name == "simPrimalRestrictSelection")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (simPrimalRestrictSelection)");
                // The window 0 to 100 is inclusive: 100 is forwarded and 101 is rejected. 50.5
                // never reaches this test, because (int)50.5 is 50 and the whole-number test
                // throws first.
                if (!(0 <= value && value <= 100))
                    throw new ParameterError("Invalid value for parameter (simPrimalRestrictSelection)");
                M.Task_put_param("MSK_IPAR_SIM_PRIMAL_RESTRICT_SELECTION", value);
            }
            else if (name == "simPrimalSelection")
            {
                // simPrimalSelection is refused for any value, and the matching simDualSelection
                // branch below behaves the same.
                throw new ParameterError("Invalid value for parameter (simPrimalSelection)");
            }
            else if (name == "simDualRestrictSelection")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (simDualRestrictSelection)");
                // Uses the same inclusive 0 to 100 window as the primal branch above. Each branch
                // holds its own literal bounds, so changing one does not change the other.
                if (!(0 <= value && value <= 100))
                    throw new ParameterError("Invalid value for parameter (simDualRestrictSelection)");
                M.Task_put_param("MSK_IPAR_SIM_DUAL_RESTRICT_SELECTION", value);
            }
            else if (name == "simDualSelection")
            {
                throw new ParameterError("Invalid value for parameter (simDualSelection)");
            }
            else if (name == "simMaxIterations")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (simMaxIterations)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (simMaxIterations)");
                M.Task_put_param("MSK_IPAR_SIM_MAX_ITERATIONS", value);
            }
            else if (name == "simHotstartLu")
            {
                throw new ParameterError("Invalid value for parameter (simHotstartLu)");
            }
            else if (name == "simRefactorFreq")
            {
                // Any whole number from 0 up is forwarded, and 0 takes no special path here.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (simRefactorFreq)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (simRefactorFreq)");
                M.Task_put_param("MSK_IPAR_SIM_REFACTOR_FREQ", value);
            }
            else if (name == "simSeed")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (simSeed)");
                // The upper bound 32749 is inclusive: 32749 passes and 32750 throws. The mioSeed
                // branch further down has no upper bound at all.
                if (!(0 <= value && value <= 32749))
                    throw new ParameterError("Invalid value for parameter (simSeed)");
                M.Task_put_param("MSK_IPAR_SIM_SEED", value);
            }
            else if (name == "mioMode")
            {
                // mioMode is refused for any double.
                throw new ParameterError("Invalid value for parameter (mioMode)");
            }
            else if (name == "logMio")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logMio)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logMio)");
                M.Task_put_param("MSK_IPAR_LOG_MIO", value);
            }
            else if (name == "logMioFreq")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logMioFreq)");
                // Unlike logMio just above, logMioFreq has no range test. So -1.0 and -1000.0 are
                // forwarded, and only fractions such as 0.5 are refused.
                M.Task_put_param("MSK_IPAR_LOG_MIO_FREQ", value);
                return;
            }
            else if (name == "mioMaxNumRelaxs")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioMaxNumRelaxs)");
                // mioMaxNumRelaxs, mioMaxNumBranches and mioMaxNumSolutions share this
                // whole-number-only form and let negative whole numbers through. mioMaxNumRestarts
                // and mioMaxNumRootCutRounds, below, add a lower bound of 0. No helper is shared
                // between them, so each branch has to be edited separately.
                M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_RELAXS", value);
                return;
            }
            else if (name == "mioMaxNumBranches")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioMaxNumBranches)");
                M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_BRANCHES", value);
                return;
            }
            else if (name == "mioMaxNumRestarts")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioMaxNumRestarts)");
                // This one keeps the non-negative bound that the mioMaxNumRelaxs-style branches
                // above leave out. So -1 is rejected here but would be forwarded there.
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (mioMaxNumRestarts)");
                M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_RESTARTS", value);
            }
            else if (name == "mioMaxNumRootCutRounds")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioMaxNumRootCutRounds)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (mioMaxNumRootCutRounds)");
                M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_ROOT_CUT_ROUNDS", value);
            }
            else if (name == "mioMaxNumSolutions")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioMaxNumSolutions)");
                M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_SOLUTIONS", value);
                return;
            }
            else if (name == "mioNodeSelection")
            {
                // mioNodeSelection and mioVarSelection, the next branch, are both refused for
                // every value.
                throw new ParameterError("Invalid value for parameter (mioNodeSelection)");
            }
            else if (name == "mioVarSelection")
            {
                throw new ParameterError("Invalid value for parameter (mioVarSelection)");
            }
            else if (name == "mioMinRel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioMinRel)");
                // Must be a whole number of at least 0, with no cap.
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (mioMinRel)");
                M.Task_put_param("MSK_IPAR_MIO_MIN_REL", value);
            }
            else if (name == "mioHeuristicLevel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioHeuristicLevel)");
                // mioHeuristicLevel has only the whole-number test. Unlike the other mio*Level
                // branches, which have inclusive windows, any whole number, negative or large, is
                // forwarded.
                M.Task_put_param("MSK_IPAR_MIO_HEURISTIC_LEVEL", value);
                return;
            }
            else if (name == "mioProbingLevel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioProbingLevel)");
                // The inclusive window -1 to 3 admits exactly five whole values: -1, 0, 1, 2 and
                // 3. A value of 4.0 passes the whole-number test and fails here.
                if (!(-1 <= value && value <= 3))
                    throw new ParameterError("Invalid value for parameter (mioProbingLevel)");
                M.Task_put_param("MSK_IPAR_MIO_PROBING_LEVEL", value);
            }
            else if (name == "mioSymmetryLevel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioSymmetryLevel)");
                // The window is -1 to 4 inclusive, six whole values in all. Its upper end is one
                // higher than mioProbingLevel's.
                if (!(-1 <= value && value <= 4))
                    throw new ParameterError("Invalid value for parameter (mioSymmetryLevel)");
                M.Task_put_param("MSK_IPAR_MIO_SYMMETRY_LEVEL", value);
            }
            else if (name == "mioDualRayAnalysisLevel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioDualRayAnalysisLevel)");
                // The window is -1 to 2 inclusive. mioConflictAnalysisLevel, mioVbDetectionLevel
                // and mioFeaspumpLevel use the same bounds in their own branches.
                if (!(-1 <= value && value <= 2))
                    throw new ParameterError("Invalid value for parameter (mioDualRayAnalysisLevel)");
                M.Task_put_param("MSK_IPAR_MIO_DUAL_RAY_ANALYSIS_LEVEL", value);
            }
            else if (name == "mioConflictAnalysisLevel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioConflictAnalysisLevel)");
                if (!(-1 <= value && value <= 2))
                    throw new ParameterError("Invalid value for parameter (mioConflictAnalysisLevel)");
                M.Task_put_param("MSK_IPAR_MIO_CONFLICT_ANALYSIS_LEVEL", value);
            }
            else if (name == "mioPresolveAggregatorUse")
            {
                // mioPresolveAggregatorUse is refused for any double.
                throw new ParameterError("Invalid value for parameter (mioPresolveAggregatorUse)");
            }
            else if (name == "mioNumericalEmphasisLevel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioNumericalEmphasisLevel)");
                // The window is 0 to 2 inclusive, so -1, which several neighbouring level settings
                // allow, is rejected here.
                if (!(0 <= value && value <= 2))
                    throw new ParameterError("Invalid value for parameter (mioNumericalEmphasisLevel)");
                M.Task_put_param("MSK_IPAR_MIO_NUMERICAL_EMPHASIS_LEVEL", value);
            }
            else if (name == "mioMemoryEmphasisLevel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioMemoryEmphasisLevel)");
                // Only 0 and 1 pass: the whole-number test removes 0.5, and the window removes
                // everything else.
                if (!(0 <= value && value <= 1))
                    throw new ParameterError("Invalid value for parameter (mioMemoryEmphasisLevel)");
                M.Task_put_param("MSK_IPAR_MIO_MEMORY_EMPHASIS_LEVEL", value);
            }
            else if (name == "mioCutSelectionLevel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioCutSelectionLevel)");
                // The window is -1 to 1 inclusive, three whole values.
                if (!(-1 <= value && value <= 1))
                    throw new ParameterError("Invalid value for parameter (mioCutSelectionLevel)");
                M.Task_put_param("MSK_IPAR_MIO_CUT_SELECTION_LEVEL", value);
            }
            else if (name == "mioVbDetectionLevel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioVbDetectionLevel)");
                if (!(-1 <= value && value <= 2))
                    throw new ParameterError("Invalid value for parameter (mioVbDetectionLevel)");
                M.Task_put_param("MSK_IPAR_MIO_VB_DETECTION_LEVEL", value);
            }
            else if (name == "mioBranchDir")
            {
                // This name and the next four mio* names (mioRootOptimizer, mioNodeOptimizer,
                // mioPerspectiveReformulate, mioPropagateObjectiveConstraint) are refused for any
                // double.
                throw new ParameterError("Invalid value for parameter (mioBranchDir)");
            }
            else if (name == "mioRootOptimizer")
            {
                throw new ParameterError("Invalid value for parameter (mioRootOptimizer)");
            }
            else if (name == "mioNodeOptimizer")
            {
                throw new ParameterError("Invalid value for parameter (mioNodeOptimizer)");
            }
            else if (name == "mioPerspectiveReformulate")
            {
                throw new ParameterError("Invalid value for parameter (mioPerspectiveReformulate)");
            }
            else if (name == "mioPropagateObjectiveConstraint")
            {
                throw new ParameterError("Invalid value for parameter (mioPropagateObjectiveConstraint)");
            }
            else if (name == "mioSeed")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioSeed)");
                // mioSeed only needs a whole number of at least 0. Unlike simSeed, no upper bound
                // is tested, so 40000 is forwarded here.
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (mioSeed)");
                M.Task_put_param("MSK_IPAR_MIO_SEED", value);
            }
            else if (name == "mioConicOuterApproximation")
            {
                // mioConicOuterApproximation and the next two mio* names are all refused for any
                // value.
                throw new ParameterError("Invalid value for parameter (mioConicOuterApproximation)");
            }
            else if (name == "mioQcqoReformulationMethod")
            {
                throw new ParameterError("Invalid value for parameter (mioQcqoReformulationMethod)");
            }
            else if (name == "mioDataPermutationMethod")
            {
                throw new ParameterError("Invalid value for parameter (mioDataPermutationMethod)");
            }
            else if (name == "writeMpsFormat")
            {
                // writeMpsFormat is refused, as are writeLpFullObj, writeLpIgnoreFreeConstraints
                // and writeJsonIndentation below. writeLpLineWidth is the only write* name here
                // that is forwarded.
                throw new ParameterError("Invalid value for parameter (writeMpsFormat)");
            }
            else if (name == "writeLpLineWidth")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (writeLpLineWidth)");
                // The minimum is 40, inclusive, with no maximum: 40 passes, 39 fails, and 1000 is
                // forwarded.
                if (!(40 <= value))
                    throw new ParameterError("Invalid value for parameter (writeLpLineWidth)");
                M.Task_put_param("MSK_IPAR_WRITE_LP_LINE_WIDTH", value);
            }
            else if (name == "writeLpFullObj")
            {
                throw new ParameterError("Invalid value for parameter (writeLpFullObj)");
            }
            else if (name == "writeLpIgnoreFreeConstraints")
            {
                throw new ParameterError("Invalid value for parameter (writeLpIgnoreFreeConstraints)");
            }
            else if (name == "writeJsonIndentation")
            {
                throw new ParameterError("Invalid value for parameter (writeJsonIndentation)");
            }
            else if (name == "infeasReportAuto")
            {
                // infeasReportAuto and licenseWait, the next branch, are both refused for any
                // value.
                throw new ParameterError("Invalid value for parameter (infeasReportAuto)");
            }
            else if (name == "licenseWait")
            {
                throw new ParameterError("Invalid value for parameter (licenseWait)");
            }
            else if (name == "licenseSuppressExpireWrns")
            {
                throw new ParameterError("Invalid value for parameter (licenseSuppressExpireWrns)");
            }
            else if (name == "licensePauseTime")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (licensePauseTime)");
                // The window 0 to 1e6 is inclusive: 1000000 passes and 1000001 fails. Fractions
                // are already stopped by the whole-number test.
                if (!(0 <= value && value <= 1e6))
                    throw new ParameterError("Invalid value for parameter (licensePauseTime)");
                M.Task_put_param("MSK_IPAR_LICENSE_PAUSE_TIME", value);
            }
            else if (name == "licenseDebug")
            {
                // licenseDebug is refused for any double.
                throw new ParameterError("Invalid value for parameter (licenseDebug)");
            }
            else if (name == "log")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (log)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (log)");
                M.Task_put_param("MSK_IPAR_LOG", value);
            }
            else if (name == "logExpand")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logExpand)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logExpand)");
                M.Task_put_param("MSK_IPAR_LOG_EXPAND", value);
            }
            else if (name == "logFile")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logFile)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logFile)");
                M.Task_put_param("MSK_IPAR_LOG_FILE", value);
            }
            else if (name == "logOrder")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (logOrder)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (logOrder)");
                M.Task_put_param("MSK_IPAR_LOG_ORDER", value);
            }
            else if (name == "simScaling")
            {
                // simScaling and simScalingMethod, the next branch, are both refused for any
                // value.
                throw new ParameterError("Invalid value for parameter (simScaling)");
            }
            else if (name == "simScalingMethod")
            {
                throw new ParameterError("Invalid value for parameter (simScalingMethod)");
            }
            else if (name == "simPrimalPhaseoneMethod")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (simPrimalPhaseoneMethod)");
                // The window 0 to 10 is inclusive, eleven whole values. 10.0 passes and 11.0 is
                // rejected.
                if (!(0 <= value && value <= 10))
                    throw new ParameterError("Invalid value for parameter (simPrimalPhaseoneMethod)");
                M.Task_put_param("MSK_IPAR_SIM_PRIMAL_PHASEONE_METHOD", value);
            }
            else if (name == "simDualPhaseoneMethod")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (simDualPhaseoneMethod)");
                // Uses the same 0 to 10 window as the primal variant just above, with its own copy
                // of the bounds.
                if (!(0 <= value && value <= 10))
                    throw new ParameterError("Invalid value for parameter (simDualPhaseoneMethod)");
                M.Task_put_param("MSK_IPAR_SIM_DUAL_PHASEONE_METHOD", value);
            }
            else if (name == "simMaxNumSetbacks")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (simMaxNumSetbacks)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (simMaxNumSetbacks)");
                M.Task_put_param("MSK_IPAR_SIM_MAX_NUM_SETBACKS", value);
            }
            else if (name == "simHotstart")
            {
                // This name and the next four sim* names (simBasisFactorUse, simPrecisionBoost,
                // simCache, simDegen) are refused for every double.
                throw new ParameterError("Invalid value for parameter (simHotstart)");
            }
            else if (name == "simBasisFactorUse")
            {
                throw new ParameterError("Invalid value for parameter (simBasisFactorUse)");
            }
            else if (name == "simPrecisionBoost")
            {
                throw new ParameterError("Invalid value for parameter (simPrecisionBoost)");
            }
            else if (name == "simCache")
            {
                throw new ParameterError("Invalid value for parameter (simCache)");
            }
            else if (name == "simDegen")
            {
                throw new ParameterError("Invalid value for parameter (simDegen)");
            }
            else if (name == "simDualCrash")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (simDualCrash)");
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (simDualCrash)");
                M.Task_put_param("MSK_IPAR_SIM_DUAL_CRASH", value);
            }
            else if (name == "ptfWriteSolutions")
            {
                // All three ptfWrite* names are refused for any value.
                throw new ParameterError("Invalid value for parameter (ptfWriteSolutions)");
            }
            else if (name == "ptfWriteParameters")
            {
                throw new ParameterError("Invalid value for parameter (ptfWriteParameters)");
            }
            else if (name == "ptfWriteSinglePsdTerms")
            {
                throw new ParameterError("Invalid value for parameter (ptfWriteSinglePsdTerms)");
            }
            else if (name == "mioCutCmir")
            {
                // The six mioCut* names and mioConstructSol after them are refused for any double.
                throw new ParameterError("Invalid value for parameter (mioCutCmir)");
            }
            else if (name == "mioCutClique")
            {
                throw new ParameterError("Invalid value for parameter (mioCutClique)");
            }
            else if (name == "mioCutImpliedBound")
            {
                throw new ParameterError("Invalid value for parameter (mioCutImpliedBound)");
            }
            else if (name == "mioCutKnapsackCover")
            {
                throw new ParameterError("Invalid value for parameter (mioCutKnapsackCover)");
            }
            else if (name == "mioCutGmi")
            {
                throw new ParameterError("Invalid value for parameter (mioCutGmi)");
            }
            else if (name == "mioCutLipro")
            {
                throw new ParameterError("Invalid value for parameter (mioCutLipro)");
            }
            else if (name == "mioConstructSol")
            {
                throw new ParameterError("Invalid value for parameter (mioConstructSol)");
            }
            else if (name == "presolveLindepRelWorkTrh")
            {
                // presolveLindepRelWorkTrh and presolveLindepAbsWorkTrh are whole-number only, so
                // negative whole numbers reach the model. The real-valued presolveTol* settings
                // further down are bounded at 0 instead.
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (presolveLindepRelWorkTrh)");
                M.Task_put_param("MSK_IPAR_PRESOLVE_LINDEP_REL_WORK_TRH", value);
                // Ends the call right after forwarding, the same as falling out of the chain.
                return;
            }
            else if (name == "presolveLindepAbsWorkTrh")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (presolveLindepAbsWorkTrh)");
                M.Task_put_param("MSK_IPAR_PRESOLVE_LINDEP_ABS_WORK_TRH", value);
                return;
            }
            else if (name == "cacheLicense")
            {
                // cacheLicense, intpntRegularizationUse, simSwitchOptimizer and autoSortABeforeOpt
                // are each refused in their own branch.
                throw new ParameterError("Invalid value for parameter (cacheLicense)");
            }
            else if (name == "intpntRegularizationUse")
            {
                throw new ParameterError("Invalid value for parameter (intpntRegularizationUse)");
            }
            else if (name == "simSwitchOptimizer")
            {
                throw new ParameterError("Invalid value for parameter (simSwitchOptimizer)");
            }
            else if (name == "autoSortABeforeOpt")
            {
                throw new ParameterError("Invalid value for parameter (autoSortABeforeOpt)");
            }
            else if (name == "mioRinsMaxNodes")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioRinsMaxNodes)");
                // The four mio*MaxNodes branches allow -1 as their lowest value. -1.0 is forwarded
                // and -2.0 is rejected, with no upper limit.
                if (!(-1 <= value))
                    throw new ParameterError("Invalid value for parameter (mioRinsMaxNodes)");
                M.Task_put_param("MSK_IPAR_MIO_RINS_MAX_NODES", value);
            }
            else if (name == "mioRensMaxNodes")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioRensMaxNodes)");
                if (!(-1 <= value))
                    throw new ParameterError("Invalid value for parameter (mioRensMaxNodes)");
                M.Task_put_param("MSK_IPAR_MIO_RENS_MAX_NODES", value);
            }
            else if (name == "mioCrossoverMaxNodes")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioCrossoverMaxNodes)");
                if (!(-1 <= value))
                    throw new ParameterError("Invalid value for parameter (mioCrossoverMaxNodes)");
                M.Task_put_param("MSK_IPAR_MIO_CROSSOVER_MAX_NODES", value);
            }
            else if (name == "mioOptFaceMaxNodes")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioOptFaceMaxNodes)");
                if (!(-1 <= value))
                    throw new ParameterError("Invalid value for parameter (mioOptFaceMaxNodes)");
                M.Task_put_param("MSK_IPAR_MIO_OPT_FACE_MAX_NODES", value);
            }
            else if (name == "mioFeaspumpLevel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioFeaspumpLevel)");
                // The window -1 to 2 is inclusive, four whole values.
                if (!(-1 <= value && value <= 2))
                    throw new ParameterError("Invalid value for parameter (mioFeaspumpLevel)");
                M.Task_put_param("MSK_IPAR_MIO_FEASPUMP_LEVEL", value);
            }
            else if (name == "mioIndependentBlockLevel")
            {
                if (value != (int)value)
                    throw new ParameterError("Invalid value for parameter (mioIndependentBlockLevel)");
                // The window is -1 to 3 inclusive, the same as mioProbingLevel.
                if (!(-1 <= value && value <= 3))
                    throw new ParameterError("Invalid value for parameter (mioIndependentBlockLevel)");
                M.Task_put_param("MSK_IPAR_MIO_INDEPENDENT_BLOCK_LEVEL", value);
            }
            else if (name == "remoteUseCompression")
            {
                // remoteUseCompression is refused for any value, which ends the run of
                // whole-number settings.
                throw new ParameterError("Invalid value for parameter (remoteUseCompression)");
            }
            else if (name == "semidefiniteTolApprox")
            {
                // From here on the forwarded settings are real-valued. There is no whole-number
                // test, so 0.25 or 1.5e-15 is acceptable and only the bound applies. With a lower
                // bound of 1e-15, 1e-16 throws, 1e-15 itself passes, and NaN throws because the
                // negated comparison is true.
                if (!(1e-15 <= value))
                    throw new ParameterError("Invalid value for parameter (semidefiniteTolApprox)");
                M.Task_put_param("MSK_DPAR_SEMIDEFINITE_TOL_APPROX", value);
            }
            else if (name == "optimizerMaxTime")
            {
                // Forwarded with no check at all, so any double, negative or infinite included, is
                // passed to Task_put_param as it is.
                M.Task_put_param("MSK_DPAR_OPTIMIZER_MAX_TIME", value);
                return;
            }
            else if (name == "logSimFreqTicks")
            {
                // Real-valued with a lower bound of -1. So -1.0 and -0.5 are both accepted, since
                // no whole-number test applies, while -1.5 is rejected.
                if (!(-1 <= value))
                    throw new ParameterError("Invalid value for parameter (logSimFreqTicks)");
                M.Task_put_param("MSK_DPAR_LOG_SIM_FREQ_TICKS", value);
            }
            else if (name == "heartbeatSimFreqTicks")
            {
                // Same rule as logSimFreqTicks: any real value of at least -1.
                if (!(-1 <= value))
                    throw new ParameterError("Invalid value for parameter (heartbeatSimFreqTicks)");
                M.Task_put_param("MSK_DPAR_HEARTBEAT_SIM_FREQ_TICKS", value);
            }
            else if (name == "optimizerMaxTicks")
            {
                // optimizerMaxTicks is forwarded unchecked, like optimizerMaxTime.
                M.Task_put_param("MSK_DPAR_OPTIMIZER_MAX_TICKS", value);
                return;
            }
            else if (name == "lowerObjCut")
            {
                // Each call sets one key, so this method never compares lowerObjCut with
                // upperObjCut. Any relation between the two values is left unchecked here.
                M.Task_put_param("MSK_DPAR_LOWER_OBJ_CUT", value);
                return;
            }
            else if (name == "upperObjCut")
            {
                M.Task_put_param("MSK_DPAR_UPPER_OBJ_CUT", value);
                return;
            }
            else if (name == "upperObjCutFiniteTrh")
            {
                // Both *ObjCutFiniteTrh settings are forwarded without a bound check.
                M.Task_put_param("MSK_DPAR_UPPER_OBJ_CUT_FINITE_TRH", value);
                return;
            }
            else if (name == "lowerObjCutFiniteTrh")
            {
                M.Task_put_param("MSK_DPAR_LOWER_OBJ_CUT_FINITE_TRH", value);
                return;
            }
            else if (name == "intpntTolRelGap")
            {
                // The lower bound is 1e-14, inclusive, with no upper bound. 1e-15 throws and 0.5
                // passes.
                if (!(1e-14 <= value))
                    throw new ParameterError("Invalid value for parameter (intpntTolRelGap)");
                M.Task_put_param("MSK_DPAR_INTPNT_TOL_REL_GAP", value);
            }
            else if (name == "intpntTolStepSize")
            {
                // The closed interval is 0 to 1: both 0 and 1 pass, while 1.0000001 and -0.0001
                // are rejected.
                if (!(0 <= value && value <= 1))
                    throw new ParameterError("Invalid value for parameter (intpntTolStepSize)");
                M.Task_put_param("MSK_DPAR_INTPNT_TOL_STEP_SIZE", value);
            }
            else if (name == "simLuTolRelPiv")
            {
                // The upper bound is 0.999999, not 1, so 1.0 itself is rejected. The lower bound
                // 1e-6 rejects 0 and anything smaller than one millionth.
                if (!(1e-6 <= value && value <= 0.999999))
                    throw new ParameterError("Invalid value for parameter (simLuTolRelPiv)");
                M.Task_put_param("MSK_DPAR_SIM_LU_TOL_REL_PIV", value);
            }
            else if (name == "intpntTolRelStep")
            {
                // The window is 1e-4 to 0.999999 inclusive, so 0.00005 and 1.0 both throw.
                if (!(1e-4 <= value && value <= 0.999999))
                    throw new ParameterError("Invalid value for parameter (intpntTolRelStep)");
                M.Task_put_param("MSK_DPAR_INTPNT_TOL_REL_STEP", value);
            }
            else if (name == "intpntTolPath")
            {
                // The cap is 0.9999, so 0.99995 is rejected although it rounds to 1 at four
                // places. 0 is accepted.
                if (!(0 <= value && value <= 0.9999))
                    throw new ParameterError("Invalid value for parameter (intpntTolPath)");
                M.Task_put_param("MSK_DPAR_INTPNT_TOL_PATH", value);
            }
            else if (name == "intpntTolPfeas")
            {
                // Only a lower bound of 0 is checked. So 0 passes, any negative throws, and
                // double.PositiveInfinity also passes because nothing caps it. NaN is rejected
                // because 0 <= NaN is false.
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (intpntTolPfeas)");
                M.Task_put_param("MSK_DPAR_INTPNT_TOL_PFEAS", value);
            }
            else if (name == "intpntTolDfeas")
            {
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (intpntTolDfeas)");
                M.Task_put_param("MSK_DPAR_INTPNT_TOL_DFEAS", value);
            }
            else if (name == "intpntTolMuRed")
            {
                // The closed interval is 0 to 1.
                if (!(0 <= value && value <= 1))
                    throw new ParameterError("Invalid value for parameter (intpntTolMuRed)");
                M.Task_put_param("MSK_DPAR_INTPNT_TOL_MU_RED", value);
            }
            else if (name == "intpntTolNearRel")
            {
                // The lower bound is 1, inclusive: 1.0 passes and 0.99 throws. Any larger finite
                // value is accepted.
                if (!(1 <= value))
                    throw new ParameterError("Invalid value for parameter (intpntTolNearRel)");
                M.Task_put_param("MSK_DPAR_INTPNT_TOL_NEAR_REL", value);
            }
            else if (name == "intpntTolInfeas")
            {
                // The closed interval is 0 to 1, so 1.5 is rejected.
                if (!(0 <= value && value <= 1))
                    throw new ParameterError("Invalid value for parameter (intpntTolInfeas)");
                M.Task_put_param("MSK_DPAR_INTPNT_TOL_INFEAS", value);
            }
            else if (name == "intpntCoTolRelGap")
            {
                // The intpntCo* tolerances are capped at 1 and bounded below by 0, except
                // intpntCoTolNearRel, which instead needs at least 1. intpntTolPfeas and
                // intpntTolDfeas above are only bounded below.
                if (!(0 <= value && value <= 1))
                    throw new ParameterError("Invalid value for parameter (intpntCoTolRelGap)");
                M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_REL_GAP", value);
            }
            else if (name == "intpntCoTolPfeas")
            {
                if (!(0 <= value && value <= 1))
                    throw new ParameterError("Invalid value for parameter (intpntCoTolPfeas)");
                M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_PFEAS", value);
            }
            else if (name == "intpntCoTolDfeas")
            {
                if (!(0 <= value && value <= 1))
                    throw new ParameterError("Invalid value for parameter (intpntCoTolDfeas)");
                M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_DFEAS", value);
            }
            else if (name == "intpntCoTolMuRed")
            {
                if (!(0 <= value && value <= 1))
                    throw new ParameterError("Invalid value for parameter (intpntCoTolMuRed)");
                M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_MU_RED", value);
            }
            else if (name == "intpntCoTolNearRel")
            {
                // Mirrors intpntTolNearRel: any value of at least 1 passes.
                if (!(1 <= value))
                    throw new ParameterError("Invalid value for parameter (intpntCoTolNearRel)");
                M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_NEAR_REL", value);
            }
            else if (name == "intpntCoTolInfeas")
            {
                if (!(0 <= value && value <= 1))
                    throw new ParameterError("Invalid value for parameter (intpntCoTolInfeas)");
                M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_INFEAS", value);
            }
            else if (name == "intpntTolPsafe")
            {
                // The lower bound is 1e-4, inclusive, so 0.0001 passes and 0.00009 fails.
                // intpntTolDsafe, next, has the same rule.
                if (!(1e-4 <= value))
                    throw new ParameterError("Invalid value for parameter (intpntTolPsafe)");
                M.Task_put_param("MSK_DPAR_INTPNT_TOL_PSAFE", value);
            }
            else if (name == "intpntTolDsafe")
            {
                if (!(1e-4 <= value))
                    throw new ParameterError("Invalid value for parameter (intpntTolDsafe)");
                M.Task_put_param("MSK_DPAR_INTPNT_TOL_DSAFE", value);
            }
            else if (name == "mioMaxTime")
            {
                // mioMaxTime is forwarded with no check.
                M.Task_put_param("MSK_DPAR_MIO_MAX_TIME", value);
                return;
            }
            else if (name == "mioRelGapConst")
            {
                // The lower bound is 1e-15, the same as semidefiniteTolApprox.
                if (!(1e-15 <= value))
                    throw new ParameterError("Invalid value for parameter (mioRelGapConst)");
                M.Task_put_param("MSK_DPAR_MIO_REL_GAP_CONST", value);
            }
            else if (name == "mioTolRelGap")
            {
                // Non-negative, so 0 is accepted. mioTolAbsGap, next, has the same rule.
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (mioTolRelGap)");
                M.Task_put_param("MSK_DPAR_MIO_TOL_REL_GAP", value);
            }
            else if (name == "mioTolAbsGap")
            {
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (mioTolAbsGap)");
                M.Task_put_param("MSK_DPAR_MIO_TOL_ABS_GAP", value);
            }
            else if (name == "mioTolAbsRelaxInt")
            {
                // The lower bound is 1e-9, inclusive: 1e-10 throws.
                if (!(1e-9 <= value))
                    throw new ParameterError("Invalid value for parameter (mioTolAbsRelaxInt)");
                M.Task_put_param("MSK_DPAR_MIO_TOL_ABS_RELAX_INT", value);
            }
            else if (name == "mioDjcMaxBigm")
            {
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (mioDjcMaxBigm)");
                M.Task_put_param("MSK_DPAR_MIO_DJC_MAX_BIGM", value);
            }
            else if (name == "mioCliqueTableSizeFactor")
            {
                // A real value of at least -1, so -0.25 is accepted here.
                if (!(-1 <= value))
                    throw new ParameterError("Invalid value for parameter (mioCliqueTableSizeFactor)");
                M.Task_put_param("MSK_DPAR_MIO_CLIQUE_TABLE_SIZE_FACTOR", value);
            }
            else if (name == "simPrecisionScalingNormal")
            {
                // At least 1. simPrecisionScalingExtended, next, has the same rule.
                if (!(1 <= value))
                    throw new ParameterError("Invalid value for parameter (simPrecisionScalingNormal)");
                M.Task_put_param("MSK_DPAR_SIM_PRECISION_SCALING_NORMAL", value);
            }
            else if (name == "simPrecisionScalingExtended")
            {
                if (!(1 <= value))
                    throw new ParameterError("Invalid value for parameter (simPrecisionScalingExtended)");
                M.Task_put_param("MSK_DPAR_SIM_PRECISION_SCALING_EXTENDED", value);
            }
            else if (name == "basisTolX")
            {
                // The lower bound is 1e-09, shared with basisTolS. basisRelTolS below only needs
                // at least 0.
                if (!(1e-09 <= value))
                    throw new ParameterError("Invalid value for parameter (basisTolX)");
                M.Task_put_param("MSK_DPAR_BASIS_TOL_X", value);
            }
            else if (name == "basisTolS")
            {
                if (!(1e-09 <= value))
                    throw new ParameterError("Invalid value for parameter (basisTolS)");
                M.Task_put_param("MSK_DPAR_BASIS_TOL_S", value);
            }
            else if (name == "basisRelTolS")
            {
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (basisRelTolS)");
                M.Task_put_param("MSK_DPAR_BASIS_REL_TOL_S", value);
            }
            else if (name == "presolveTolX")
            {
                // The six presolveTol* branches and foldingTolEq all need a real value of at least
                // 0, with no upper cap. 0 passes and -1e-12 throws.
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (presolveTolX)");
                M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_X", value);
            }
            else if (name == "presolveTolPrimalInfeasPerturbation")
            {
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (presolveTolPrimalInfeasPerturbation)");
                M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_PRIMAL_INFEAS_PERTURBATION", value);
            }
            else if (name == "presolveTolDualInfeasPerturbation")
            {
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (presolveTolDualInfeasPerturbation)");
                M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_DUAL_INFEAS_PERTURBATION", value);
            }
            else if (name == "presolveTolS")
            {
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (presolveTolS)");
                M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_S", value);
            }
            else if (name == "presolveTolAbsLindep")
            {
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (presolveTolAbsLindep)");
                M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_ABS_LINDEP", value);
            }
            else if (name == "presolveTolRelLindep")
            {
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (presolveTolRelLindep)");
                M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_REL_LINDEP", value);
            }
            else if (name == "foldingTolEq")
            {
                if (!(0 <= value))
                    throw new ParameterError("Invalid value for parameter (foldingTolEq)");
                M.Task_put_param("MSK_DPAR_FOLDING_TOL_EQ", value);
            }
            else if (name == "simplexAbsTolPiv")
            {
                // The lower bound is 1e-12, inclusive.
                if (!(1e-12 <= value))
                    throw new ParameterError("Invalid value for parameter (simplexAbsTolPiv)");
                M.Task_put_param("MSK_DPAR_SIMPLEX_ABS_TOL_PIV", value);
            }
            else if (name == "mioTolFeas")
            {
                // The window 1e-9 to 0.001 is inclusive: 0.001 passes, 0.002 throws, and 1e-10
                // throws.
                if (!(1e-9 <= value && value <= 0.001))
                    throw new ParameterError("Invalid value for parameter (mioTolFeas)");
                M.Task_put_param("MSK_DPAR_MIO_TOL_FEAS", value);
            }
            else if (name == "mioTolRelDualBoundImprovement")
            {
                // The closed interval is 0 to 1.
                if (!(0 <= value && value <= 1))
                    throw new ParameterError("Invalid value for parameter (mioTolRelDualBoundImprovement)");
                M.Task_put_param("MSK_DPAR_MIO_TOL_REL_DUAL_BOUND_IMPROVEMENT", value);
            }
            else if (name == "dataFileName")
            {
                // This name and the three remote* names after it are refused for any double.
                throw new ParameterError("Invalid value for parameter (dataFileName)");
            }
            else if (name == "remoteOptserverHost")
            {
                throw new ParameterError("Invalid value for parameter (remoteOptserverHost)");
            }
            else if (name == "remoteTlsCertPath")
            {
                throw new ParameterError("Invalid value for parameter (remoteTlsCertPath)");
            }
            else if (name == "remoteTlsCert")
            {
                // This is the last name compared. Any string not matched by now, including null,
                // goes to the final else. That error says "Unknown parameter" and does not include
                // the name.
                throw new ParameterError("Invalid value for parameter (remoteTlsCert)");
            }
            else
                throw new ParameterError("Unknown parameter");
        }

    }
}
