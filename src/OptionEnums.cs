/*
 * Declares the option and information enumerations. All of them are numbered from zero by
 * position, except dinfitem and iinfitem, whose numbers are written out. None of these types
 * appears in the native signatures of TaskState.cs. Their integer values still carry meaning, so
 * member order matters, and the compiler does not check it. The two information enums line up with
 * the info-array lengths declared in TaskState.cs: each enum's largest value plus one equals the
 * matching length constant.
 */
namespace evnerel
{
    /// <summary>
    /// The enums that the Parameters pieces name. The option enums list their members in the order
    /// of the String_to_*_value tables that name them. dinfitem and iinfitem take the values of the
    /// literal tables (Parameters.DinfitemLiterals.cs, Parameters.InternalIinfLiterals.cs); the few
    /// names those tables lack follow after the largest value, in name order.
    /// </summary>
    public enum intpnthotstart { none, primal, dual, primal_dual }
    /// <summary>
    /// none is 0 here, as in intpnthotstart above, so an unset field of either type holds none.
    /// </summary>
    public enum simhotstart { none, free, status_keys }
    /// <summary>
    /// on is 0 and off is 1, the same as in onoffkey. A test against zero or a cast from a bool
    /// therefore reads these values backwards.
    /// </summary>
    public enum simdupvec { on, off, free }
    public enum simreform { on, off, free, aggressive }
    /// <summary>
    /// The numbers follow position, not strength. moderate is 3 and minimum is 4, both above
    /// aggressive at 2, so comparing simdegen values with &lt; or &gt; does not rank them.
    /// </summary>
    public enum simdegen { none, free, aggressive, moderate, minimum }
    public enum simprecision { normal, extended }
    public enum mark { lo, up }
    public enum basindtype { never, always, no_error, if_feasible }
    public enum language { eng, dan }
    public enum problemitem { var, con, cone }
    /// <summary>
    /// invalid_type is 0, so a parametertype left at its default reads as invalid and not as one of
    /// the three real kinds.
    /// </summary>
    public enum parametertype { invalid_type, dou_type, int_type, str_type }
    public enum fixingmethod { perturb, round, round_and_perturb, direct }
    public enum foldingmode { off, free, force }
    /// <summary>
    /// off is 0 and on is 1 here, the reverse of onoffkey and simdupvec. A cast between these enums
    /// therefore swaps on and off.
    /// </summary>
    public enum presolvemode { off, on, free }
    /// <summary>
    /// free is 0 and none is the last member, 5, so none is not the zero value here.
    /// </summary>
    public enum orderingtype { free, appminloc, experimental, try_graphpar, force_graphpar, none }
    public enum optimizertype
    {
        /// <summary>
        /// deprecated_intpnt keeps position 2, so conic stays 3 and every later optimizer keeps its
        /// number. Dropping that member would renumber the seven members after it.
        /// </summary>
        free, intpnt, deprecated_intpnt, conic, primal_simplex, dual_simplex, primal_dual_simplex, free_simplex,
        concurrent, mixed_int
    }
    public enum onoffkey { on, off }
    public enum mpsformat { strict, relaxed, free, cplex }
    /// <summary>
    /// free is 0 in this enum and in the node, direction and reformulation enums around it, so a
    /// default-valued field of any of them holds free.
    /// </summary>
    public enum miovarseltype { free, pseudocost, strong }
    public enum mionodeseltype { free, first, best, pseudo }
    public enum miomode { ignored, satisfied }
    public enum miocontsoltype { none, root, itg, itg_rel }
    public enum miodatapermmethod { none, cyclic_shift, random }
    /// <summary>
    /// free is 0 and none is 1 here, unlike miocontsoltype and miodatapermmethod, where none is 0.
    /// </summary>
    public enum miqcqoreformmethod { free, none, linearization, eigen_val_method, diag_sdp, relax_sdp }
    /// <summary>
    /// pseudocost is 7 here but 1 in miovarseltype; a shared name does not mean a shared number.
    /// </summary>
    public enum branchdir { free, up, down, near, far, root_lp, guided, pseudocost }
    /// <summary>
    /// The values are positions, not bit flags: read is 0, write 1 and readwrite 2. So read | write
    /// gives 1, which is write, not readwrite.
    /// </summary>
    public enum iomode { read, write, readwrite }
    /// <summary>
    /// The values are explicit, so moving a line does not renumber anything. A new name needs a
    /// value below num_dinfitem (136) in TaskState.cs to fit an info array of that length.
    /// </summary>
    public enum dinfitem
    {
        anaProScalarizedConstraintMatrixDensity = 0, biCleanTime = 1, biDualTime = 2, biOptimizer128bitTime = 3,
        biOptimizer64bitTime = 4, biOptimizerTime = 5, biPrimalTime = 6, biTime = 7, concurrentTime = 8,
        /// <summary>
        /// intpntDualFeas is split over two lines by layout only; the 13 at the start of the next
        /// line is its value.
        /// </summary>
        fixingMaxPerturbation = 9, fixingTotalPerturbation = 10, foldingFactor = 11, foldingTime = 12, intpntDualFeas
        = 13, intpntDualObj = 14, intpntFactorNumFlops = 15, intpntOptStatus = 16, intpntOrderTime = 17,
        intpntPrimalFeas = 18, intpntPrimalObj = 19, intpntSetupTime = 20, intpntTime = 21, mioCliqueSelectionTime =
        22, mioCliqueSeparationTime = 23, mioCmirSelectionTime = 24, mioCmirSeparationTime = 25,
        mioConstructSolutionObj = 26, mioDualBoundAfterPresolve = 27, mioGmiSelectionTime = 28, mioGmiSeparationTime =
        29, mioImpliedBoundSelectionTime = 30, mioImpliedBoundSeparationTime = 31, mioInitialFeasibleSolutionObj = 32,
        mioKnapsackCoverSelectionTime = 33, mioKnapsackCoverSeparationTime = 34, mioLiproSelectionTime = 35,
        mioLiproSeparationTime = 36, mioObjAbsGap = 37, mioObjBound = 38, mioObjInt = 39, mioObjRelGap = 40,
        mioProbingTime = 41, mioRootCutSelectionTime = 42, mioRootCutSeparationTime = 43, mioRootOptimizerTime = 44,
        mioRootPresolveTime = 45, mioRootTime = 46, mioSymmetryDetectionTime = 47, mioSymmetryFactor = 48, mioTime =
        49, mioUserObjCut = 50, optimizerTicks = 51, optimizerTime = 52, presolveEliTime = 53, presolveLindepTime =
        54, presolveTime = 55, presolveTotalPrimalPerturbation = 56, primalRepairPenaltyObj = 57,
        qcqoReformulateMaxPerturbation = 58, qcqoReformulateTime = 59, qcqoReformulateWorstCholeskyColumnScaling = 60,
        qcqoReformulateWorstCholeskyDiagScaling = 61, readDataTime = 62, remoteTime = 63, simDualTime = 64,
        /// <summary>
        /// No member has the value 65 or 66; they fall between simDualTime at 64 and simPrimalTime
        /// at 67. Casting either int gives a dinfitem whose ToString is the bare number.
        /// </summary>
        simPrimalTime = 67, simTime = 68, solBasDualObj = 69, solBasDviolcon = 70, solBasDviolvar = 71, solBasNrmBarx
        = 72, solBasNrmSlc = 73, solBasNrmSlx = 74, solBasNrmSuc = 75, solBasNrmSux = 76, solBasNrmXc = 77,
        solBasNrmXx = 78, solBasNrmY = 79, solBasPrimalObj = 80, solBasPviolcon = 81, solBasPviolvar = 82,
        solItgNrmBarx = 83, solItgNrmXc = 84, solItgNrmXx = 85, solItgPrimalObj = 86, solItgPviolacc = 87,
        solItgPviolbarvar = 88, solItgPviolcon = 89, solItgPviolcones = 90, solItgPvioldjc = 91, solItgPviolitg = 92,
        solItgPviolvar = 93, solItrDualObj = 94, solItrDviolacc = 95, solItrDviolbarvar = 96, solItrDviolcon = 97,
        solItrDviolcones = 98, solItrDviolvar = 99, solItrNrmBars = 100, solItrNrmBarx = 101, solItrNrmSlc = 102,
        solItrNrmSlx = 103, solItrNrmSnx = 104, solItrNrmSuc = 105, solItrNrmSux = 106, solItrNrmXc = 107, solItrNrmXx
        = 108, solItrNrmY = 109, solItrPrimalObj = 110, solItrPviolacc = 111, solItrPviolbarvar = 112, solItrPviolcon
        = 113, solItrPviolcones = 114, solItrPviolvar = 115, toConicTime = 116, undualizeBiDualTime = 117,
        undualizeBiInitializeTime = 118, undualizeBiOptimizer128bitTime = 119, undualizeBiOptimizer64bitTime = 120,
        undualizeBiOptimizerTime = 121, undualizeBiPrimalTime = 122, undualizeBiTime = 123, unfoldBiDualTime = 124,
        unfoldBiInitializeTime = 125, unfoldBiOptimizer128bitTime = 126, unfoldBiOptimizer64bitTime = 127,
        /// <summary>
        /// simDualFeas to simPrimalObj take 132 to 135 after writeDataTime at 131. 135 is the
        /// largest value, and 135 + 1 = 136 = num_dinfitem.
        /// </summary>
        unfoldBiOptimizerTime = 128, unfoldBiPrimalTime = 129, unfoldBiTime = 130, writeDataTime = 131, simDualFeas =
        132, simDualObj = 133, simPrimalFeas = 134, simPrimalObj = 135
    }
    /// <summary>
    /// These member names keep their upper-case MSK_IINF_ spelling, unlike the lower-case and
    /// camel-case names elsewhere. A lookup by name, for example with Enum.Parse, has to use that
    /// exact spelling.
    /// </summary>
    public enum iinfitem
    {
        /// <summary>
        /// Numbering starts at 0 with MSK_IINF_BI_DUAL_FEAS_INFO and rises by one per member
        /// through the list.
        /// </summary>
        MSK_IINF_BI_DUAL_FEAS_INFO = 0, MSK_IINF_BI_DUAL_INFO = 1, MSK_IINF_BI_PRIMAL_FEAS_INFO = 2,
        MSK_IINF_BI_PRIMAL_INFO = 3, MSK_IINF_CURRENT_FLOAT_PRECISION = 4, MSK_IINF_FOLDING_BI_DUAL_FEAS_INFO_IS_VALID
        = 5, MSK_IINF_FOLDING_BI_DUAL_OBJ_INFO_IS_VALID = 6, MSK_IINF_FOLDING_BI_PRIMAL_FEAS_INFO_IS_VALID = 7,
        MSK_IINF_FOLDING_BI_PRIMAL_OBJ_INFO_IS_VALID = 8, MSK_IINF_FOLDING_NUMCON_AFTER = 9,
        MSK_IINF_FOLDING_NUMCON_BEFORE = 10, MSK_IINF_FOLDING_NUMVAR_AFTER = 11, MSK_IINF_FOLDING_NUMVAR_BEFORE = 12,
        MSK_IINF_FOLDING_STATUS = 13, MSK_IINF_INTPNT_FACTOR_DIM_DENSE = 14, MSK_IINF_INTPNT_FACTOR_DIM_DENSE_L = 15,
        MSK_IINF_INTPNT_FACTOR_NUM = 16, MSK_IINF_INTPNT_FACTOR_NUM_DENSE_A = 17,
        MSK_IINF_INTPNT_FACTOR_NUM_DENSE_A_DUP = 18, MSK_IINF_INTPNT_FACTOR_NUM_DENSE_W = 19,
        MSK_IINF_INTPNT_FACTOR_NUM_SOLVE = 20, MSK_IINF_INTPNT_FACTOR_ORDER_GP_L_MAX_HEIGHT = 21,
        MSK_IINF_INTPNT_FACTOR_ORDER_ML_L_MAX_HEIGHT = 22, MSK_IINF_INTPNT_FACTOR_ORDER_ML_L_NUM_DENSE = 23,
        MSK_IINF_INTPNT_FACTOR_SCHUR_MAX_BLK_DIM = 24, MSK_IINF_INTPNT_FACTOR_SCHUR_MIN_BLK_DIM = 25,
        MSK_IINF_INTPNT_FACTOR_SCHUR_NUM_BLK = 26, MSK_IINF_INTPNT_FACTOR_SCHUR_NUM_DUP = 27,
        MSK_IINF_INTPNT_FACTOR_SCHUR_NUM_SINGULAR = 28, MSK_IINF_INTPNT_FIR_REF_ITER = 29,
        MSK_IINF_INTPNT_GP_ORDER_USED = 30, MSK_IINF_INTPNT_MAX_NUM_COR = 31, MSK_IINF_INTPNT_MAXBARVARDIM = 32,
        MSK_IINF_INTPNT_MAXCONEDIM = 33, MSK_IINF_INTPNT_MINCONEDIM = 34, MSK_IINF_INTPNT_NUM_COR = 35,
        MSK_IINF_INTPNT_NUM_COR_EMPLOYED = 36, MSK_IINF_INTPNT_NUM_REF_STEPS = 37, MSK_IINF_INTPNT_NUMBARVAR = 38,
        MSK_IINF_INTPNT_NUMBFR = 39, MSK_IINF_INTPNT_NUMBFX = 40, MSK_IINF_INTPNT_NUMBLO = 41,
        MSK_IINF_INTPNT_NUMBNDCONE = 42, MSK_IINF_INTPNT_NUMBUP = 43, MSK_IINF_INTPNT_NUMCON = 44,
        MSK_IINF_INTPNT_NUMCONE = 45, MSK_IINF_INTPNT_NUMCONEVAR = 46, MSK_IINF_INTPNT_NUMPEXPCONES = 47,
        MSK_IINF_INTPNT_NUMPPOWCONES = 48, MSK_IINF_INTPNT_NUMQCONES = 49, MSK_IINF_INTPNT_NUMRQCONES = 50,
        MSK_IINF_INTPNT_NUMVAR = 51, MSK_IINF_INTPNT_SOLVE_DUAL = 52, MSK_IINF_MIO_NUM_CONT_SOLVES = 53,
        MSK_IINF_NUMLU = 54, MSK_IINF_OPT_OBJECTIVE_SENSE = 55, MSK_IINF_OPT_OPTIMIZER = 56,
        MSK_IINF_PRESOLVE_ACCNUMDOUBLETONCHAININNRMTWO = 57, MSK_IINF_PRESOLVE_ACCNUMDUPVARINNRMTWO = 58,
        MSK_IINF_PRESOLVE_ELI_NUM_FREED_CON = 59, MSK_IINF_PRESOLVE_ELI_NUM_FREED_CON_TOTAL = 60,
        MSK_IINF_PRESOLVE_ELI_NUM_TRIES = 61, MSK_IINF_PRESOLVE_FNUMCFR = 62, MSK_IINF_PRESOLVE_FNUMCFX = 63,
        MSK_IINF_PRESOLVE_FNUMCLO = 64, MSK_IINF_PRESOLVE_FNUMCNL = 65, MSK_IINF_PRESOLVE_FNUMCON = 66,
        MSK_IINF_PRESOLVE_FNUMCRA = 67, MSK_IINF_PRESOLVE_FNUMCUP = 68, MSK_IINF_PRESOLVE_FNUMNZA = 69,
        MSK_IINF_PRESOLVE_FNUMVAR = 70, MSK_IINF_PRESOLVE_FNUMVFR = 71, MSK_IINF_PRESOLVE_FNUMVFX = 72,
        MSK_IINF_PRESOLVE_FNUMVLO = 73, MSK_IINF_PRESOLVE_FNUMVNL = 74, MSK_IINF_PRESOLVE_FNUMVRA = 75,
        MSK_IINF_PRESOLVE_FNUMVUP = 76, MSK_IINF_PRESOLVE_FORCE_CON_NUM = 77, MSK_IINF_PRESOLVE_FORCE_CON_NUM_VAR =
        78, MSK_IINF_PRESOLVE_FORCE_VAR_NUM = 79, MSK_IINF_PRESOLVE_FORCE_VAR_NUM_CON = 80,
        MSK_IINF_PRESOLVE_LINDEP_NUM_TRIES = 81, MSK_IINF_PRESOLVE_LINDEP_NUM_TRUNC_TRIES = 82,
        MSK_IINF_PRESOLVE_LINDEP_PIVOTS = 83, MSK_IINF_PRESOLVE_LINDEP_SKIPPED = 84, MSK_IINF_PRESOLVE_LINDEP_WORK =
        85, MSK_IINF_PRESOLVE_NUM_DOU_BLOCKS = 86, MSK_IINF_PRESOLVE_NUM_DUAL_LINDEP_ATTEMPTS = 87,
        MSK_IINF_PRESOLVE_NUM_DUAL_LINDEP_SUCCESS_ATTEMPTS = 88, MSK_IINF_PRESOLVE_NUM_DUAL_LINDEPS = 89,
        MSK_IINF_PRESOLVE_NUM_ELIMINATED_NZ = 90, MSK_IINF_PRESOLVE_NUM_PRIMAL_LINDEP_ATTEMPTS = 91,
        MSK_IINF_PRESOLVE_NUM_PRIMAL_LINDEP_SUCCESS_ATTEMPTS = 92, MSK_IINF_PRESOLVE_NUM_PRIMAL_LINDEPS = 93,
        MSK_IINF_PRESOLVE_NUM_SIMPLIFIED_DOU_BLOCKS = 94, MSK_IINF_PRESOLVE_NUMCFR = 95, MSK_IINF_PRESOLVE_NUMCFX =
        96, MSK_IINF_PRESOLVE_NUMCLO = 97, MSK_IINF_PRESOLVE_NUMCNL = 98, MSK_IINF_PRESOLVE_NUMCON = 99,
        MSK_IINF_PRESOLVE_NUMCRA = 100, MSK_IINF_PRESOLVE_NUMCUP = 101, MSK_IINF_PRESOLVE_NUMNZA = 102,
        MSK_IINF_PRESOLVE_NUMVAR = 103, MSK_IINF_PRESOLVE_NUMVFR = 104, MSK_IINF_PRESOLVE_NUMVFX = 105,
        MSK_IINF_PRESOLVE_NUMVLO = 106, MSK_IINF_PRESOLVE_NUMVNL = 107, MSK_IINF_PRESOLVE_NUMVRA = 108,
        MSK_IINF_PRESOLVE_NUMVUP = 109, MSK_IINF_PRESOLVE_OUTOFSPACE = 110, MSK_IINF_PRESOLVE_PIVOTS_ON_CON = 111,
        MSK_IINF_PRESOLVE_PWL_MAX_NUM_BREAKPOINTS = 112, MSK_IINF_PRESOLVE_PWL_MIN_NUM_BREAKPOINTS = 113,
        MSK_IINF_PRESOLVE_PWL_NUM_VARIABLES = 114, MSK_IINF_PRESOLVE_SIZE_SIMPLIFIED_DOU_BLOCKS = 115,
        MSK_IINF_PRIMAL_DUAL_SIMPLEX_SOLVE_DUAL = 116, MSK_IINF_PURIFY_CRASH_L11_NUM_ROW = 117,
        MSK_IINF_PURIFY_CRASH_L22_NUM_ROW = 118, MSK_IINF_PURIFY_CRASH_L33_NUM_COL = 119,
        MSK_IINF_PURIFY_CRASH_L33_NUM_ROW = 120, MSK_IINF_PURIFY_CRASH_SINGULARITY = 121,
        MSK_IINF_PURIFY_D_INIT_NUM_BCS = 122, MSK_IINF_PURIFY_D_INIT_NUM_BRS = 123, MSK_IINF_PURIFY_D_INIT_NUM_SBRS =
        124, MSK_IINF_PURIFY_DUAL_INIT_NUM_SB = 125, MSK_IINF_PURIFY_DUAL_NUM_BYPASS = 126, MSK_IINF_PURIFY_NUM_ROW =
        127, MSK_IINF_PURIFY_NUM_VAR = 128, MSK_IINF_PURIFY_P_NUM_NULL_ROW = 129, MSK_IINF_PURIFY_P_NUM_SINGLETON_COL
        = 130, MSK_IINF_PURIFY_PRIMAL_INIT_NUM_SB = 131, MSK_IINF_PURIFY_PRIMAL_NUM_BYPASS = 132,
        MSK_IINF_SIM_COMBINED_NUM_DUAL_BOUNDSWAPS = 133, MSK_IINF_SIM_COMBINED_NUM_DUAL_INTEGER_PIVOTS = 134,
        MSK_IINF_SIM_COMBINED_NUM_PRIMAL_BOUNDSWAPS = 135, MSK_IINF_SIM_D_FEAS_NA = 136,
        MSK_IINF_SIM_D_HOTSTART_BASIS_RANK = 137, MSK_IINF_SIM_D_HOTSTART_NUM_BASICS = 138,
        MSK_IINF_SIM_D_NUM_SETBACKS = 139, MSK_IINF_SIM_D_OBJ_NA = 140, MSK_IINF_SIM_DUAL_HOTSTART = 141,
        MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC = 142, MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_BASIS = 143,
        MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_BASISDIST = 144, MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_DSE = 145,
        MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_FACTOR = 146, MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_MATRIXADD = 147,
        MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_MATRIXDEL = 148, MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_TRNSP = 149,
        MSK_IINF_SIM_NUM_SETBACKS = 150, MSK_IINF_SIM_P_FEAS_NA = 151, MSK_IINF_SIM_P_HOTSTART_BASIS_RANK = 152,
        MSK_IINF_SIM_P_HOTSTART_NUM_BASICS = 153, MSK_IINF_SIM_P_NUM_SETBACKS = 154, MSK_IINF_SIM_P_OBJ_NA = 155,
        MSK_IINF_SIM_PWL_MAX_NUM_BREAKPOINTS = 156, MSK_IINF_SIM_PWL_MAX_NZ = 157,
        MSK_IINF_SIM_PWL_MIN_NUM_BREAKPOINTS = 158, MSK_IINF_SIM_PWL_NUM_POT = 159, MSK_IINF_SIM_PWL_NUM_USED = 160,
        MSK_IINF_SIM_PWL_NUM_VARIABLES = 161, MSK_IINF_SIM_PWL_NZ_REDUCTION = 162, MSK_IINF_SIM_SOLVE_DUAL = 163,
        /// <summary>
        /// The three version items sit at 164, 165 and 166, in that order.
        /// </summary>
        MSK_IINF_VERSION_MAJOR = 164, MSK_IINF_VERSION_MINOR = 165, MSK_IINF_VERSION_REVISION = 166,
        /// <summary>
        /// The last two items, 167 and 168, come after the version items and out of name order. 168
        /// is the largest value, and 168 + 1 = 169 = num_iinfitem.
        /// </summary>
        MSK_IINF_INTPNT_IPFAC_NUM = 167, MSK_IINF_INTPNT_IPFAC_NUM_SOLVE = 168
    }
}
