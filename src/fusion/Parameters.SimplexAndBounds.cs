/*
 * Turns option names given as strings into the integer value of the matching enum member, with one
 * private static helper per enum. Each helper compares its input against a fixed set of names
 * using exact, case-sensitive string equality, so "Primal" or " none" match nothing. Any unmatched
 * string, including null, yields -1, which marks the name as unrecognized.
 */
namespace evnerel.fusion
{
    public partial class Parameters {
	private static int String_to_intpnthotstart_value(string v) {
	    // Input names are camelCase while the enum members are snake_case, so "primalDual" maps to
	    // primal_dual.
	    if (v == "none") return (int)intpnthotstart.none;
	    else if (v == "primal") return (int)intpnthotstart.primal;
	    else if (v == "dual") return (int)intpnthotstart.dual;
	    else if (v == "primalDual") return (int)intpnthotstart.primal_dual;
	    else return -1;
	}
	
	/// <summary>
	/// "statusKeys" maps to status_keys; "none" and "free" match the member names directly.
	/// </summary>
	private static int String_to_simhotstart_value(string v) {
	    if (v == "none") return (int)simhotstart.none;
	    else if (v == "free") return (int)simhotstart.free;
	    else if (v == "statusKeys") return (int)simhotstart.status_keys;
	    else return -1;
	}
	private static int String_to_simdupvec_value(string v) {
	    if (v == "on") return (int)simdupvec.on;
	    else if (v == "off") return (int)simdupvec.off;
	    else if (v == "free") return (int)simdupvec.free;
	    else return -1;
	}
	
	/// <summary>
	/// "aggressive" is also accepted by String_to_simdegen_value, and each helper returns its own
	/// enum's member.
	/// </summary>
	private static int String_to_simreform_value(string v) {
	    if (v == "on") return (int)simreform.on;
	    else if (v == "off") return (int)simreform.off;
	    else if (v == "free") return (int)simreform.free;
	    else if (v == "aggressive") return (int)simreform.aggressive;
	    else return -1;
	}

	/// <summary>
	/// Accepts the same two names as String_to_mark_value, but the results come from the uplo enum
	/// rather than mark.
	/// </summary>
	private static int String_to_uplo_value(string v) {
	    if (v == "lo") return (int)uplo.lo;
	    else if (v == "up") return (int)uplo.up;
	    else return -1;
	}
	
	private static int String_to_transpose_value(string v) {
	    if (v == "no") return (int)transpose.no;
	    else if (v == "yes") return (int)transpose.yes;
	    else return -1;
	}

	private static int String_to_simdegen_value(string v) {
	    if (v == "none") return (int)simdegen.none;
	    else if (v == "free") return (int)simdegen.free;
	    else if (v == "aggressive") return (int)simdegen.aggressive;
	    else if (v == "moderate") return (int)simdegen.moderate;
	    else if (v == "minimum") return (int)simdegen.minimum;
	    else return -1;
	}
	
	private static int String_to_simprecision_value(string v) {
	    if (v == "normal") return (int)simprecision.normal;
	    else if (v == "extended") return (int)simprecision.extended;
	    else return -1;
	}
	
	private static int String_to_mark_value(string v) {
	    if (v == "lo") return (int)mark.lo;
	    else if (v == "up") return (int)mark.up;
	    else return -1;
	}
	
	/// <summary>
	/// Accepts only the five two-letter bound names lo, up, fx, fr and ra; for example, "fx" yields
	/// (int)boundkey.fx, while "FX" yields -1.
	/// </summary>
	private static int String_to_boundkey_value(string v) {
	    if (v == "lo") return (int)boundkey.lo;
	    else if (v == "up") return (int)boundkey.up;
	    else if (v == "fx") return (int)boundkey.fx;
	    else if (v == "fr") return (int)boundkey.fr;
	    else if (v == "ra") return (int)boundkey.ra;
	    else return -1;
	}
	
	/// <summary>
	/// "noError" and "ifFeasible" map to no_error and if_feasible, following the same
	/// camelCase-to-snake_case pattern.
	/// </summary>
	private static int String_to_basindtype_value(string v) {
	    if (v == "never") return (int)basindtype.never;
	    else if (v == "always") return (int)basindtype.always;
	    else if (v == "noError") return (int)basindtype.no_error;
	    else if (v == "ifFeasible") return (int)basindtype.if_feasible;
	    else return -1;
	}

	
	private static int String_to_language_value(string v) {
	    if (v == "eng") return (int)language.eng;
	    else if (v == "dan") return (int)language.dan;
	    else return -1;
	}

    }
}
