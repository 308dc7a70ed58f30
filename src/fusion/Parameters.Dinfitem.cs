/*
 * Translates a text name into the integer value of the matching dinfitem enumeration member,
 * through one private static lookup on the partial Parameters class. The lookup compares the input
 * against a fixed sequence of literal names with exact, case-sensitive string equality, and
 * returns at the first match. A name that matches nothing yields -1 rather than an exception. The
 * method keeps no state and reads no instance data, so calls need no particular order and repeated
 * calls with the same input give the same result.
 */
using System;
using evnerel;


namespace evnerel.fusion
{

  public partial class Parameters
  {

    /// <summary>
    /// Returns the member cast to int rather than the enum itself, so that one return type can
    /// carry both a found member and the -1 no-match result; a caller turning the result back into
    /// dinfitem should test for -1 first. Because the method is private, only code inside
    /// Parameters can reach it, and because it is static it needs no instance. A null or empty
    /// argument makes every equality test false, so it reaches the final branch and returns -1
    /// without throwing.
    /// </summary>
    private static int String_to_dinfitem_value(String v)
    {
      // Each test uses C# string equality, which compares characters ordinally with no case
      // folding and no trimming: "biTime" returns (int)dinfitem.biTime, while "BiTime" or "biTime
      // " with a trailing space fails every test and returns -1. The tests run top to bottom, so a
      // name near the end, such as "remoteTime", is compared against every earlier literal first,
      // and lookup cost grows with the name's position in the chain. To add a name, insert a
      // branch before the final else and make sure dinfitem has that member, because referencing a
      // missing member does not compile.
      if (v == "anaProScalarizedConstraintMatrixDensity") return (int)dinfitem.anaProScalarizedConstraintMatrixDensity;
      else if (v == "biTime") return (int)dinfitem.biTime;
      else if (v == "biPrimalTime") return (int)dinfitem.biPrimalTime;
      else if (v == "biDualTime") return (int)dinfitem.biDualTime;
      else if (v == "biCleanTime") return (int)dinfitem.biCleanTime;
      else if (v == "biOptimizer64bitTime") return (int)dinfitem.biOptimizer64bitTime;
      else if (v == "biOptimizer128bitTime") return (int)dinfitem.biOptimizer128bitTime;
      else if (v == "biOptimizerTime") return (int)dinfitem.biOptimizerTime;
      else if (v == "concurrentTime") return (int)dinfitem.concurrentTime;
      else if (v == "unfoldBiTime") return (int)dinfitem.unfoldBiTime;
      else if (v == "unfoldBiInitializeTime") return (int)dinfitem.unfoldBiInitializeTime;
      else if (v == "unfoldBiPrimalTime") return (int)dinfitem.unfoldBiPrimalTime;
      else if (v == "unfoldBiDualTime") return (int)dinfitem.unfoldBiDualTime;
      else if (v == "unfoldBiOptimizer64bitTime") return (int)dinfitem.unfoldBiOptimizer64bitTime;
      else if (v == "unfoldBiOptimizer128bitTime") return (int)dinfitem.unfoldBiOptimizer128bitTime;
      else if (v == "unfoldBiOptimizerTime") return (int)dinfitem.unfoldBiOptimizerTime;
      else if (v == "undualizeBiTime") return (int)dinfitem.undualizeBiTime;
      else if (v == "undualizeBiInitializeTime") return (int)dinfitem.undualizeBiInitializeTime;
      else if (v == "undualizeBiPrimalTime") return (int)dinfitem.undualizeBiPrimalTime;
      else if (v == "undualizeBiDualTime") return (int)dinfitem.undualizeBiDualTime;
      else if (v == "undualizeBiOptimizer64bitTime") return (int)dinfitem.undualizeBiOptimizer64bitTime;
      else if (v == "undualizeBiOptimizer128bitTime") return (int)dinfitem.undualizeBiOptimizer128bitTime;
      else if (v == "undualizeBiOptimizerTime") return (int)dinfitem.undualizeBiOptimizerTime;
      else if (v == "intpntTime") return (int)dinfitem.intpntTime;
      else if (v == "intpntOrderTime") return (int)dinfitem.intpntOrderTime;
      else if (v == "intpntSetupTime") return (int)dinfitem.intpntSetupTime;
      else if (v == "intpntPrimalObj") return (int)dinfitem.intpntPrimalObj;
      else if (v == "intpntDualObj") return (int)dinfitem.intpntDualObj;
      else if (v == "intpntPrimalFeas") return (int)dinfitem.intpntPrimalFeas;
      else if (v == "intpntDualFeas") return (int)dinfitem.intpntDualFeas;
      else if (v == "intpntOptStatus") return (int)dinfitem.intpntOptStatus;
      else if (v == "simTime") return (int)dinfitem.simTime;
      else if (v == "simPrimalTime") return (int)dinfitem.simPrimalTime;
      else if (v == "simDualTime") return (int)dinfitem.simDualTime;
      else if (v == "simPrimalObj") return (int)dinfitem.simPrimalObj;
      else if (v == "simPrimalFeas") return (int)dinfitem.simPrimalFeas;
      else if (v == "simDualObj") return (int)dinfitem.simDualObj;
      else if (v == "simDualFeas") return (int)dinfitem.simDualFeas;
      else if (v == "mioTime") return (int)dinfitem.mioTime;
      else if (v == "mioRootPresolveTime") return (int)dinfitem.mioRootPresolveTime;
      else if (v == "mioRootOptimizerTime") return (int)dinfitem.mioRootOptimizerTime;
      else if (v == "mioRootTime") return (int)dinfitem.mioRootTime;
      else if (v == "toConicTime") return (int)dinfitem.toConicTime;
      else if (v == "mioConstructSolutionObj") return (int)dinfitem.mioConstructSolutionObj;
      else if (v == "mioInitialFeasibleSolutionObj") return (int)dinfitem.mioInitialFeasibleSolutionObj;
      else if (v == "mioObjInt") return (int)dinfitem.mioObjInt;
      else if (v == "mioObjBound") return (int)dinfitem.mioObjBound;
      else if (v == "mioObjRelGap") return (int)dinfitem.mioObjRelGap;
      else if (v == "mioObjAbsGap") return (int)dinfitem.mioObjAbsGap;
      else if (v == "mioUserObjCut") return (int)dinfitem.mioUserObjCut;
      else if (v == "mioCmirSeparationTime") return (int)dinfitem.mioCmirSeparationTime;
      else if (v == "mioCliqueSeparationTime") return (int)dinfitem.mioCliqueSeparationTime;
      else if (v == "mioKnapsackCoverSeparationTime") return (int)dinfitem.mioKnapsackCoverSeparationTime;
      else if (v == "mioGmiSeparationTime") return (int)dinfitem.mioGmiSeparationTime;
      else if (v == "mioImpliedBoundSeparationTime") return (int)dinfitem.mioImpliedBoundSeparationTime;
      else if (v == "mioLiproSeparationTime") return (int)dinfitem.mioLiproSeparationTime;
      else if (v == "mioRootCutSeparationTime") return (int)dinfitem.mioRootCutSeparationTime;
      else if (v == "mioCmirSelectionTime") return (int)dinfitem.mioCmirSelectionTime;
      else if (v == "mioCliqueSelectionTime") return (int)dinfitem.mioCliqueSelectionTime;
      else if (v == "mioKnapsackCoverSelectionTime") return (int)dinfitem.mioKnapsackCoverSelectionTime;
      else if (v == "mioGmiSelectionTime") return (int)dinfitem.mioGmiSelectionTime;
      else if (v == "mioImpliedBoundSelectionTime") return (int)dinfitem.mioImpliedBoundSelectionTime;
      else if (v == "mioLiproSelectionTime") return (int)dinfitem.mioLiproSelectionTime;
      else if (v == "mioRootCutSelectionTime") return (int)dinfitem.mioRootCutSelectionTime;
      else if (v == "mioProbingTime") return (int)dinfitem.mioProbingTime;
      else if (v == "mioSymmetryDetectionTime") return (int)dinfitem.mioSymmetryDetectionTime;
      else if (v == "optimizerTime") return (int)dinfitem.optimizerTime;
      else if (v == "optimizerTicks") return (int)dinfitem.optimizerTicks;
      else if (v == "presolveTime") return (int)dinfitem.presolveTime;
      else if (v == "mioSymmetryFactor") return (int)dinfitem.mioSymmetryFactor;
      else if (v == "mioDualBoundAfterPresolve") return (int)dinfitem.mioDualBoundAfterPresolve;
      else if (v == "presolveEliTime") return (int)dinfitem.presolveEliTime;
      else if (v == "presolveLindepTime") return (int)dinfitem.presolveLindepTime;
      else if (v == "foldingTime") return (int)dinfitem.foldingTime;
      else if (v == "foldingFactor") return (int)dinfitem.foldingFactor;
      else if (v == "readDataTime") return (int)dinfitem.readDataTime;
      else if (v == "writeDataTime") return (int)dinfitem.writeDataTime;
      else if (v == "solItrPrimalObj") return (int)dinfitem.solItrPrimalObj;
      else if (v == "solItrPviolcon") return (int)dinfitem.solItrPviolcon;
      else if (v == "solItrPviolvar") return (int)dinfitem.solItrPviolvar;
      else if (v == "solItrPviolbarvar") return (int)dinfitem.solItrPviolbarvar;
      else if (v == "solItrPviolcones") return (int)dinfitem.solItrPviolcones;
      else if (v == "solItrPviolacc") return (int)dinfitem.solItrPviolacc;
      else if (v == "solItrDualObj") return (int)dinfitem.solItrDualObj;
      else if (v == "solItrDviolcon") return (int)dinfitem.solItrDviolcon;
      else if (v == "solItrDviolvar") return (int)dinfitem.solItrDviolvar;
      else if (v == "solItrDviolbarvar") return (int)dinfitem.solItrDviolbarvar;
      else if (v == "solItrDviolcones") return (int)dinfitem.solItrDviolcones;
      else if (v == "solItrDviolacc") return (int)dinfitem.solItrDviolacc;
      else if (v == "solItrNrmXc") return (int)dinfitem.solItrNrmXc;
      else if (v == "solItrNrmXx") return (int)dinfitem.solItrNrmXx;
      else if (v == "solItrNrmBarx") return (int)dinfitem.solItrNrmBarx;
      else if (v == "solItrNrmY") return (int)dinfitem.solItrNrmY;
      else if (v == "solItrNrmSlc") return (int)dinfitem.solItrNrmSlc;
      else if (v == "solItrNrmSuc") return (int)dinfitem.solItrNrmSuc;
      else if (v == "solItrNrmSlx") return (int)dinfitem.solItrNrmSlx;
      else if (v == "solItrNrmSux") return (int)dinfitem.solItrNrmSux;
      else if (v == "solItrNrmSnx") return (int)dinfitem.solItrNrmSnx;
      else if (v == "solItrNrmBars") return (int)dinfitem.solItrNrmBars;
      else if (v == "solBasPrimalObj") return (int)dinfitem.solBasPrimalObj;
      else if (v == "solBasPviolcon") return (int)dinfitem.solBasPviolcon;
      else if (v == "solBasPviolvar") return (int)dinfitem.solBasPviolvar;
      else if (v == "solBasDualObj") return (int)dinfitem.solBasDualObj;
      else if (v == "solBasDviolcon") return (int)dinfitem.solBasDviolcon;
      else if (v == "solBasDviolvar") return (int)dinfitem.solBasDviolvar;
      else if (v == "solBasNrmXc") return (int)dinfitem.solBasNrmXc;
      else if (v == "solBasNrmXx") return (int)dinfitem.solBasNrmXx;
      else if (v == "solBasNrmBarx") return (int)dinfitem.solBasNrmBarx;
      else if (v == "solBasNrmY") return (int)dinfitem.solBasNrmY;
      else if (v == "solBasNrmSlc") return (int)dinfitem.solBasNrmSlc;
      else if (v == "solBasNrmSuc") return (int)dinfitem.solBasNrmSuc;
      else if (v == "solBasNrmSlx") return (int)dinfitem.solBasNrmSlx;
      else if (v == "solBasNrmSux") return (int)dinfitem.solBasNrmSux;
      else if (v == "solItgPrimalObj") return (int)dinfitem.solItgPrimalObj;
      else if (v == "solItgPviolcon") return (int)dinfitem.solItgPviolcon;
      else if (v == "solItgPviolvar") return (int)dinfitem.solItgPviolvar;
      else if (v == "solItgPviolbarvar") return (int)dinfitem.solItgPviolbarvar;
      else if (v == "solItgPviolcones") return (int)dinfitem.solItgPviolcones;
      else if (v == "solItgPviolacc") return (int)dinfitem.solItgPviolacc;
      else if (v == "solItgPviolitg") return (int)dinfitem.solItgPviolitg;
      else if (v == "solItgPvioldjc") return (int)dinfitem.solItgPvioldjc;
      else if (v == "solItgNrmXc") return (int)dinfitem.solItgNrmXc;
      else if (v == "solItgNrmXx") return (int)dinfitem.solItgNrmXx;
      else if (v == "solItgNrmBarx") return (int)dinfitem.solItgNrmBarx;
      else if (v == "presolveTotalPrimalPerturbation") return (int)dinfitem.presolveTotalPrimalPerturbation;
      else if (v == "intpntFactorNumFlops") return (int)dinfitem.intpntFactorNumFlops;
      else if (v == "qcqoReformulateTime") return (int)dinfitem.qcqoReformulateTime;
      else if (v == "qcqoReformulateMaxPerturbation") return (int)dinfitem.qcqoReformulateMaxPerturbation;
      else if (v == "qcqoReformulateWorstCholeskyDiagScaling") return (int)dinfitem.qcqoReformulateWorstCholeskyDiagScaling;
      else if (v == "qcqoReformulateWorstCholeskyColumnScaling") return (int)dinfitem.qcqoReformulateWorstCholeskyColumnScaling;
      else if (v == "fixingMaxPerturbation") return (int)dinfitem.fixingMaxPerturbation;
      else if (v == "fixingTotalPerturbation") return (int)dinfitem.fixingTotalPerturbation;
      else if (v == "primalRepairPenaltyObj") return (int)dinfitem.primalRepairPenaltyObj;
      else if (v == "remoteTime") return (int)dinfitem.remoteTime;
      else return -1; // error! unexpected value for indicator v
    }

  }

}
