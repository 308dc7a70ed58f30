/*
 * Translates textual parameter names into integer codes through two helpers: one covers 68 names
 * of what are, by the names, tolerances, limits and cut-offs, and the other covers two names. Both
 * compare the input against fixed strings in turn and return the code of the first match, or -1
 * when nothing matches. They keep no state and need no particular call order.
 */
namespace evnerel.fusion
{
   public partial class Parameters
   {
      /// <summary>
      /// Each of the 68 names maps to a distinct code, and together they fill 0 to 67 with no gaps.
      /// A code equals the name's position when all names are sorted by ordinal character order, so
      /// anaSolInfeasTol is 0 and upperObjCutFiniteTrh is 67, even though the tests run in a
      /// different order.
      /// </summary>
      private static int String_to_dparam_value (string v)
      {
         // The == operator compares ordinally and case-sensitively, so "dataTolX" yields 14 while
         // "DataTolX" or "dataTolX " fall through to -1. A null argument matches nothing and also
         // yields -1.
         if (v == "dataTolCjLarge") return 12;
         else if (v == "dataTolCHuge") return 11;
         else if (v == "dataTolAijLarge") return 8;
         else if (v == "dataTolAijHuge") return 7;
         else if (v == "dataSymMatTol") return 4;
         else if (v == "dataSymMatTolLarge") return 6;
         else if (v == "dataSymMatTolHuge") return 5;
         else if (v == "dataTolBoundInf") return 9;
         else if (v == "dataTolBoundWrn") return 10;
         else if (v == "dataTolQij") return 13;
         else if (v == "dataTolX") return 14;
         else if (v == "semidefiniteTolApprox") return 61;
         else if (v == "optimizerMaxTime") return 53;
         else if (v == "logSimFreqTicks") return 40;
         else if (v == "heartbeatSimFreqTicks") return 16;
         else if (v == "optimizerMaxTicks") return 52;
         else if (v == "lowerObjCut") return 41;
         else if (v == "upperObjCut") return 66;
         else if (v == "upperObjCutFiniteTrh") return 67;
         else if (v == "lowerObjCutFiniteTrh") return 42;
         else if (v == "intpntTolRelGap") return 37;
         else if (v == "intpntTolStepSize") return 39;
         else if (v == "simLuTolRelPiv") return 62;
         else if (v == "intpntTolRelStep") return 38;
         else if (v == "intpntTolPath") return 34;
         else if (v == "intpntTolPfeas") return 35;
         else if (v == "intpntTolDfeas") return 29;
         else if (v == "intpntTolMuRed") return 32;
         else if (v == "intpntTolNearRel") return 33;
         else if (v == "intpntTolInfeas") return 31;
         else if (v == "intpntCoTolRelGap") return 22;
         else if (v == "intpntCoTolPfeas") return 21;
         else if (v == "intpntCoTolDfeas") return 17;
         else if (v == "intpntCoTolMuRed") return 19;
         else if (v == "intpntCoTolNearRel") return 20;
         else if (v == "intpntCoTolInfeas") return 18;
         else if (v == "intpntQoTolRelGap") return 28;
         else if (v == "intpntQoTolPfeas") return 27;
         else if (v == "intpntQoTolDfeas") return 23;
         else if (v == "intpntQoTolMuRed") return 25;
         else if (v == "intpntQoTolNearRel") return 26;
         else if (v == "intpntQoTolInfeas") return 24;
         else if (v == "intpntTolPsafe") return 36;
         else if (v == "intpntTolDsafe") return 30;
         else if (v == "mioMaxTime") return 45;
         else if (v == "mioRelGapConst") return 46;
         else if (v == "mioTolRelGap") return 51;
         else if (v == "mioTolAbsGap") return 47;
         else if (v == "mioTolAbsRelaxInt") return 48;
         else if (v == "mioDjcMaxBigm") return 44;
         else if (v == "mioCliqueTableSizeFactor") return 43;
         else if (v == "simPrecisionScalingNormal") return 64;
         else if (v == "simPrecisionScalingExtended") return 63;
         else if (v == "basisTolX") return 3;
         else if (v == "basisTolS") return 2;
         else if (v == "basisRelTolS") return 1;
         else if (v == "presolveTolX") return 59;
         else if (v == "presolveTolPrimalInfeasPerturbation") return 56;
         else if (v == "presolveTolDualInfeasPerturbation") return 55;
         else if (v == "presolveTolS") return 58;
         else if (v == "presolveTolAbsLindep") return 54;
         else if (v == "presolveTolRelLindep") return 57;
         else if (v == "foldingTolEq") return 15;
         else if (v == "simplexAbsTolPiv") return 65;
         else if (v == "mioTolFeas") return 49;
         else if (v == "anaSolInfeasTol") return 0;
         else if (v == "qcqoReformulateRelDropTol") return 60;
         else if (v == "mioTolRelDualBoundImprovement") return 50;
         else return -1;
      }

      /// <summary>
      /// Uses the same matching scheme for a separate two-name set. Its codes 0 and 1 are also
      /// produced by the other helper, so a code alone does not tell which set it came from.
      /// </summary>
      private static int String_to_feature_value (string v)
      {
         // Matching is exact: "pts" gives 0 and "pton" gives 1, while a prefix such as "pt" or a
         // longer string such as "ptsx" gives -1.
         if (v == "pts") return 0;
         else if (v == "pton") return 1;
         else return -1;
      }
   }
}
