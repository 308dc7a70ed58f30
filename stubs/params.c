/* Parameters, the optimisation server's host and capacities of a task, for the stand-in (see
   env.c). Parameters are kept by enum index; by name they are the member names of iparam, dparam
   and sparam in src/Constants.cs, upper-cased, after MSK_IPAR_, MSK_DPAR_ or MSK_SPAR_. Every
   parameter starts at zero (no string). */
#include <ctype.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "task.h"

static const char iparam_names[] =
  "ana_sol_basis ana_sol_print_violated auto_sort_a_before_opt auto_update_sol_info "
  "basis_solve_use_plus_one bi_ignore_max_iter bi_ignore_num_error bi_max_iterations cache_license "
  "compress_statfile concurrent_deterministic fixing_method fixing_require_feas folding_use "
  "getdual_convert_lmis infeas_generic_names infeas_report_auto infeas_report_level intpnt_basis "
  "intpnt_hotstart intpnt_max_iterations intpnt_max_num_cor intpnt_not_in_use intpnt_off_col_trh "
  "intpnt_order_gp_num_seeds intpnt_order_method intpnt_regularization_use intpnt_scaling "
  "intpnt_starting_point license_debug license_pause_time license_suppress_expire_wrns "
  "license_trh_expiry_wrn license_wait log log_ana_pro log_bi log_bi_freq log_concurrent "
  "log_cut_second_opt log_expand log_feas_repair log_file log_include_summary log_infeas_ana "
  "log_intpnt log_local_info log_mio log_mio_freq log_order log_presolve log_sensitivity "
  "log_sensitivity_opt log_sim log_sim_freq max_num_warnings mio_branch_dir "
  "mio_conflict_analysis_level mio_conic_outer_approximation mio_construct_sol "
  "mio_crossover_max_nodes mio_cut_clique mio_cut_cmir mio_cut_gmi mio_cut_implied_bound "
  "mio_cut_knapsack_cover mio_cut_lipro mio_cut_selection_level mio_data_permutation_method "
  "mio_dual_ray_analysis_level mio_feaspump_level mio_heuristic_level mio_independent_block_level "
  "mio_max_num_branches mio_max_num_relaxs mio_max_num_restarts mio_max_num_root_cut_rounds "
  "mio_max_num_solutions mio_memory_emphasis_level mio_min_rel mio_mode mio_node_optimizer "
  "mio_node_selection mio_numerical_emphasis_level mio_opt_face_max_nodes "
  "mio_perspective_reformulate mio_presolve_aggregator_use mio_probing_level "
  "mio_propagate_objective_constraint mio_qcqo_reformulation_method mio_rens_max_nodes "
  "mio_rins_max_nodes mio_root_optimizer mio_seed mio_symmetry_level mio_var_selection "
  "mio_vb_detection_level mt_spincount ng num_threads opf_write_header opf_write_hints "
  "opf_write_line_length opf_write_parameters opf_write_problem opf_write_sol_bas opf_write_sol_itg "
  "opf_write_sol_itr opf_write_solutions optimizer param_read_case_name param_read_ign_error "
  "presolve_eliminator_max_fill presolve_eliminator_max_num_tries presolve_lindep_abs_work_trh "
  "presolve_lindep_new presolve_lindep_rel_work_trh presolve_lindep_use presolve_max_num_pass "
  "presolve_max_num_reductions presolve_use primal_repair_optimizer ptf_write_parameters "
  "ptf_write_single_psd_terms ptf_write_solutions read_async read_debug read_keep_free_con "
  "read_mps_format read_mps_width read_task_ignore_param remote_use_compression "
  "remove_unused_solutions request_intpnt sensitivity_all sensitivity_type sim_basis_factor_use "
  "sim_cache sim_degen sim_detect_pwl sim_dual_crash sim_dual_phaseone_method "
  "sim_dual_restrict_selection sim_dual_selection sim_hotstart sim_hotstart_lu sim_max_iterations "
  "sim_max_num_setbacks sim_precision sim_precision_boost sim_primal_crash "
  "sim_primal_phaseone_method sim_primal_restrict_selection sim_primal_selection sim_refactor_freq "
  "sim_scaling sim_scaling_method sim_seed sim_solution_refinement sim_switch_optimizer "
  "sol_filter_keep_basic sol_read_name_width sol_read_width solve_form timing_level write_async "
  "write_bas_constraints write_bas_head write_bas_variables write_compression write_free_con "
  "write_generic_names write_ignore_incompatible_items write_int_constraints write_int_head "
  "write_int_variables write_json_indentation write_lp_full_obj write_lp_ignore_free_constraints "
  "write_lp_line_width write_mps_format write_mps_int write_sol_barvariables write_sol_constraints "
  "write_sol_head write_sol_ignore_invalid_names write_sol_variables";
