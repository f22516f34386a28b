namespace daltario.Multi.Language.App {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceStrings {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("daltario.Multi.Language.App.ar", typeof(ResourceStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string a_daltario_last_update_file {
            get {
                return ResourceManager.GetString("a_daltario_last_update_file", resourceCulture);
            }
        }
        
        internal static string btn_add_return {
            get {
                return ResourceManager.GetString("btn_add_return", resourceCulture);
            }
        }
        
        internal static string btn_application_close {
            get {
                return ResourceManager.GetString("btn_application_close", resourceCulture);
            }
        }
        
        internal static string btn_application_close_force {
            get {
                return ResourceManager.GetString("btn_application_close_force", resourceCulture);
            }
        }
        
        internal static string btn_application_close_with_backup {
            get {
                return ResourceManager.GetString("btn_application_close_with_backup", resourceCulture);
            }
        }
        
        internal static string btn_cancel {
            get {
                return ResourceManager.GetString("btn_cancel", resourceCulture);
            }
        }
        
        internal static string btn_connection_check {
            get {
                return ResourceManager.GetString("btn_connection_check", resourceCulture);
            }
        }
        
        internal static string btn_delete {
            get {
                return ResourceManager.GetString("btn_delete", resourceCulture);
            }
        }
        
        internal static string btn_discount {
            get {
                return ResourceManager.GetString("btn_discount", resourceCulture);
            }
        }
        
        internal static string btn_edit {
            get {
                return ResourceManager.GetString("btn_edit", resourceCulture);
            }
        }
        
        internal static string btn_exit {
            get {
                return ResourceManager.GetString("btn_exit", resourceCulture);
            }
        }
        
        internal static string btn_find {
            get {
                return ResourceManager.GetString("btn_find", resourceCulture);
            }
        }
        
        internal static string btn_find_stop {
            get {
                return ResourceManager.GetString("btn_find_stop", resourceCulture);
            }
        }
        
        internal static string btn_login {
            get {
                return ResourceManager.GetString("btn_login", resourceCulture);
            }
        }
        
        internal static string btn_new {
            get {
                return ResourceManager.GetString("btn_new", resourceCulture);
            }
        }
        
        internal static string btn_new_deferred {
            get {
                return ResourceManager.GetString("btn_new_deferred", resourceCulture);
            }
        }
        
        internal static string btn_new_offerprice {
            get {
                return ResourceManager.GetString("btn_new_offerprice", resourceCulture);
            }
        }
        
        internal static string btn_print {
            get {
                return ResourceManager.GetString("btn_print", resourceCulture);
            }
        }
        
        internal static string btn_provider_change {
            get {
                return ResourceManager.GetString("btn_provider_change", resourceCulture);
            }
        }
        
        internal static string btn_save {
            get {
                return ResourceManager.GetString("btn_save", resourceCulture);
            }
        }
        
        internal static string btn_update_check {
            get {
                return ResourceManager.GetString("btn_update_check", resourceCulture);
            }
        }
        
        internal static string btn_user_switch {
            get {
                return ResourceManager.GetString("btn_user_switch", resourceCulture);
            }
        }
        
        internal static string carfix_date_closing {
            get {
                return ResourceManager.GetString("carfix_date_closing", resourceCulture);
            }
        }
        
        internal static string carfix_date_entry {
            get {
                return ResourceManager.GetString("carfix_date_entry", resourceCulture);
            }
        }
        
        internal static string carfix_invoice_status {
            get {
                return ResourceManager.GetString("carfix_invoice_status", resourceCulture);
            }
        }
        
        internal static string carfix_invoice_status_demo {
            get {
                return ResourceManager.GetString("carfix_invoice_status_demo", resourceCulture);
            }
        }
        
        internal static string carfix_invoice_status_finish {
            get {
                return ResourceManager.GetString("carfix_invoice_status_finish", resourceCulture);
            }
        }
        
        internal static string carfix_invoice_status_finish_debit {
            get {
                return ResourceManager.GetString("carfix_invoice_status_finish_debit", resourceCulture);
            }
        }
        
        internal static string carfix_invoice_status_ready {
            get {
                return ResourceManager.GetString("carfix_invoice_status_ready", resourceCulture);
            }
        }
        
        internal static string carfix_invoice_status_repair {
            get {
                return ResourceManager.GetString("carfix_invoice_status_repair", resourceCulture);
            }
        }
        
        internal static string carfix_model {
            get {
                return ResourceManager.GetString("carfix_model", resourceCulture);
            }
        }
        
        internal static string employee {
            get {
                return ResourceManager.GetString("employee", resourceCulture);
            }
        }
        
        internal static string employees {
            get {
                return ResourceManager.GetString("employees", resourceCulture);
            }
        }
        
        internal static string menu_buy {
            get {
                return ResourceManager.GetString("menu_buy", resourceCulture);
            }
        }
        
        internal static string menu_buy_add {
            get {
                return ResourceManager.GetString("menu_buy_add", resourceCulture);
            }
        }
        
        internal static string menu_buy_add_deferred {
            get {
                return ResourceManager.GetString("menu_buy_add_deferred", resourceCulture);
            }
        }
        
        internal static string menu_buy_add_return {
            get {
                return ResourceManager.GetString("menu_buy_add_return", resourceCulture);
            }
        }
        
        internal static string menu_buy_buyf_add {
            get {
                return ResourceManager.GetString("menu_buy_buyf_add", resourceCulture);
            }
        }
        
        internal static string menu_buy_buyf_add_deferred {
            get {
                return ResourceManager.GetString("menu_buy_buyf_add_deferred", resourceCulture);
            }
        }
        
        internal static string menu_buy_buyf_add_return {
            get {
                return ResourceManager.GetString("menu_buy_buyf_add_return", resourceCulture);
            }
        }
        
        internal static string menu_buy_buyf_category {
            get {
                return ResourceManager.GetString("menu_buy_buyf_category", resourceCulture);
            }
        }
        
        internal static string menu_buy_buyf_find {
            get {
                return ResourceManager.GetString("menu_buy_buyf_find", resourceCulture);
            }
        }
        
        internal static string menu_buy_find {
            get {
                return ResourceManager.GetString("menu_buy_find", resourceCulture);
            }
        }
        
        internal static string menu_buy_inventory {
            get {
                return ResourceManager.GetString("menu_buy_inventory", resourceCulture);
            }
        }
        
        internal static string menu_buy_kind {
            get {
                return ResourceManager.GetString("menu_buy_kind", resourceCulture);
            }
        }
        
        internal static string menu_buy_kind_category {
            get {
                return ResourceManager.GetString("menu_buy_kind_category", resourceCulture);
            }
        }
        
        internal static string menu_buy_kind_damaged {
            get {
                return ResourceManager.GetString("menu_buy_kind_damaged", resourceCulture);
            }
        }
        
        internal static string menu_buy_kind_drawn_buyf {
            get {
                return ResourceManager.GetString("menu_buy_kind_drawn_buyf", resourceCulture);
            }
        }
        
        internal static string menu_buy_kind_qty {
            get {
                return ResourceManager.GetString("menu_buy_kind_qty", resourceCulture);
            }
        }
        
        internal static string menu_buy_kind_unit {
            get {
                return ResourceManager.GetString("menu_buy_kind_unit", resourceCulture);
            }
        }
        
        internal static string menu_buy_provider {
            get {
                return ResourceManager.GetString("menu_buy_provider", resourceCulture);
            }
        }
        
        internal static string menu_buy_provider_account {
            get {
                return ResourceManager.GetString("menu_buy_provider_account", resourceCulture);
            }
        }
        
        internal static string menu_buy_provider_credit {
            get {
                return ResourceManager.GetString("menu_buy_provider_credit", resourceCulture);
            }
        }
        
        internal static string menu_buy_provider_deleted {
            get {
                return ResourceManager.GetString("menu_buy_provider_deleted", resourceCulture);
            }
        }
        
        internal static string menu_buy_provider_job {
            get {
                return ResourceManager.GetString("menu_buy_provider_job", resourceCulture);
            }
        }
        
        internal static string menu_buy_report {
            get {
                return ResourceManager.GetString("menu_buy_report", resourceCulture);
            }
        }
        
        internal static string menu_buy_store {
            get {
                return ResourceManager.GetString("menu_buy_store", resourceCulture);
            }
        }
        
        internal static string menu_carfix {
            get {
                return ResourceManager.GetString("menu_carfix", resourceCulture);
            }
        }
        
        internal static string menu_carfix_add {
            get {
                return ResourceManager.GetString("menu_carfix_add", resourceCulture);
            }
        }
        
        internal static string menu_carfix_add_offer {
            get {
                return ResourceManager.GetString("menu_carfix_add_offer", resourceCulture);
            }
        }
        
        internal static string menu_carfix_customer_account {
            get {
                return ResourceManager.GetString("menu_carfix_customer_account", resourceCulture);
            }
        }
        
        internal static string menu_carfix_fees_account {
            get {
                return ResourceManager.GetString("menu_carfix_fees_account", resourceCulture);
            }
        }
        
        internal static string menu_carfix_fees_kind {
            get {
                return ResourceManager.GetString("menu_carfix_fees_kind", resourceCulture);
            }
        }
        
        internal static string menu_carfix_find {
            get {
                return ResourceManager.GetString("menu_carfix_find", resourceCulture);
            }
        }
        
        internal static string menu_carfix_fixproviso {
            get {
                return ResourceManager.GetString("menu_carfix_fixproviso", resourceCulture);
            }
        }
        
        internal static string menu_carfix_member {
            get {
                return ResourceManager.GetString("menu_carfix_member", resourceCulture);
            }
        }
        
        internal static string menu_carfix_model {
            get {
                return ResourceManager.GetString("menu_carfix_model", resourceCulture);
            }
        }
        
        internal static string menu_carfix_provider_account {
            get {
                return ResourceManager.GetString("menu_carfix_provider_account", resourceCulture);
            }
        }
        
        internal static string menu_carfix_provider_account_spare {
            get {
                return ResourceManager.GetString("menu_carfix_provider_account_spare", resourceCulture);
            }
        }
        
        internal static string menu_carfix_provider_kind {
            get {
                return ResourceManager.GetString("menu_carfix_provider_kind", resourceCulture);
            }
        }
        
        internal static string menu_carfix_provider_spare_kind {
            get {
                return ResourceManager.GetString("menu_carfix_provider_spare_kind", resourceCulture);
            }
        }
        
        internal static string menu_carfix_ready {
            get {
                return ResourceManager.GetString("menu_carfix_ready", resourceCulture);
            }
        }
        
        internal static string menu_carfix_repair {
            get {
                return ResourceManager.GetString("menu_carfix_repair", resourceCulture);
            }
        }
        
        internal static string menu_carfix_report {
            get {
                return ResourceManager.GetString("menu_carfix_report", resourceCulture);
            }
        }
        
        internal static string menu_carfix_setting {
            get {
                return ResourceManager.GetString("menu_carfix_setting", resourceCulture);
            }
        }
        
        internal static string menu_cloud {
            get {
                return ResourceManager.GetString("menu_cloud", resourceCulture);
            }
        }
        
        internal static string menu_cloud_report {
            get {
                return ResourceManager.GetString("menu_cloud_report", resourceCulture);
            }
        }
        
        internal static string menu_cloud_synchronize_data {
            get {
                return ResourceManager.GetString("menu_cloud_synchronize_data", resourceCulture);
            }
        }
        
        internal static string menu_corporation {
            get {
                return ResourceManager.GetString("menu_corporation", resourceCulture);
            }
        }
        
        internal static string menu_corporation_deleted {
            get {
                return ResourceManager.GetString("menu_corporation_deleted", resourceCulture);
            }
        }
        
        internal static string menu_corporation_payment {
            get {
                return ResourceManager.GetString("menu_corporation_payment", resourceCulture);
            }
        }
        
        internal static string menu_corporation_payment_category {
            get {
                return ResourceManager.GetString("menu_corporation_payment_category", resourceCulture);
            }
        }
        
        internal static string menu_corporation_receipt {
            get {
                return ResourceManager.GetString("menu_corporation_receipt", resourceCulture);
            }
        }
        
        internal static string menu_corporation_receipt_category {
            get {
                return ResourceManager.GetString("menu_corporation_receipt_category", resourceCulture);
            }
        }
        
        internal static string menu_corporation_register {
            get {
                return ResourceManager.GetString("menu_corporation_register", resourceCulture);
            }
        }
        
        internal static string menu_corporation_report {
            get {
                return ResourceManager.GetString("menu_corporation_report", resourceCulture);
            }
        }
        
        internal static string menu_customer {
            get {
                return ResourceManager.GetString("menu_customer", resourceCulture);
            }
        }
        
        internal static string menu_customer_account {
            get {
                return ResourceManager.GetString("menu_customer_account", resourceCulture);
            }
        }
        
        internal static string menu_customer_add {
            get {
                return ResourceManager.GetString("menu_customer_add", resourceCulture);
            }
        }
        
        internal static string menu_customer_find {
            get {
                return ResourceManager.GetString("menu_customer_find", resourceCulture);
            }
        }
        
        internal static string menu_customer_report {
            get {
                return ResourceManager.GetString("menu_customer_report", resourceCulture);
            }
        }
        
        internal static string menu_employee {
            get {
                return ResourceManager.GetString("menu_employee", resourceCulture);
            }
        }
        
        internal static string menu_employee_account {
            get {
                return ResourceManager.GetString("menu_employee_account", resourceCulture);
            }
        }
        
        internal static string menu_employee_debit {
            get {
                return ResourceManager.GetString("menu_employee_debit", resourceCulture);
            }
        }
        
        internal static string menu_employee_debitenable {
            get {
                return ResourceManager.GetString("menu_employee_debitenable", resourceCulture);
            }
        }
        
        internal static string menu_employee_delete_account {
            get {
                return ResourceManager.GetString("menu_employee_delete_account", resourceCulture);
            }
        }
        
        internal static string menu_employee_delete_list {
            get {
                return ResourceManager.GetString("menu_employee_delete_list", resourceCulture);
            }
        }
        
        internal static string menu_employee_discount {
            get {
                return ResourceManager.GetString("menu_employee_discount", resourceCulture);
            }
        }
        
        internal static string menu_employee_find {
            get {
                return ResourceManager.GetString("menu_employee_find", resourceCulture);
            }
        }
        
        internal static string menu_employee_job_kind {
            get {
                return ResourceManager.GetString("menu_employee_job_kind", resourceCulture);
            }
        }
        
        internal static string menu_employee_list {
            get {
                return ResourceManager.GetString("menu_employee_list", resourceCulture);
            }
        }
        
        internal static string menu_employee_onjob {
            get {
                return ResourceManager.GetString("menu_employee_onjob", resourceCulture);
            }
        }
        
        internal static string menu_employee_outside {
            get {
                return ResourceManager.GetString("menu_employee_outside", resourceCulture);
            }
        }
        
        internal static string menu_employee_partition_kind {
            get {
                return ResourceManager.GetString("menu_employee_partition_kind", resourceCulture);
            }
        }
        
        internal static string menu_employee_payment {
            get {
                return ResourceManager.GetString("menu_employee_payment", resourceCulture);
            }
        }
        
        internal static string menu_employee_payment_kind {
            get {
                return ResourceManager.GetString("menu_employee_payment_kind", resourceCulture);
            }
        }
        
        internal static string menu_employee_prize {
            get {
                return ResourceManager.GetString("menu_employee_prize", resourceCulture);
            }
        }
        
        internal static string menu_employee_report {
            get {
                return ResourceManager.GetString("menu_employee_report", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_debit_byid {
            get {
                return ResourceManager.GetString("menu_employee_report_debit_byid", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_debit_bymonth {
            get {
                return ResourceManager.GetString("menu_employee_report_debit_bymonth", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_delete_account {
            get {
                return ResourceManager.GetString("menu_employee_report_delete_account", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_delete_list {
            get {
                return ResourceManager.GetString("menu_employee_report_delete_list", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_global_bydate {
            get {
                return ResourceManager.GetString("menu_employee_report_global_bydate", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_global_byid {
            get {
                return ResourceManager.GetString("menu_employee_report_global_byid", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_kind_job {
            get {
                return ResourceManager.GetString("menu_employee_report_kind_job", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_kind_partition {
            get {
                return ResourceManager.GetString("menu_employee_report_kind_partition", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_kind_payment {
            get {
                return ResourceManager.GetString("menu_employee_report_kind_payment", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_list_data {
            get {
                return ResourceManager.GetString("menu_employee_report_list_data", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_list_names {
            get {
                return ResourceManager.GetString("menu_employee_report_list_names", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_list_payment_bydate {
            get {
                return ResourceManager.GetString("menu_employee_report_list_payment_bydate", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_onjob_existing {
            get {
                return ResourceManager.GetString("menu_employee_report_onjob_existing", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_onjob_existing_not {
            get {
                return ResourceManager.GetString("menu_employee_report_onjob_existing_not", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_salary_now {
            get {
                return ResourceManager.GetString("menu_employee_report_salary_now", resourceCulture);
            }
        }
        
        internal static string menu_employee_report_signature {
            get {
                return ResourceManager.GetString("menu_employee_report_signature", resourceCulture);
            }
        }
        
        internal static string menu_employee_salary {
            get {
                return ResourceManager.GetString("menu_employee_salary", resourceCulture);
            }
        }
        
        internal static string menu_employee_salary_debit {
            get {
                return ResourceManager.GetString("menu_employee_salary_debit", resourceCulture);
            }
        }
        
        internal static string menu_employee_salary_make {
            get {
                return ResourceManager.GetString("menu_employee_salary_make", resourceCulture);
            }
        }
        
        internal static string menu_employee_salary_setting {
            get {
                return ResourceManager.GetString("menu_employee_salary_setting", resourceCulture);
            }
        }
        
        internal static string menu_employee_salary_view {
            get {
                return ResourceManager.GetString("menu_employee_salary_view", resourceCulture);
            }
        }
        
        internal static string menu_employee_task {
            get {
                return ResourceManager.GetString("menu_employee_task", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts {
            get {
                return ResourceManager.GetString("menu_financialaccounts", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_acc {
            get {
                return ResourceManager.GetString("menu_financialaccounts_acc", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_acc_setting {
            get {
                return ResourceManager.GetString("menu_financialaccounts_acc_setting", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_bank {
            get {
                return ResourceManager.GetString("menu_financialaccounts_bank", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_budget {
            get {
                return ResourceManager.GetString("menu_financialaccounts_budget", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_moneyfund {
            get {
                return ResourceManager.GetString("menu_financialaccounts_moneyfund", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_moneyfund_deleted {
            get {
                return ResourceManager.GetString("menu_financialaccounts_moneyfund_deleted", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_moneymove {
            get {
                return ResourceManager.GetString("menu_financialaccounts_moneymove", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_movement {
            get {
                return ResourceManager.GetString("menu_financialaccounts_movement", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_payment_receipt_date {
            get {
                return ResourceManager.GetString("menu_financialaccounts_payment_receipt_date", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_payment_receipt_day {
            get {
                return ResourceManager.GetString("menu_financialaccounts_payment_receipt_day", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_paymentday {
            get {
                return ResourceManager.GetString("menu_financialaccounts_paymentday", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_paymentday_category {
            get {
                return ResourceManager.GetString("menu_financialaccounts_paymentday_category", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_recyclebin {
            get {
                return ResourceManager.GetString("menu_financialaccounts_recyclebin", resourceCulture);
            }
        }
        
        internal static string menu_financialaccounts_vouchers {
            get {
                return ResourceManager.GetString("menu_financialaccounts_vouchers", resourceCulture);
            }
        }
        
        internal static string menu_help {
            get {
                return ResourceManager.GetString("menu_help", resourceCulture);
            }
        }
        
        internal static string menu_help_about {
            get {
                return ResourceManager.GetString("menu_help_about", resourceCulture);
            }
        }
        
        internal static string menu_help_develop {
            get {
                return ResourceManager.GetString("menu_help_develop", resourceCulture);
            }
        }
        
        internal static string menu_help_quick {
            get {
                return ResourceManager.GetString("menu_help_quick", resourceCulture);
            }
        }
        
        internal static string menu_help_support {
            get {
                return ResourceManager.GetString("menu_help_support", resourceCulture);
            }
        }
        
        internal static string menu_help_update {
            get {
                return ResourceManager.GetString("menu_help_update", resourceCulture);
            }
        }
        
        internal static string menu_line {
            get {
                return ResourceManager.GetString("menu_line", resourceCulture);
            }
        }
        
        internal static string menu_programaccount_renewrentalprogram {
            get {
                return ResourceManager.GetString("menu_programaccount_renewrentalprogram", resourceCulture);
            }
        }
        
        internal static string menu_programaccount_rentalprogram {
            get {
                return ResourceManager.GetString("menu_programaccount_rentalprogram", resourceCulture);
            }
        }
        
        internal static string menu_project_report {
            get {
                return ResourceManager.GetString("menu_project_report", resourceCulture);
            }
        }
        
        internal static string menu_report {
            get {
                return ResourceManager.GetString("menu_report", resourceCulture);
            }
        }
        
        internal static string menu_sale {
            get {
                return ResourceManager.GetString("menu_sale", resourceCulture);
            }
        }
        
        internal static string menu_sale_add {
            get {
                return ResourceManager.GetString("menu_sale_add", resourceCulture);
            }
        }
        
        internal static string menu_sale_add_deferred {
            get {
                return ResourceManager.GetString("menu_sale_add_deferred", resourceCulture);
            }
        }
        
        internal static string menu_sale_add_offer {
            get {
                return ResourceManager.GetString("menu_sale_add_offer", resourceCulture);
            }
        }
        
        internal static string menu_sale_add_return {
            get {
                return ResourceManager.GetString("menu_sale_add_return", resourceCulture);
            }
        }
        
        internal static string menu_sale_barcode {
            get {
                return ResourceManager.GetString("menu_sale_barcode", resourceCulture);
            }
        }
        
        internal static string menu_sale_customer_account {
            get {
                return ResourceManager.GetString("menu_sale_customer_account", resourceCulture);
            }
        }

        internal static string menu_sale_customer_credit {
            get {
                return ResourceManager.GetString("menu_sale_customer_credit", resourceCulture);
            }
        }
        
        internal static string menu_sale_find {
            get {
                return ResourceManager.GetString("menu_sale_find", resourceCulture);
            }
        }
        
        internal static string menu_sale_report {
            get {
                return ResourceManager.GetString("menu_sale_report", resourceCulture);
            }
        }
        
        internal static string menu_sale_report_invoice_a4 {
            get {
                return ResourceManager.GetString("menu_sale_report_invoice_a4", resourceCulture);
            }
        }
        
        internal static string menu_sale_report_invoice_roll {
            get {
                return ResourceManager.GetString("menu_sale_report_invoice_roll", resourceCulture);
            }
        }
        
        internal static string menu_sale_setting {
            get {
                return ResourceManager.GetString("menu_sale_setting", resourceCulture);
            }
        }
        
        internal static string menu_tools {
            get {
                return ResourceManager.GetString("menu_tools", resourceCulture);
            }
        }
        
        internal static string menu_tools_basic_data {
            get {
                return ResourceManager.GetString("menu_tools_basic_data", resourceCulture);
            }
        }
        
        internal static string menu_tools_qrcode {
            get {
                return ResourceManager.GetString("menu_tools_qrcode", resourceCulture);
            }
        }
        
        internal static string menu_tools_reports_choose {
            get {
                return ResourceManager.GetString("menu_tools_reports_choose", resourceCulture);
            }
        }
        
        internal static string menu_tools_reports_page_header {
            get {
                return ResourceManager.GetString("menu_tools_reports_page_header", resourceCulture);
            }
        }
        
        internal static string menu_tools_reports_settings {
            get {
                return ResourceManager.GetString("menu_tools_reports_settings", resourceCulture);
            }
        }
        
        internal static string menu_tools_user {
            get {
                return ResourceManager.GetString("menu_tools_user", resourceCulture);
            }
        }
        
        internal static string menu_tools_user_achievement {
            get {
                return ResourceManager.GetString("menu_tools_user_achievement", resourceCulture);
            }
        }
        
        internal static string menu_tools_user_achievements_find {
            get {
                return ResourceManager.GetString("menu_tools_user_achievements_find", resourceCulture);
            }
        }
        
        internal static string menu_tools_user_active {
            get {
                return ResourceManager.GetString("menu_tools_user_active", resourceCulture);
            }
        }
        
        internal static string menu_tools_user_managing {
            get {
                return ResourceManager.GetString("menu_tools_user_managing", resourceCulture);
            }
        }
        
        internal static string menu_tools_user_preferences {
            get {
                return ResourceManager.GetString("menu_tools_user_preferences", resourceCulture);
            }
        }
        
        internal static string menu_tools_user_reset_password {
            get {
                return ResourceManager.GetString("menu_tools_user_reset_password", resourceCulture);
            }
        }
        
        internal static string menu_user {
            get {
                return ResourceManager.GetString("menu_user", resourceCulture);
            }
        }
        
        internal static string menu_user_arabic {
            get {
                return ResourceManager.GetString("menu_user_arabic", resourceCulture);
            }
        }
        
        internal static string menu_user_branch_edit {
            get {
                return ResourceManager.GetString("menu_user_branch_edit", resourceCulture);
            }
        }
        
        internal static string menu_user_branch_list {
            get {
                return ResourceManager.GetString("menu_user_branch_list", resourceCulture);
            }
        }
        
        internal static string menu_user_database_backup {
            get {
                return ResourceManager.GetString("menu_user_database_backup", resourceCulture);
            }
        }
        
        internal static string menu_user_database_change {
            get {
                return ResourceManager.GetString("menu_user_database_change", resourceCulture);
            }
        }
        
        internal static string menu_user_database_create {
            get {
                return ResourceManager.GetString("menu_user_database_create", resourceCulture);
            }
        }
        
        internal static string menu_user_database_fix {
            get {
                return ResourceManager.GetString("menu_user_database_fix", resourceCulture);
            }
        }
        
        internal static string menu_user_database_restore {
            get {
                return ResourceManager.GetString("menu_user_database_restore", resourceCulture);
            }
        }
        
        internal static string menu_user_english {
            get {
                return ResourceManager.GetString("menu_user_english", resourceCulture);
            }
        }
        
        internal static string menu_user_exit {
            get {
                return ResourceManager.GetString("menu_user_exit", resourceCulture);
            }
        }
        
        internal static string menu_user_my_achievement {
            get {
                return ResourceManager.GetString("menu_user_my_achievement", resourceCulture);
            }
        }
        
        internal static string menu_user_password {
            get {
                return ResourceManager.GetString("menu_user_password", resourceCulture);
            }
        }
        
        internal static string menu_user_report {
            get {
                return ResourceManager.GetString("menu_user_report", resourceCulture);
            }
        }
        
        internal static string menu_user_report_arabic {
            get {
                return ResourceManager.GetString("menu_user_report_arabic", resourceCulture);
            }
        }
        
        internal static string menu_user_report_english {
            get {
                return ResourceManager.GetString("menu_user_report_english", resourceCulture);
            }
        }
        
        internal static string menu_user_restart {
            get {
                return ResourceManager.GetString("menu_user_restart", resourceCulture);
            }
        }
        
        internal static string menu_user_show_alerts {
            get {
                return ResourceManager.GetString("menu_user_show_alerts", resourceCulture);
            }
        }
        
        internal static string menu_user_show_image_automatic {
            get {
                return ResourceManager.GetString("menu_user_show_image_automatic", resourceCulture);
            }
        }
        
        internal static string menu_user_show_update_form {
            get {
                return ResourceManager.GetString("menu_user_show_update_form", resourceCulture);
            }
        }
        
        internal static string menu_user_signature {
            get {
                return ResourceManager.GetString("menu_user_signature", resourceCulture);
            }
        }

        internal static string menu_windows {
            get {
                return ResourceManager.GetString("menu_windows", resourceCulture);
            }
        }
        
        internal static string menu_windows_arrangeicons {
            get {
                return ResourceManager.GetString("menu_windows_arrangeicons", resourceCulture);
            }
        }
        
        internal static string menu_windows_cascade {
            get {
                return ResourceManager.GetString("menu_windows_cascade", resourceCulture);
            }
        }
        
        internal static string menu_windows_closeallchid {
            get {
                return ResourceManager.GetString("menu_windows_closeallchid", resourceCulture);
            }
        }
        
        internal static string menu_windows_tilehorizontal {
            get {
                return ResourceManager.GetString("menu_windows_tilehorizontal", resourceCulture);
            }
        }
        
        internal static string menu_windows_tilevertical {
            get {
                return ResourceManager.GetString("menu_windows_tilevertical", resourceCulture);
            }
        }
        
        internal static string menu_worker {
            get {
                return ResourceManager.GetString("menu_worker", resourceCulture);
            }
        }
        
        internal static string menu_worker_account {
            get {
                return ResourceManager.GetString("menu_worker_account", resourceCulture);
            }
        }
        
        internal static string menu_worker_debit {
            get {
                return ResourceManager.GetString("menu_worker_debit", resourceCulture);
            }
        }
        
        internal static string menu_worker_debitenable {
            get {
                return ResourceManager.GetString("menu_worker_debitenable", resourceCulture);
            }
        }
        
        internal static string menu_worker_delete_account {
            get {
                return ResourceManager.GetString("menu_worker_delete_account", resourceCulture);
            }
        }
        
        internal static string menu_worker_delete_list {
            get {
                return ResourceManager.GetString("menu_worker_delete_list", resourceCulture);
            }
        }
        
        internal static string menu_worker_find {
            get {
                return ResourceManager.GetString("menu_worker_find", resourceCulture);
            }
        }
        
        internal static string menu_worker_hire {
            get {
                return ResourceManager.GetString("menu_worker_hire", resourceCulture);
            }
        }
        
        internal static string menu_worker_job_kind {
            get {
                return ResourceManager.GetString("menu_worker_job_kind", resourceCulture);
            }
        }
        
        internal static string menu_worker_list {
            get {
                return ResourceManager.GetString("menu_worker_list", resourceCulture);
            }
        }
        
        internal static string menu_worker_onjob {
            get {
                return ResourceManager.GetString("menu_worker_onjob", resourceCulture);
            }
        }
        
        internal static string menu_worker_out {
            get {
                return ResourceManager.GetString("menu_worker_out", resourceCulture);
            }
        }
        
        internal static string menu_worker_payment {
            get {
                return ResourceManager.GetString("menu_worker_payment", resourceCulture);
            }
        }
        
        internal static string menu_worker_payment_kind {
            get {
                return ResourceManager.GetString("menu_worker_payment_kind", resourceCulture);
            }
        }
        
        internal static string menu_worker_report {
            get {
                return ResourceManager.GetString("menu_worker_report", resourceCulture);
            }
        }

        internal static string menu_worker_report_delete_list {
            get {
                return ResourceManager.GetString("menu_worker_report_delete_list", resourceCulture);
            }
        }

        internal static string menu_worker_task {
            get {
                return ResourceManager.GetString("menu_worker_task", resourceCulture);
            }
        }
        
        internal static string message_application_close {
            get {
                return ResourceManager.GetString("message_application_close", resourceCulture);
            }
        }
        
        internal static string no {
            get {
                return ResourceManager.GetString("no", resourceCulture);
            }
        }
        
        internal static string NULL {
            get {
                return ResourceManager.GetString("NULL", resourceCulture);
            }
        }
        
        internal static string ok {
            get {
                return ResourceManager.GetString("ok", resourceCulture);
            }
        }
        
        internal static string spy_add {
            get {
                return ResourceManager.GetString("spy_add", resourceCulture);
            }
        }
        
        internal static string spy_backup {
            get {
                return ResourceManager.GetString("spy_backup", resourceCulture);
            }
        }
        
        internal static string spy_del {
            get {
                return ResourceManager.GetString("spy_del", resourceCulture);
            }
        }
        
        internal static string spy_edit {
            get {
                return ResourceManager.GetString("spy_edit", resourceCulture);
            }
        }
        
        internal static string spy_find {
            get {
                return ResourceManager.GetString("spy_find", resourceCulture);
            }
        }
        
        internal static string spy_make {
            get {
                return ResourceManager.GetString("spy_make", resourceCulture);
            }
        }
        
        internal static string spy_print {
            get {
                return ResourceManager.GetString("spy_print", resourceCulture);
            }
        }
        
        internal static string spy_printprview {
            get {
                return ResourceManager.GetString("spy_printprview", resourceCulture);
            }
        }
        
        internal static string spy_restore {
            get {
                return ResourceManager.GetString("spy_restore", resourceCulture);
            }
        }
        
        internal static string spy_show {
            get {
                return ResourceManager.GetString("spy_show", resourceCulture);
            }
        }
        
        internal static string spy_update {
            get {
                return ResourceManager.GetString("spy_update", resourceCulture);
            }
        }
        
        internal static string tb_setting {
            get {
                return ResourceManager.GetString("tb_setting", resourceCulture);
            }
        }
        
        internal static string tb_user {
            get {
                return ResourceManager.GetString("tb_user", resourceCulture);
            }
        }
        
        internal static string title_activate_discount_tax_invoice_details {
            get {
                return ResourceManager.GetString("title_activate_discount_tax_invoice_details", resourceCulture);
            }
        }
        
        internal static string title_add {
            get {
                return ResourceManager.GetString("title_add", resourceCulture);
            }
        }
        
        internal static string title_allow_duplicate_items {
            get {
                return ResourceManager.GetString("title_allow_duplicate_items", resourceCulture);
            }
        }
        
        internal static string title_available_stock {
            get {
                return ResourceManager.GetString("title_available_stock", resourceCulture);
            }
        }
        
        internal static string title_average_buy_price {
            get {
                return ResourceManager.GetString("title_average_buy_price", resourceCulture);
            }
        }
        
        internal static string title_barcode {
            get {
                return ResourceManager.GetString("title_barcode", resourceCulture);
            }
        }
        
        internal static string title_barcode_find {
            get {
                return ResourceManager.GetString("title_barcode_find", resourceCulture);
            }
        }
        
        internal static string title_bill_cash {
            get {
                return ResourceManager.GetString("title_bill_cash", resourceCulture);
            }
        }
        
        internal static string title_bill_forward {
            get {
                return ResourceManager.GetString("title_bill_forward", resourceCulture);
            }
        }
        
        internal static string title_bill_offerprice {
            get {
                return ResourceManager.GetString("title_bill_offerprice", resourceCulture);
            }
        }
        
        internal static string title_buy_price {
            get {
                return ResourceManager.GetString("title_buy_price", resourceCulture);
            }
        }
        
        internal static string title_consumable {
            get {
                return ResourceManager.GetString("title_consumable", resourceCulture);
            }
        }
        
        internal static string title_customer {
            get {
                return ResourceManager.GetString("title_customer", resourceCulture);
            }
        }
        
        internal static string title_customer_change {
            get {
                return ResourceManager.GetString("title_customer_change", resourceCulture);
            }
        }
        
        internal static string title_customer_info {
            get {
                return ResourceManager.GetString("title_customer_info", resourceCulture);
            }
        }
        
        internal static string title_customer_name {
            get {
                return ResourceManager.GetString("title_customer_name", resourceCulture);
            }
        }
        
        internal static string title_customer_payment {
            get {
                return ResourceManager.GetString("title_customer_payment", resourceCulture);
            }
        }
        
        internal static string title_customer_vat {
            get {
                return ResourceManager.GetString("title_customer_vat", resourceCulture);
            }
        }
        
        internal static string title_customers {
            get {
                return ResourceManager.GetString("title_customers", resourceCulture);
            }
        }
        
        internal static string title_date {
            get {
                return ResourceManager.GetString("title_date", resourceCulture);
            }
        }
        
        internal static string title_date_booking {
            get {
                return ResourceManager.GetString("title_date_booking", resourceCulture);
            }
        }
        
        internal static string title_date_event {
            get {
                return ResourceManager.GetString("title_date_event", resourceCulture);
            }
        }
        
        internal static string title_date_received {
            get {
                return ResourceManager.GetString("title_date_received", resourceCulture);
            }
        }
        
        internal static string title_date_rehearsal {
            get {
                return ResourceManager.GetString("title_date_rehearsal", resourceCulture);
            }
        }
        
        internal static string title_date_return {
            get {
                return ResourceManager.GetString("title_date_return", resourceCulture);
            }
        }
        
        internal static string title_day {
            get {
                return ResourceManager.GetString("title_day", resourceCulture);
            }
        }
        
        internal static string title_direct_print {
            get {
                return ResourceManager.GetString("title_direct_print", resourceCulture);
            }
        }
        
        internal static string title_discount {
            get {
                return ResourceManager.GetString("title_discount", resourceCulture);
            }
        }
        
        internal static string title_discription {
            get {
                return ResourceManager.GetString("title_discription", resourceCulture);
            }
        }
        
        internal static string title_due_date {
            get {
                return ResourceManager.GetString("title_due_date", resourceCulture);
            }
        }
        
        internal static string title_employee_salary {
            get {
                return ResourceManager.GetString("title_employee_salary", resourceCulture);
            }
        }
        
        internal static string title_employee_salary_today {
            get {
                return ResourceManager.GetString("title_employee_salary_today", resourceCulture);
            }
        }
        
        internal static string title_event_location {
            get {
                return ResourceManager.GetString("title_event_location", resourceCulture);
            }
        }
        
        internal static string title_expiration_date {
            get {
                return ResourceManager.GetString("title_expiration_date", resourceCulture);
            }
        }
        
        internal static string title_final_total {
            get {
                return ResourceManager.GetString("title_final_total", resourceCulture);
            }
        }
        
        internal static string title_free_gift {
            get {
                return ResourceManager.GetString("title_free_gift", resourceCulture);
            }
        }
        
        internal static string title_indexed_printing {
            get {
                return ResourceManager.GetString("title_indexed_printing", resourceCulture);
            }
        }
        
        internal static string title_insurance {
            get {
                return ResourceManager.GetString("title_insurance", resourceCulture);
            }
        }
        
        internal static string title_items_add {
            get {
                return ResourceManager.GetString("title_items_add", resourceCulture);
            }
        }
        
        internal static string title_kind {
            get {
                return ResourceManager.GetString("title_kind", resourceCulture);
            }
        }
        
        internal static string title_kind_id {
            get {
                return ResourceManager.GetString("title_kind_id", resourceCulture);
            }
        }
        
        internal static string title_lowest_price {
            get {
                return ResourceManager.GetString("title_lowest_price", resourceCulture);
            }
        }
        
        internal static string title_net {
            get {
                return ResourceManager.GetString("title_net", resourceCulture);
            }
        }
        
        internal static string title_net_before_tax {
            get {
                return ResourceManager.GetString("title_net_before_tax", resourceCulture);
            }
        }
        
        internal static string title_net_discount {
            get {
                return ResourceManager.GetString("title_net_discount", resourceCulture);
            }
        }
        
        internal static string title_net_final {
            get {
                return ResourceManager.GetString("title_net_final", resourceCulture);
            }
        }
        
        internal static string title_net_paid {
            get {
                return ResourceManager.GetString("title_net_paid", resourceCulture);
            }
        }
        
        internal static string title_net_total {
            get {
                return ResourceManager.GetString("title_net_total", resourceCulture);
            }
        }
        
        internal static string title_net_vat {
            get {
                return ResourceManager.GetString("title_net_vat", resourceCulture);
            }
        }

        internal static string title_no {
            get {
                return ResourceManager.GetString("title_no", resourceCulture);
            }
        }

        internal static string title_order {
            get {
                return ResourceManager.GetString("title_order", resourceCulture);
            }
        }
        
        internal static string title_password {
            get {
                return ResourceManager.GetString("title_password", resourceCulture);
            }
        }
        
        internal static string title_payment_voucher {
            get {
                return ResourceManager.GetString("title_payment_voucher", resourceCulture);
            }
        }
        
        internal static string title_price {
            get {
                return ResourceManager.GetString("title_price", resourceCulture);
            }
        }
        
        internal static string title_program {
            get {
                return ResourceManager.GetString("title_program", resourceCulture);
            }
        }
        
        internal static string title_qty {
            get {
                return ResourceManager.GetString("title_qty", resourceCulture);
            }
        }
        
        internal static string title_qty_piece {
            get {
                return ResourceManager.GetString("title_qty_piece", resourceCulture);
            }
        }
        
        internal static string title_receipt_voucher {
            get {
                return ResourceManager.GetString("title_receipt_voucher", resourceCulture);
            }
        }
        
        internal static string title_received_by {
            get {
                return ResourceManager.GetString("title_received_by", resourceCulture);
            }
        }
        
        internal static string title_signature {
            get {
                return ResourceManager.GetString("title_signature", resourceCulture);
            }
        }
        
        internal static string title_specia_barcode {
            get {
                return ResourceManager.GetString("title_specia_barcode", resourceCulture);
            }
        }
        
        internal static string title_status {
            get {
                return ResourceManager.GetString("title_status", resourceCulture);
            }
        }
        
        internal static string title_sum {
            get {
                return ResourceManager.GetString("title_sum", resourceCulture);
            }
        }
        
        internal static string title_tax_rate {
            get {
                return ResourceManager.GetString("title_tax_rate", resourceCulture);
            }
        }
        
        internal static string title_total {
            get {
                return ResourceManager.GetString("title_total", resourceCulture);
            }
        }
        
        internal static string title_unit {
            get {
                return ResourceManager.GetString("title_unit", resourceCulture);
            }
        }
        
        internal static string title_username {
            get {
                return ResourceManager.GetString("title_username", resourceCulture);
            }
        }
        
        internal static string title_vat {
            get {
                return ResourceManager.GetString("title_vat", resourceCulture);
            }
        }
        
        internal static string title_voucher_date {
            get {
                return ResourceManager.GetString("title_voucher_date", resourceCulture);
            }
        }
        
        internal static string title_voucher_number {
            get {
                return ResourceManager.GetString("title_voucher_number", resourceCulture);
            }
        }
        
        internal static string title_wholesale_price {
            get {
                return ResourceManager.GetString("title_wholesale_price", resourceCulture);
            }
        }
        
        internal static string unselected {
            get {
                return ResourceManager.GetString("unselected", resourceCulture);
            }
        }
        
        internal static string update {
            get {
                return ResourceManager.GetString("update", resourceCulture);
            }
        }
        
        internal static string version {
            get {
                return ResourceManager.GetString("version", resourceCulture);
            }
        }
        
        internal static string yes {
            get {
                return ResourceManager.GetString("yes", resourceCulture);
            }
        }
    }
}
