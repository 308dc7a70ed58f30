/*
 * Maps a text name to the integer value of one member of the evnerel.iinfitem enumeration, for use
 * elsewhere in the partial Parameters class. The work sits in one private static method that keeps
 * no state, so calls need no set order and may come from any Parameters code. The name is compared
 * against a fixed chain of literals, and the first equal literal decides which enum member is cast
 * to int and returned. A name that matches no literal yields -1, so a caller must check for -1
 * before treating the result as an enum value.
 */
namespace evnerel
{
namespace fusion
{

public partial class Parameters
{

/// <summary>
/// Takes a name written in lower camel case, such as "presolveNumcon", and returns the int cast of
/// the paired iinfitem member, or -1 when no literal matches. Each call walks the chain from the
/// top and stops at the first match, so the cost grows with how far down the name sits:
/// "versionMajor" costs one comparison, while the names near the end cost about as many comparisons
/// as there are branches. Being private, it is reachable only from members of Parameters. Those
/// members can be declared in any file of the partial class.
/// </summary>
private static  int String_to_internal_iinf_value(string v)
{
    // The C# == operator on strings compares ordinally and is case-sensitive, and nothing is
    // trimmed first. So "versionMajor" matches here, but "VersionMajor", "versionmajor" or
    // "versionMajor " with a trailing space all fall through to -1. A text name and its enum
    // member need not be spelled alike; for example "intpntFactorDim" returns
    // MSK_IINF_INTPNT_FACTOR_DIM_DENSE. The pairs must therefore be read from each branch and not
    // derived from the spelling. To support a new name, add another else-if branch of the same
    // shape anywhere above the final return.
    if( v == "versionMajor" ) return (int)(evnerel.iinfitem.MSK_IINF_VERSION_MAJOR);
    else if( v == "versionMinor" ) return (int)(evnerel.iinfitem.MSK_IINF_VERSION_MINOR);
    else if( v == "versionRevision" ) return (int)(evnerel.iinfitem.MSK_IINF_VERSION_REVISION);
    else if( v == "currentFloatPrecision" ) return (int)(evnerel.iinfitem.MSK_IINF_CURRENT_FLOAT_PRECISION);
    else if( v == "mioNumContSolves" ) return (int)(evnerel.iinfitem.MSK_IINF_MIO_NUM_CONT_SOLVES);
    else if( v == "presolveLindepWork" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_LINDEP_WORK);
    else if( v == "presolveLindepPivots" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_LINDEP_PIVOTS);
    else if( v == "presolveLindepSkipped" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_LINDEP_SKIPPED);
    else if( v == "presolveNumPrimalLinDepAttempts" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUM_PRIMAL_LINDEP_ATTEMPTS);
    else if( v == "presolveNumPrimalLinDepSuccessAttempts" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUM_PRIMAL_LINDEP_SUCCESS_ATTEMPTS);
    else if( v == "presolveNumDualLinDepAttempts" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUM_DUAL_LINDEP_ATTEMPTS);
    else if( v == "presolveNumDualLinDepSuccessAttempts" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUM_DUAL_LINDEP_SUCCESS_ATTEMPTS);
    else if( v == "presolveOutofspace" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_OUTOFSPACE);
    else if( v == "optObjectiveSense" ) return (int)(evnerel.iinfitem.MSK_IINF_OPT_OBJECTIVE_SENSE);
    else if( v == "optimizer" ) return (int)(evnerel.iinfitem.MSK_IINF_OPT_OPTIMIZER);
    else if( v == "intpntMaxNumCorrectors" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_MAX_NUM_COR);
    else if( v == "intpntNumCorrectorsComputed" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUM_COR);
    else if( v == "intpntNumCorrectorsEmployed" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUM_COR_EMPLOYED);
    else if( v == "intpntFirRefIter" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FIR_REF_ITER);
    else if( v == "intpntNumRefSteps" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUM_REF_STEPS);
    else if( v == "intpntFactorSchurNumDup" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_SCHUR_NUM_DUP);
    else if( v == "intpntFactorSchurNumBlk" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_SCHUR_NUM_BLK);
    else if( v == "intpntFactorSchurMinBlkDim" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_SCHUR_MIN_BLK_DIM);
    else if( v == "intpntFactorSchurMaxBlkDim" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_SCHUR_MAX_BLK_DIM);
    else if( v == "intpntFactorSchurNumSingular" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_SCHUR_NUM_SINGULAR);
    else if( v == "intpntFactorDim" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_DIM_DENSE);
    else if( v == "intpntFactorLDim" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_DIM_DENSE_L);
    else if( v == "intpntFactorOrderMlLNumDense" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_ORDER_ML_L_NUM_DENSE);
    else if( v == "intpntFactorOrderMlLMaxHeight" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_ORDER_ML_L_MAX_HEIGHT);
    else if( v == "intpntFactorOrderGpLMaxHeight" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_ORDER_GP_L_MAX_HEIGHT);
    else if( v == "intpntFactorNumDenseA" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_NUM_DENSE_A);
    else if( v == "intpntFactorNumDenseADup" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_NUM_DENSE_A_DUP);
    else if( v == "intpntFactorNumDenseW" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_NUM_DENSE_W);
    else if( v == "intpntNumcon" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMCON);
    else if( v == "intpntNumvar" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMVAR);
    else if( v == "intpntNumbarvar" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMBARVAR);
    else if( v == "intpntNumblo" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMBLO);
    else if( v == "intpntNumbup" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMBUP);
    else if( v == "intpntNumbfr" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMBFR);
    else if( v == "intpntNumbfx" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMBFX);
    else if( v == "intpntNumcone" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMCONE);
    else if( v == "intpntNumconevar" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMCONEVAR);
    else if( v == "intpntNumbndcone" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMBNDCONE);
    else if( v == "intpntNumrqcones" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMRQCONES);
    else if( v == "intpntNumqcones" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMQCONES);
    else if( v == "intpntNumpexpcones" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMPEXPCONES);
    else if( v == "intpntNumppowcones" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_NUMPPOWCONES);
    else if( v == "intpntMinconedim" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_MINCONEDIM);
    else if( v == "intpntMaxconedim" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_MAXCONEDIM);
    else if( v == "intpntMaxbarvardim" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_MAXBARVARDIM);
    else if( v == "presolveNumcon" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMCON);
    else if( v == "presolveNumcfr" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMCFR);
    else if( v == "presolveNumcfx" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMCFX);
    else if( v == "presolveNumclo" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMCLO);
    else if( v == "presolveNumcup" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMCUP);
    else if( v == "presolveNumcra" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMCRA);
    else if( v == "presolveNumcnl" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMCNL);
    else if( v == "presolveNumvar" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMVAR);
    else if( v == "presolveNumvfr" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMVFR);
    else if( v == "presolveNumvfx" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMVFX);
    else if( v == "presolveNumvlo" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMVLO);
    else if( v == "presolveNumvup" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMVUP);
    else if( v == "presolveNumvra" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMVRA);
    else if( v == "presolveNumvnl" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMVNL);
    else if( v == "presolveNumnza" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUMNZA);
    else if( v == "presolveFnumcon" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMCON);
    else if( v == "presolveFnumcfr" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMCFR);
    else if( v == "presolveFnumcfx" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMCFX);
    else if( v == "presolveFnumclo" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMCLO);
    else if( v == "presolveFnumcup" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMCUP);
    else if( v == "presolveFnumcra" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMCRA);
    else if( v == "presolveFnumcnl" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMCNL);
    else if( v == "presolveFnumvar" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMVAR);
    else if( v == "presolveFnumvfr" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMVFR);
    else if( v == "presolveFnumvfx" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMVFX);
    else if( v == "presolveFnumvlo" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMVLO);
    else if( v == "presolveFnumvup" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMVUP);
    else if( v == "presolveFnumvra" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMVRA);
    else if( v == "presolveFnumvnl" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMVNL);
    else if( v == "presolveFnumnza" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FNUMNZA);
    else if( v == "presolveNumElimns" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUM_ELIMINATED_NZ);
    else if( v == "presolveEliNumTries" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_ELI_NUM_TRIES);
    else if( v == "presolveEliNumFreedCon" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_ELI_NUM_FREED_CON);
    else if( v == "presolveEliNumFreedConTotal" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_ELI_NUM_FREED_CON_TOTAL);
    else if( v == "presolveLindepNumTries" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_LINDEP_NUM_TRIES);
    else if( v == "presolveNumPrimalLinDeps" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUM_PRIMAL_LINDEPS);
    else if( v == "presolveNumDualLinDeps" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUM_DUAL_LINDEPS);
    else if( v == "presolveForceConNum" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FORCE_CON_NUM);
    else if( v == "presolveForceConNumVar" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FORCE_CON_NUM_VAR);
    else if( v == "presolveForceVarNum" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FORCE_VAR_NUM);
    else if( v == "presolveForceVarNumCon" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_FORCE_VAR_NUM_CON);
    else if( v == "presolvePivOnConNum" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_PIVOTS_ON_CON);
    else if( v == "presolveNumDouBlocks" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUM_DOU_BLOCKS);
    else if( v == "presolveNumSimplifiedDouBlocks" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_NUM_SIMPLIFIED_DOU_BLOCKS);
    else if( v == "presolveSizeSimplifiedDouBlocks" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_SIZE_SIMPLIFIED_DOU_BLOCKS);
    else if( v == "presolveAccNumDupVarInNrmtwo" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_ACCNUMDUPVARINNRMTWO);
    else if( v == "presolveAccNumDoubletonChainInNrmtwo" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_ACCNUMDOUBLETONCHAININNRMTWO);
    else if( v == "intpntFactorNum" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_NUM);
    else if( v == "intpntFactorNumSolve" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_FACTOR_NUM_SOLVE);
    else if( v == "intpntIpfacNum" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_IPFAC_NUM);
    else if( v == "intpntIpfacNumSolve" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_IPFAC_NUM_SOLVE);
    else if( v == "simplexPrimalHotstartNumBasics" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_P_HOTSTART_NUM_BASICS);
    else if( v == "simplexPrimalHotstartBasisRank" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_P_HOTSTART_BASIS_RANK);
    else if( v == "simplexDualHotstartNumBasics" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_D_HOTSTART_NUM_BASICS);
    else if( v == "simplexDualHotstartBasisRank" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_D_HOTSTART_BASIS_RANK);
    else if( v == "intpntGpOrderEmployed" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_GP_ORDER_USED);
    else if( v == "numLuFactorizations" ) return (int)(evnerel.iinfitem.MSK_IINF_NUMLU);
    else if( v == "presolvePwlNumVariables" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_PWL_NUM_VARIABLES);
    else if( v == "presolvePwlMinNumBreakpoints" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_PWL_MIN_NUM_BREAKPOINTS);
    else if( v == "presolvePwlMaxNumBreakpoints" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_PWL_MAX_NUM_BREAKPOINTS);
    else if( v == "intpntSolutionStatus" ) return (int)(evnerel.iinfitem.MSK_IINF_INTPNT_SOLVE_DUAL);
    else if( v == "simplexSolutionStatus" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_SOLVE_DUAL);
    else if( v == "primalDualSimplexSolutionStatus" ) return (int)(evnerel.iinfitem.MSK_IINF_PRIMAL_DUAL_SIMPLEX_SOLVE_DUAL);
    else if( v == "simplexPwlNumPotential" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_PWL_NUM_POT);
    else if( v == "simplexPwlNumUsed" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_PWL_NUM_USED);
    else if( v == "simplexPwlNumVariables" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_PWL_NUM_VARIABLES);
    else if( v == "simplexPwlMinNumBreakpoints" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_PWL_MIN_NUM_BREAKPOINTS);
    else if( v == "simplexPwlMaxNumBreakpoints" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_PWL_MAX_NUM_BREAKPOINTS);
    else if( v == "simplexPwlMaxNz" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_PWL_MAX_NZ);
    else if( v == "simplexPwlNzReduction" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_PWL_NZ_REDUCTION);
    else if( v == "simplexHotstart" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_DUAL_HOTSTART);
    else if( v == "simplexHotstartTasksource" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC);
    else if( v == "simplexHotstartTasksourceBasis" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_BASIS);
    else if( v == "simplexHotstartTasksourceBasisDistance" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_BASISDIST);
    else if( v == "simplexHotstartTasksourceFactor" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_FACTOR);
    else if( v == "simplexHotstartTasksourceDualSteepestEdgeWeights" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_DSE);
    else if( v == "simplexHotstartTasksourceMatrixDistanceAdd" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_MATRIXADD);
    else if( v == "simplexHotstartTasksourceMatrixDistanceDel" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_MATRIXDEL);
    else if( v == "simplexHotstartTasksourceTranspose" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_DUAL_HOTSTART_TASKSRC_TRNSP);
    else if( v == "simplexNumSetbacks" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_NUM_SETBACKS);
    else if( v == "simplexDualNumSetbacks" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_D_NUM_SETBACKS);
    else if( v == "simplexPrimalNumSetbacks" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_P_NUM_SETBACKS);
    else if( v == "simplexDualFeasNa" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_D_FEAS_NA);
    else if( v == "simplexPrimalFeasNa" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_P_FEAS_NA);
    else if( v == "simplexDualObjNa" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_D_OBJ_NA);
    else if( v == "simplexPrimalObjNa" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_P_OBJ_NA);
    else if( v == "simNumDualIntegerPivots" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_COMBINED_NUM_DUAL_INTEGER_PIVOTS);
    else if( v == "simNumDualBoundswaps" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_COMBINED_NUM_DUAL_BOUNDSWAPS);
    else if( v == "simNumPrimalBoundswaps" ) return (int)(evnerel.iinfitem.MSK_IINF_SIM_COMBINED_NUM_PRIMAL_BOUNDSWAPS);
    else if( v == "purifyNumRow" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_NUM_ROW);
    else if( v == "purifyNumVar" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_NUM_VAR);
    else if( v == "purifyPNumNullRow" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_P_NUM_NULL_ROW);
    else if( v == "purifyPNumSingletonCol" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_P_NUM_SINGLETON_COL);
    else if( v == "purifyCrashL11NumRow" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_CRASH_L11_NUM_ROW);
    else if( v == "purifyCrashL22NumRow" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_CRASH_L22_NUM_ROW);
    else if( v == "purifyCrashL33NumRow" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_CRASH_L33_NUM_ROW);
    else if( v == "purifyCrashL33NumCol" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_CRASH_L33_NUM_COL);
    else if( v == "purifyCrashSingularity" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_CRASH_SINGULARITY);
    else if( v == "purifyPrimalNumBypass" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_PRIMAL_NUM_BYPASS);
    else if( v == "purifyPrimalInitNumSuperBasics" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_PRIMAL_INIT_NUM_SB);
    else if( v == "purifyDualNumBypass" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_DUAL_NUM_BYPASS);
    else if( v == "purifyDualInitNumSuperBasics" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_DUAL_INIT_NUM_SB);
    else if( v == "purifyDualInitNumBasisRowSingletons" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_D_INIT_NUM_BRS);
    else if( v == "purifyDualInitNumBasisColSingletons" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_D_INIT_NUM_BCS);
    else if( v == "purifyDualInitNumSuperBasicRowSingletons" ) return (int)(evnerel.iinfitem.MSK_IINF_PURIFY_D_INIT_NUM_SBRS);
    else if( v == "biPrimalInfo" ) return (int)(evnerel.iinfitem.MSK_IINF_BI_PRIMAL_INFO);
    else if( v == "biDualInfo" ) return (int)(evnerel.iinfitem.MSK_IINF_BI_DUAL_INFO);
    else if( v == "biPrimalFeasInfo" ) return (int)(evnerel.iinfitem.MSK_IINF_BI_PRIMAL_FEAS_INFO);
    else if( v == "biDualFeasInfo" ) return (int)(evnerel.iinfitem.MSK_IINF_BI_DUAL_FEAS_INFO);
    else if( v == "presolveLindepNumTruncTries" ) return (int)(evnerel.iinfitem.MSK_IINF_PRESOLVE_LINDEP_NUM_TRUNC_TRIES);
    else if( v == "foldingNumvarBefore" ) return (int)(evnerel.iinfitem.MSK_IINF_FOLDING_NUMVAR_BEFORE);
    else if( v == "foldingNumvarAfter" ) return (int)(evnerel.iinfitem.MSK_IINF_FOLDING_NUMVAR_AFTER);
    else if( v == "foldingNumconBefore" ) return (int)(evnerel.iinfitem.MSK_IINF_FOLDING_NUMCON_BEFORE);
    else if( v == "foldingNumconAfter" ) return (int)(evnerel.iinfitem.MSK_IINF_FOLDING_NUMCON_AFTER);
    else if( v == "foldingStatus" ) return (int)(evnerel.iinfitem.MSK_IINF_FOLDING_STATUS);
    else if( v == "foldingBiPrimalFeasInfoIsValid" ) return (int)(evnerel.iinfitem.MSK_IINF_FOLDING_BI_PRIMAL_FEAS_INFO_IS_VALID);
    else if( v == "foldingBiPrimalObjInfoIsValid" ) return (int)(evnerel.iinfitem.MSK_IINF_FOLDING_BI_PRIMAL_OBJ_INFO_IS_VALID);
    else if( v == "foldingBiDualFeasInfoIsValid" ) return (int)(evnerel.iinfitem.MSK_IINF_FOLDING_BI_DUAL_FEAS_INFO_IS_VALID);
    else if( v == "foldingBiDualObjInfoIsValid" ) return (int)(evnerel.iinfitem.MSK_IINF_FOLDING_BI_DUAL_OBJ_INFO_IS_VALID);

    // Reached only when no literal above equals v. This covers unknown names, case or spacing
    // variants, the empty string and null. For null, string == returns false against every
    // non-null literal rather than throwing, so null also ends here. The -1 is returned as a plain
    // int, with no cast from iinfitem. A caller that passes the result on without checking for -1
    // would hand on a value that this method never produces for a recognized name.
    return -1;
}
}
}
}