static const char dparam_names[] =
  "ana_sol_infeas_tol basis_rel_tol_s basis_tol_s basis_tol_x data_sym_mat_tol "
  "data_sym_mat_tol_huge data_sym_mat_tol_large data_tol_aij_huge data_tol_aij_large "
  "data_tol_bound_inf data_tol_bound_wrn data_tol_c_huge data_tol_cj_large data_tol_qij data_tol_x "
  "folding_tol_eq heartbeat_sim_freq_ticks intpnt_co_tol_dfeas intpnt_co_tol_infeas "
  "intpnt_co_tol_mu_red intpnt_co_tol_near_rel intpnt_co_tol_pfeas intpnt_co_tol_rel_gap "
  "intpnt_qo_tol_dfeas intpnt_qo_tol_infeas intpnt_qo_tol_mu_red intpnt_qo_tol_near_rel "
  "intpnt_qo_tol_pfeas intpnt_qo_tol_rel_gap intpnt_tol_dfeas intpnt_tol_dsafe intpnt_tol_infeas "
  "intpnt_tol_mu_red intpnt_tol_near_rel intpnt_tol_path intpnt_tol_pfeas intpnt_tol_psafe "
  "intpnt_tol_rel_gap intpnt_tol_rel_step intpnt_tol_step_size log_sim_freq_ticks lower_obj_cut "
  "lower_obj_cut_finite_trh mio_clique_table_size_factor mio_djc_max_bigm mio_max_time "
  "mio_rel_gap_const mio_tol_abs_gap mio_tol_abs_relax_int mio_tol_feas "
  "mio_tol_rel_dual_bound_improvement mio_tol_rel_gap optimizer_max_ticks optimizer_max_time "
  "presolve_tol_abs_lindep presolve_tol_dual_infeas_perturbation "
  "presolve_tol_primal_infeas_perturbation presolve_tol_rel_lindep presolve_tol_s presolve_tol_x "
  "qcqo_reformulate_rel_drop_tol semidefinite_tol_approx sim_lu_tol_rel_piv "
  "sim_precision_scaling_extended sim_precision_scaling_normal simplex_abs_tol_piv upper_obj_cut "
  "upper_obj_cut_finite_trh";
static const char sparam_names[] =
  "data_file_name param_read_file_name param_write_file_name param_comment_sign debug_file_name "
  "bas_sol_file_name itr_sol_file_name int_sol_file_name sol_filter_xc_low sol_filter_xc_upr "
  "sol_filter_xx_low sol_filter_xx_upr read_mps_obj_name read_mps_ran_name read_mps_rhs_name "
  "read_mps_bou_name stat_file_name stat_name stat_key write_lp_gen_var_name";

static const char *const names[] = { iparam_names, dparam_names, sparam_names };
static const char *const prefix[] = { "MSK_IPAR_", "MSK_DPAR_", "MSK_SPAR_" };

/* The k-th name of a table (k < 0 counts them); with name given, the index of that name or -1. */
static int64_t scan(int type, int64_t k, const char *name, char *out)
{
  const char *p = names[type];
  int64_t i = 0;
  for (; *p; i++) {
    size_t len = strcspn(p, " ");
    if (i == k) { for (size_t c = 0; c < len; c++) out[c] = toupper(p[c]); out[len] = 0; return i; }
    if (name && strlen(name) == len && !strncasecmp(p, name, len)) return i;
    p += len + (p[len] == ' ');
  }
  return name ? -1 : i;
}

int64_t param_count(int type) { return scan(type, -1, NULL, NULL); }

void param_name(int type, int64_t k, char *out)
{
  strcpy(out, prefix[type]);
  scan(type, k, NULL, out + strlen(out));
}

/* The index of a parameter name of the given type, or -1 after failing with its message. */
static int64_t lookup(task *t, const char *fn, int type, const char *name)
{
  size_t n = strlen(prefix[type]);
  int64_t k = strncmp(name, prefix[type], n) ? -1 : scan(type, -1, name + n, NULL);
  if (k < 0) task_fail(t, RES_ERR_PARAM_NAME, "%s: unknown parameter name %s.", fn, name);
  return k;
}

static int32_t put(task *t, int type, int64_t k, int64_t i, double d)
{
  if (type == 0) AT(t->v.ipar, int64_t, k) = i;
  else AT(t->v.dpar, double, k) = d;
  return RES_OK;
}

static int32_t putstr(task *t, int64_t k, const char *s)
{
  free(AT(t->v.spar, char *, k));
  AT(t->v.spar, char *, k) = strdup(s);
  return RES_OK;
}

int32_t MSK_XX_putintparam(task *t, int32_t param, int32_t v)
{ CHK(chk_range(t, "putintparam", "iparam", param, param + 1, t->v.ipar.n)); return put(t, 0, param, v, 0); }
int32_t MSK_XX_putlintparam(task *t, int32_t param, int64_t v)
{ CHK(chk_range(t, "putlintparam", "iparam", param, param + 1, t->v.ipar.n)); return put(t, 0, param, v, 0); }
int32_t MSK_XX_putdouparam(task *t, int32_t param, double v)
{ CHK(chk_range(t, "putdouparam", "dparam", param, param + 1, t->v.dpar.n)); return put(t, 1, param, 0, v); }
int32_t MSK_XX_putstrparam(task *t, int32_t param, const char *v)
{ CHK(chk_range(t, "putstrparam", "sparam", param, param + 1, t->v.spar.n)); return putstr(t, param, v); }

/* The optimisation server is not rebuilt: its host is only kept; a null host clears it. */
int32_t MSK_XX_putoptserverhost(task *t, const char *host)
{
  vec_resize(&t->v.optserverhost, host ? strlen(host) : 0);
  if (host) memcpy(t->v.optserverhost.p, host, strlen(host));
  return RES_OK;
}

int32_t MSK_XX_putnaintparam(task *t, const char *name, int32_t v)
{ int64_t k = lookup(t, "putnaintparam", 0, name); return k < 0 ? t->ans : put(t, 0, k, v, 0); }
int32_t MSK_XX_putnadouparam(task *t, const char *name, double v)
{ int64_t k = lookup(t, "putnadouparam", 1, name); return k < 0 ? t->ans : put(t, 1, k, 0, v); }
int32_t MSK_XX_putnastrparam(task *t, const char *name, const char *v)
{ int64_t k = lookup(t, "putnastrparam", 2, name); return k < 0 ? t->ans : putstr(t, k, v); }

/* A parameter of any type by name, its value given as text. */
int32_t MSK_XX_putparam(task *t, const char *name, const char *value)
{
  int type = !strncmp(name, prefix[1], strlen(prefix[1])) ? 1 : !strncmp(name, prefix[2], strlen(prefix[2])) ? 2 : 0;
  int64_t k = lookup(t, "putparam", type, name);
  char *end;
  if (k < 0) return t->ans;
  if (type == 2) return putstr(t, k, value);
  int64_t i = strtoll(value, &end, 10);
  double d = type == 1 ? strtod(value, &end) : 0;
  if (!*value || *end) return task_fail(t, RES_ERR_PARAM_VALUE_STR, "putparam: %s is not a value for %s.", value, name);
  return put(t, type, k, i, d);
}

/* Capacities: a capacity below the number of items already in the task is an error. */
static int32_t maxnum(task *t, const char *fn, int which, int64_t n, int64_t have, int32_t err)
{
  if (n < have) return task_fail(t, err, "%s: %lld is below the %lld items in the task.", fn, (long long)n, (long long)have);
  t->s.maxnum[which] = n;
  return RES_OK;
}

int32_t MSK_XX_putmaxnumcon(task *t, int32_t n) { return maxnum(t, "putmaxnumcon", MAX_CON, n, t->v.conbk.n, RES_ERR_MAXNUMCON); }
int32_t MSK_XX_putmaxnumcon64(task *t, int64_t n) { return maxnum(t, "putmaxnumcon64", MAX_CON, n, t->v.conbk.n, RES_ERR_MAXNUMCON); }
int32_t MSK_XX_putmaxnumvar(task *t, int32_t n) { return maxnum(t, "putmaxnumvar", MAX_VAR, n, t->v.varbk.n, RES_ERR_MAXNUMVAR); }
int32_t MSK_XX_putmaxnumvar64(task *t, int64_t n) { return maxnum(t, "putmaxnumvar64", MAX_VAR, n, t->v.varbk.n, RES_ERR_MAXNUMVAR); }
int32_t MSK_XX_putmaxnumanz(task *t, int64_t n) { return maxnum(t, "putmaxnumanz", MAX_ANZ, n, t->v.a.n, RES_ERR_MAXNUMANZ); }
int32_t MSK_XX_putmaxnumcone(task *t, int32_t n) { t->s.maxnum[MAX_CONE] = n; return RES_OK; }
int32_t MSK_XX_putmaxnumbarvar(task *t, int32_t n) { t->s.maxnum[MAX_BARVAR] = n; return RES_OK; }
int32_t MSK_XX_putmaxnumqnz(task *t, int64_t n) { t->s.maxnum[MAX_QNZ] = n; return RES_OK; }
int32_t MSK_XX_putmaxnumafe(task *t, int64_t n) { t->s.maxnum[MAX_AFE] = n; return RES_OK; }
int32_t MSK_XX_putmaxnumacc(task *t, int64_t n) { t->s.maxnum[MAX_ACC] = n; return RES_OK; }
int32_t MSK_XX_putmaxnumdjc(task *t, int64_t n) { t->s.maxnum[MAX_DJC] = n; return RES_OK; }
int32_t MSK_XX_putmaxnumdomain(task *t, int64_t n) { t->s.maxnum[MAX_DOMAIN] = n; return RES_OK; }
