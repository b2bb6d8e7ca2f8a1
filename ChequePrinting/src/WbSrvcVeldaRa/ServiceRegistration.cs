namespace ChequePrinting.WbSrvcVeldaRa {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceRegistrationSoap", Namespace="http://licensing.example/")]
    public class ServiceRegistration : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback Is_Allow_For_RegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback Is_Allow_For_Registration1OperationCompleted;
        
        private System.Threading.SendOrPostCallback Is_Allow_For_Registration2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_UserDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_UserDetail1OperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_UserDetail2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_User_Header_Detail_RecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_User_Header_Detail_Record1OperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_User_Header_Detail_Record2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Is_Allowed_for_UpdationOperationCompleted;
        
        private System.Threading.SendOrPostCallback Is_Allowed_for_Updation1OperationCompleted;
        
        private System.Threading.SendOrPostCallback Is_Allowed_for_Updation2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_Licensed_User_Update_Check_DetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_Licensed_User_Update_Check_Detail1OperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_Licensed_User_Update_Check_Detail2OperationCompleted;
        
        private System.Threading.SendOrPostCallback ChequeDesignDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChequeDesignDetails1OperationCompleted;
        
        private System.Threading.SendOrPostCallback IsCheckRecordsExistsOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsCheckRecordsExists1OperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_Latest_Updater_versionOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_Latest_Updater_version1OperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_Latest_Updater_version2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_Trial_Records_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_Trial_Records_New1OperationCompleted;
        
        private System.Threading.SendOrPostCallback Update_Trial_CounterOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_Allowed_nodesOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;

        public ServiceRegistration()
        {
            this.Url = ChequePrinting.Properties.Settings.Default.VeldaRa_WbSrvcVeldaRa_ServiceCheckMan;
            if ((this.IsLocalFileSystemWebService(this.Url) == true))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event Is_Allow_For_RegistrationCompletedEventHandler Is_Allow_For_RegistrationCompleted;

        public event Is_Allow_For_Registration1CompletedEventHandler Is_Allow_For_Registration1Completed;

        public event Is_Allow_For_Registration2CompletedEventHandler Is_Allow_For_Registration2Completed;

        public event Get_UserDetailCompletedEventHandler Get_UserDetailCompleted;

        public event Get_UserDetail1CompletedEventHandler Get_UserDetail1Completed;

        public event Get_UserDetail2CompletedEventHandler Get_UserDetail2Completed;

        public event Save_User_Header_Detail_RecordCompletedEventHandler Save_User_Header_Detail_RecordCompleted;

        public event Save_User_Header_Detail_Record1CompletedEventHandler Save_User_Header_Detail_Record1Completed;

        public event Save_User_Header_Detail_Record2CompletedEventHandler Save_User_Header_Detail_Record2Completed;

        public event Is_Allowed_for_UpdationCompletedEventHandler Is_Allowed_for_UpdationCompleted;

        public event Is_Allowed_for_Updation1CompletedEventHandler Is_Allowed_for_Updation1Completed;

        public event Is_Allowed_for_Updation2CompletedEventHandler Is_Allowed_for_Updation2Completed;

        public event Save_Licensed_User_Update_Check_DetailCompletedEventHandler Save_Licensed_User_Update_Check_DetailCompleted;

        public event Save_Licensed_User_Update_Check_Detail1CompletedEventHandler Save_Licensed_User_Update_Check_Detail1Completed;

        public event Save_Licensed_User_Update_Check_Detail2CompletedEventHandler Save_Licensed_User_Update_Check_Detail2Completed;

        public event ChequeDesignDetailsCompletedEventHandler ChequeDesignDetailsCompleted;

        public event ChequeDesignDetails1CompletedEventHandler ChequeDesignDetails1Completed;

        public event IsCheckRecordsExistsCompletedEventHandler IsCheckRecordsExistsCompleted;

        public event IsCheckRecordsExists1CompletedEventHandler IsCheckRecordsExists1Completed;

        public event Get_Latest_Updater_versionCompletedEventHandler Get_Latest_Updater_versionCompleted;

        public event Get_Latest_Updater_version1CompletedEventHandler Get_Latest_Updater_version1Completed;

        public event Get_Latest_Updater_version2CompletedEventHandler Get_Latest_Updater_version2Completed;

        public event Save_Trial_Records_NewCompletedEventHandler Save_Trial_Records_NewCompleted;

        public event Save_Trial_Records_New1CompletedEventHandler Save_Trial_Records_New1Completed;

        public event Update_Trial_CounterCompletedEventHandler Update_Trial_CounterCompleted;

        public event Get_Allowed_nodesCompletedEventHandler Get_Allowed_nodesCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/Is_Allow_For_Registration", RequestNamespace="http://licensing.example/", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Is_Allow_For_Registration(string SERIAL_NO, string CONFIG_NO, out bool ALREADY_REGISTERED, out string MESSAGE) {
            object[] results = this.Invoke("Is_Allow_For_Registration", new object[] {
                        SERIAL_NO,
                        CONFIG_NO});
            ALREADY_REGISTERED = ((bool)(results[1]));
            MESSAGE = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void Is_Allow_For_RegistrationAsync(string SERIAL_NO, string CONFIG_NO) {
            this.Is_Allow_For_RegistrationAsync(SERIAL_NO, CONFIG_NO, null);
        }
        
        public void Is_Allow_For_RegistrationAsync(string SERIAL_NO, string CONFIG_NO, object userState) {
            if ((this.Is_Allow_For_RegistrationOperationCompleted == null)) {
                this.Is_Allow_For_RegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIs_Allow_For_RegistrationOperationCompleted);
            }
            this.InvokeAsync("Is_Allow_For_Registration", new object[] {
                        SERIAL_NO,
                        CONFIG_NO}, this.Is_Allow_For_RegistrationOperationCompleted, userState);
        }
        
        private void OnIs_Allow_For_RegistrationOperationCompleted(object arg) {
            if ((this.Is_Allow_For_RegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Is_Allow_For_RegistrationCompleted(this, new Is_Allow_For_RegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Is_Allow_For_Registration1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers", RequestElementName="ForAllUsers", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsersResponse", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsersResult")]
        public bool Is_Allow_For_Registration(string SERIAL_NO, string CONFIG_NO, int CountryId, out bool ALREADY_REGISTERED, out string MESSAGE) {
            object[] results = this.Invoke("Is_Allow_For_Registration1", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        CountryId});
            ALREADY_REGISTERED = ((bool)(results[1]));
            MESSAGE = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void Is_Allow_For_Registration1Async(string SERIAL_NO, string CONFIG_NO, int CountryId) {
            this.Is_Allow_For_Registration1Async(SERIAL_NO, CONFIG_NO, CountryId, null);
        }
        
        public void Is_Allow_For_Registration1Async(string SERIAL_NO, string CONFIG_NO, int CountryId, object userState) {
            if ((this.Is_Allow_For_Registration1OperationCompleted == null)) {
                this.Is_Allow_For_Registration1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIs_Allow_For_Registration1OperationCompleted);
            }
            this.InvokeAsync("Is_Allow_For_Registration1", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        CountryId}, this.Is_Allow_For_Registration1OperationCompleted, userState);
        }
        
        private void OnIs_Allow_For_Registration1OperationCompleted(object arg) {
            if ((this.Is_Allow_For_Registration1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Is_Allow_For_Registration1Completed(this, new Is_Allow_For_Registration1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Is_Allow_For_Registration2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_20121224", RequestElementName="ForAllUsers_20121224", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_20121224Response", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_20121224Result")]
        public bool Is_Allow_For_Registration(string SERIAL_NO, string CONFIG_NO, int CountryId, int SoftwareProductId, out bool ALREADY_REGISTERED, out string MESSAGE) {
            object[] results = this.Invoke("Is_Allow_For_Registration2", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        CountryId,
                        SoftwareProductId});
            ALREADY_REGISTERED = ((bool)(results[1]));
            MESSAGE = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void Is_Allow_For_Registration2Async(string SERIAL_NO, string CONFIG_NO, int CountryId, int SoftwareProductId) {
            this.Is_Allow_For_Registration2Async(SERIAL_NO, CONFIG_NO, CountryId, SoftwareProductId, null);
        }
        
        public void Is_Allow_For_Registration2Async(string SERIAL_NO, string CONFIG_NO, int CountryId, int SoftwareProductId, object userState) {
            if ((this.Is_Allow_For_Registration2OperationCompleted == null)) {
                this.Is_Allow_For_Registration2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIs_Allow_For_Registration2OperationCompleted);
            }
            this.InvokeAsync("Is_Allow_For_Registration2", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        CountryId,
                        SoftwareProductId}, this.Is_Allow_For_Registration2OperationCompleted, userState);
        }
        
        private void OnIs_Allow_For_Registration2OperationCompleted(object arg) {
            if ((this.Is_Allow_For_Registration2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Is_Allow_For_Registration2Completed(this, new Is_Allow_For_Registration2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/Get_UserDetail", RequestNamespace="http://licensing.example/", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Get_UserDetail(string SERIAL_NO, out string licensee_name, out string licensee_company_name, out string licensee_email, out string licensee_mobile) {
            object[] results = this.Invoke("Get_UserDetail", new object[] {
                        SERIAL_NO});
            licensee_name = ((string)(results[1]));
            licensee_company_name = ((string)(results[2]));
            licensee_email = ((string)(results[3]));
            licensee_mobile = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void Get_UserDetailAsync(string SERIAL_NO) {
            this.Get_UserDetailAsync(SERIAL_NO, null);
        }
        
        public void Get_UserDetailAsync(string SERIAL_NO, object userState) {
            if ((this.Get_UserDetailOperationCompleted == null)) {
                this.Get_UserDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_UserDetailOperationCompleted);
            }
            this.InvokeAsync("Get_UserDetail", new object[] {
                        SERIAL_NO}, this.Get_UserDetailOperationCompleted, userState);
        }
        
        private void OnGet_UserDetailOperationCompleted(object arg) {
            if ((this.Get_UserDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_UserDetailCompleted(this, new Get_UserDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Get_UserDetail1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_Get_UserDetail", RequestElementName="ForAllUsers_Get_UserDetail", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_Get_UserDetailResponse", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_Get_UserDetailResult")]
        public bool Get_UserDetail(string SERIAL_NO, int CountryId, out string licensee_name, out string licensee_company_name, out string licensee_email, out string licensee_mobile) {
            object[] results = this.Invoke("Get_UserDetail1", new object[] {
                        SERIAL_NO,
                        CountryId});
            licensee_name = ((string)(results[1]));
            licensee_company_name = ((string)(results[2]));
            licensee_email = ((string)(results[3]));
            licensee_mobile = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void Get_UserDetail1Async(string SERIAL_NO, int CountryId) {
            this.Get_UserDetail1Async(SERIAL_NO, CountryId, null);
        }
        
        public void Get_UserDetail1Async(string SERIAL_NO, int CountryId, object userState) {
            if ((this.Get_UserDetail1OperationCompleted == null)) {
                this.Get_UserDetail1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_UserDetail1OperationCompleted);
            }
            this.InvokeAsync("Get_UserDetail1", new object[] {
                        SERIAL_NO,
                        CountryId}, this.Get_UserDetail1OperationCompleted, userState);
        }
        
        private void OnGet_UserDetail1OperationCompleted(object arg) {
            if ((this.Get_UserDetail1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_UserDetail1Completed(this, new Get_UserDetail1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Get_UserDetail2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_Get_UserDetail_20121224", RequestElementName="ForAllUsers_Get_UserDetail_20121224", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_Get_UserDetail_20121224Response", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_Get_UserDetail_20121224Result")]
        public bool Get_UserDetail(string SERIAL_NO, int CountryId, int SoftwareProductId, out string licensee_name, out string licensee_company_name, out string licensee_email, out string licensee_mobile) {
            object[] results = this.Invoke("Get_UserDetail2", new object[] {
                        SERIAL_NO,
                        CountryId,
                        SoftwareProductId});
            licensee_name = ((string)(results[1]));
            licensee_company_name = ((string)(results[2]));
            licensee_email = ((string)(results[3]));
            licensee_mobile = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void Get_UserDetail2Async(string SERIAL_NO, int CountryId, int SoftwareProductId) {
            this.Get_UserDetail2Async(SERIAL_NO, CountryId, SoftwareProductId, null);
        }
        
        public void Get_UserDetail2Async(string SERIAL_NO, int CountryId, int SoftwareProductId, object userState) {
            if ((this.Get_UserDetail2OperationCompleted == null)) {
                this.Get_UserDetail2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_UserDetail2OperationCompleted);
            }
            this.InvokeAsync("Get_UserDetail2", new object[] {
                        SERIAL_NO,
                        CountryId,
                        SoftwareProductId}, this.Get_UserDetail2OperationCompleted, userState);
        }
        
        private void OnGet_UserDetail2OperationCompleted(object arg) {
            if ((this.Get_UserDetail2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_UserDetail2Completed(this, new Get_UserDetail2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/Save_User_Header_Detail_Record", RequestNamespace="http://licensing.example/", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Save_User_Header_Detail_Record(string SERIAL_NO, string CONFIG_NO, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN, out string ACTIVATION_NO, out string MESSAGE) {
            object[] results = this.Invoke("Save_User_Header_Detail_Record", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        InstallType,
                        LICENSEE_NAME,
                        LICENSEE_COMPANY_NAME,
                        LICENSEE_EMAIL,
                        LICENSEE_MOBILE,
                        LICENSEE_PHONE,
                        LICENSEE_FAX,
                        LICENSEE_ADD,
                        LICENSEE_CITY,
                        LICENSEE_STATE,
                        LICENSEE_PIN});
            ACTIVATION_NO = ((string)(results[1]));
            MESSAGE = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void Save_User_Header_Detail_RecordAsync(string SERIAL_NO, string CONFIG_NO, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN) {
            this.Save_User_Header_Detail_RecordAsync(SERIAL_NO, CONFIG_NO, InstallType, LICENSEE_NAME, LICENSEE_COMPANY_NAME, LICENSEE_EMAIL, LICENSEE_MOBILE, LICENSEE_PHONE, LICENSEE_FAX, LICENSEE_ADD, LICENSEE_CITY, LICENSEE_STATE, LICENSEE_PIN, null);
        }
        
        public void Save_User_Header_Detail_RecordAsync(string SERIAL_NO, string CONFIG_NO, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN, object userState) {
            if ((this.Save_User_Header_Detail_RecordOperationCompleted == null)) {
                this.Save_User_Header_Detail_RecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_User_Header_Detail_RecordOperationCompleted);
            }
            this.InvokeAsync("Save_User_Header_Detail_Record", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        InstallType,
                        LICENSEE_NAME,
                        LICENSEE_COMPANY_NAME,
                        LICENSEE_EMAIL,
                        LICENSEE_MOBILE,
                        LICENSEE_PHONE,
                        LICENSEE_FAX,
                        LICENSEE_ADD,
                        LICENSEE_CITY,
                        LICENSEE_STATE,
                        LICENSEE_PIN}, this.Save_User_Header_Detail_RecordOperationCompleted, userState);
        }
        
        private void OnSave_User_Header_Detail_RecordOperationCompleted(object arg) {
            if ((this.Save_User_Header_Detail_RecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_User_Header_Detail_RecordCompleted(this, new Save_User_Header_Detail_RecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Save_User_Header_Detail_Record1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_Save_User_Header_Detail_Record", RequestElementName="ForAllUsers_Save_User_Header_Detail_Record", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_Save_User_Header_Detail_RecordResponse", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_Save_User_Header_Detail_RecordResult")]
        public bool Save_User_Header_Detail_Record(string SERIAL_NO, string CONFIG_NO, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN, int CountryId, out string ACTIVATION_NO, out string MESSAGE) {
            object[] results = this.Invoke("Save_User_Header_Detail_Record1", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        InstallType,
                        LICENSEE_NAME,
                        LICENSEE_COMPANY_NAME,
                        LICENSEE_EMAIL,
                        LICENSEE_MOBILE,
                        LICENSEE_PHONE,
                        LICENSEE_FAX,
                        LICENSEE_ADD,
                        LICENSEE_CITY,
                        LICENSEE_STATE,
                        LICENSEE_PIN,
                        CountryId});
            ACTIVATION_NO = ((string)(results[1]));
            MESSAGE = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void Save_User_Header_Detail_Record1Async(string SERIAL_NO, string CONFIG_NO, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN, int CountryId) {
            this.Save_User_Header_Detail_Record1Async(SERIAL_NO, CONFIG_NO, InstallType, LICENSEE_NAME, LICENSEE_COMPANY_NAME, LICENSEE_EMAIL, LICENSEE_MOBILE, LICENSEE_PHONE, LICENSEE_FAX, LICENSEE_ADD, LICENSEE_CITY, LICENSEE_STATE, LICENSEE_PIN, CountryId, null);
        }
        
        public void Save_User_Header_Detail_Record1Async(string SERIAL_NO, string CONFIG_NO, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN, int CountryId, object userState) {
            if ((this.Save_User_Header_Detail_Record1OperationCompleted == null)) {
                this.Save_User_Header_Detail_Record1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_User_Header_Detail_Record1OperationCompleted);
            }
            this.InvokeAsync("Save_User_Header_Detail_Record1", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        InstallType,
                        LICENSEE_NAME,
                        LICENSEE_COMPANY_NAME,
                        LICENSEE_EMAIL,
                        LICENSEE_MOBILE,
                        LICENSEE_PHONE,
                        LICENSEE_FAX,
                        LICENSEE_ADD,
                        LICENSEE_CITY,
                        LICENSEE_STATE,
                        LICENSEE_PIN,
                        CountryId}, this.Save_User_Header_Detail_Record1OperationCompleted, userState);
        }
        
        private void OnSave_User_Header_Detail_Record1OperationCompleted(object arg) {
            if ((this.Save_User_Header_Detail_Record1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_User_Header_Detail_Record1Completed(this, new Save_User_Header_Detail_Record1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Save_User_Header_Detail_Record2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_Save_User_Header_Detail_Record_20121224", RequestElementName="ForAllUsers_Save_User_Header_Detail_Record_20121224", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_Save_User_Header_Detail_Record_20121224Response", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_Save_User_Header_Detail_Record_20121224Result")]
        public bool Save_User_Header_Detail_Record(string SERIAL_NO, string CONFIG_NO, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN, int CountryId, int SoftwareProductId, out string ACTIVATION_NO, out string MESSAGE) {
            object[] results = this.Invoke("Save_User_Header_Detail_Record2", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        InstallType,
                        LICENSEE_NAME,
                        LICENSEE_COMPANY_NAME,
                        LICENSEE_EMAIL,
                        LICENSEE_MOBILE,
                        LICENSEE_PHONE,
                        LICENSEE_FAX,
                        LICENSEE_ADD,
                        LICENSEE_CITY,
                        LICENSEE_STATE,
                        LICENSEE_PIN,
                        CountryId,
                        SoftwareProductId});
            ACTIVATION_NO = ((string)(results[1]));
            MESSAGE = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void Save_User_Header_Detail_Record2Async(string SERIAL_NO, string CONFIG_NO, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN, int CountryId, int SoftwareProductId) {
            this.Save_User_Header_Detail_Record2Async(SERIAL_NO, CONFIG_NO, InstallType, LICENSEE_NAME, LICENSEE_COMPANY_NAME, LICENSEE_EMAIL, LICENSEE_MOBILE, LICENSEE_PHONE, LICENSEE_FAX, LICENSEE_ADD, LICENSEE_CITY, LICENSEE_STATE, LICENSEE_PIN, CountryId, SoftwareProductId, null);
        }
        
        public void Save_User_Header_Detail_Record2Async(string SERIAL_NO, string CONFIG_NO, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN, int CountryId, int SoftwareProductId, object userState) {
            if ((this.Save_User_Header_Detail_Record2OperationCompleted == null)) {
                this.Save_User_Header_Detail_Record2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_User_Header_Detail_Record2OperationCompleted);
            }
            this.InvokeAsync("Save_User_Header_Detail_Record2", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        InstallType,
                        LICENSEE_NAME,
                        LICENSEE_COMPANY_NAME,
                        LICENSEE_EMAIL,
                        LICENSEE_MOBILE,
                        LICENSEE_PHONE,
                        LICENSEE_FAX,
                        LICENSEE_ADD,
                        LICENSEE_CITY,
                        LICENSEE_STATE,
                        LICENSEE_PIN,
                        CountryId,
                        SoftwareProductId}, this.Save_User_Header_Detail_Record2OperationCompleted, userState);
        }
        
        private void OnSave_User_Header_Detail_Record2OperationCompleted(object arg) {
            if ((this.Save_User_Header_Detail_Record2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_User_Header_Detail_Record2Completed(this, new Save_User_Header_Detail_Record2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/Is_Allowed_for_Updation", RequestNamespace="http://licensing.example/", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Is_Allowed_for_Updation(string SERIAL_NO, string CONFIG_NO, double User_version, out string Message, out bool BlockSoftware) {
            object[] results = this.Invoke("Is_Allowed_for_Updation", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        User_version});
            Message = ((string)(results[1]));
            BlockSoftware = ((bool)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void Is_Allowed_for_UpdationAsync(string SERIAL_NO, string CONFIG_NO, double User_version) {
            this.Is_Allowed_for_UpdationAsync(SERIAL_NO, CONFIG_NO, User_version, null);
        }
        
        public void Is_Allowed_for_UpdationAsync(string SERIAL_NO, string CONFIG_NO, double User_version, object userState) {
            if ((this.Is_Allowed_for_UpdationOperationCompleted == null)) {
                this.Is_Allowed_for_UpdationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIs_Allowed_for_UpdationOperationCompleted);
            }
            this.InvokeAsync("Is_Allowed_for_Updation", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        User_version}, this.Is_Allowed_for_UpdationOperationCompleted, userState);
        }
        
        private void OnIs_Allowed_for_UpdationOperationCompleted(object arg) {
            if ((this.Is_Allowed_for_UpdationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Is_Allowed_for_UpdationCompleted(this, new Is_Allowed_for_UpdationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Is_Allowed_for_Updation1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_Is_Allowed_for_Updation", RequestElementName="ForAllUsers_Is_Allowed_for_Updation", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_Is_Allowed_for_UpdationResponse", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_Is_Allowed_for_UpdationResult")]
        public bool Is_Allowed_for_Updation(string SERIAL_NO, string CONFIG_NO, double User_version, int CountryId, out string Message, out bool BlockSoftware) {
            object[] results = this.Invoke("Is_Allowed_for_Updation1", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        User_version,
                        CountryId});
            Message = ((string)(results[1]));
            BlockSoftware = ((bool)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void Is_Allowed_for_Updation1Async(string SERIAL_NO, string CONFIG_NO, double User_version, int CountryId) {
            this.Is_Allowed_for_Updation1Async(SERIAL_NO, CONFIG_NO, User_version, CountryId, null);
        }
        
        public void Is_Allowed_for_Updation1Async(string SERIAL_NO, string CONFIG_NO, double User_version, int CountryId, object userState) {
            if ((this.Is_Allowed_for_Updation1OperationCompleted == null)) {
                this.Is_Allowed_for_Updation1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIs_Allowed_for_Updation1OperationCompleted);
            }
            this.InvokeAsync("Is_Allowed_for_Updation1", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        User_version,
                        CountryId}, this.Is_Allowed_for_Updation1OperationCompleted, userState);
        }
        
        private void OnIs_Allowed_for_Updation1OperationCompleted(object arg) {
            if ((this.Is_Allowed_for_Updation1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Is_Allowed_for_Updation1Completed(this, new Is_Allowed_for_Updation1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Is_Allowed_for_Updation2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_Is_Allowed_for_Updation_20121224", RequestElementName="ForAllUsers_Is_Allowed_for_Updation_20121224", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_Is_Allowed_for_Updation_20121224Response", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_Is_Allowed_for_Updation_20121224Result")]
        public bool Is_Allowed_for_Updation(string SERIAL_NO, string CONFIG_NO, double User_version, int CountryId, int SoftwareProductId, out string Message, out bool BlockSoftware) {
            object[] results = this.Invoke("Is_Allowed_for_Updation2", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        User_version,
                        CountryId,
                        SoftwareProductId});
            Message = ((string)(results[1]));
            BlockSoftware = ((bool)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void Is_Allowed_for_Updation2Async(string SERIAL_NO, string CONFIG_NO, double User_version, int CountryId, int SoftwareProductId) {
            this.Is_Allowed_for_Updation2Async(SERIAL_NO, CONFIG_NO, User_version, CountryId, SoftwareProductId, null);
        }
        
        public void Is_Allowed_for_Updation2Async(string SERIAL_NO, string CONFIG_NO, double User_version, int CountryId, int SoftwareProductId, object userState) {
            if ((this.Is_Allowed_for_Updation2OperationCompleted == null)) {
                this.Is_Allowed_for_Updation2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIs_Allowed_for_Updation2OperationCompleted);
            }
            this.InvokeAsync("Is_Allowed_for_Updation2", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        User_version,
                        CountryId,
                        SoftwareProductId}, this.Is_Allowed_for_Updation2OperationCompleted, userState);
        }
        
        private void OnIs_Allowed_for_Updation2OperationCompleted(object arg) {
            if ((this.Is_Allowed_for_Updation2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Is_Allowed_for_Updation2Completed(this, new Is_Allowed_for_Updation2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/Save_Licensed_User_Update_Check_Detail", RequestNamespace="http://licensing.example/", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Save_Licensed_User_Update_Check_Detail(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER) {
            this.Invoke("Save_Licensed_User_Update_Check_Detail", new object[] {
                        CHECK_UPDATE_FLAG,
                        SERIAL_NUMBER,
                        USER_VERISON_NUMBER,
                        CURRENT_VERISON_NUMBER});
        }
        
        public void Save_Licensed_User_Update_Check_DetailAsync(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER) {
            this.Save_Licensed_User_Update_Check_DetailAsync(CHECK_UPDATE_FLAG, SERIAL_NUMBER, USER_VERISON_NUMBER, CURRENT_VERISON_NUMBER, null);
        }
        
        public void Save_Licensed_User_Update_Check_DetailAsync(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER, object userState) {
            if ((this.Save_Licensed_User_Update_Check_DetailOperationCompleted == null)) {
                this.Save_Licensed_User_Update_Check_DetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_Licensed_User_Update_Check_DetailOperationCompleted);
            }
            this.InvokeAsync("Save_Licensed_User_Update_Check_Detail", new object[] {
                        CHECK_UPDATE_FLAG,
                        SERIAL_NUMBER,
                        USER_VERISON_NUMBER,
                        CURRENT_VERISON_NUMBER}, this.Save_Licensed_User_Update_Check_DetailOperationCompleted, userState);
        }
        
        private void OnSave_Licensed_User_Update_Check_DetailOperationCompleted(object arg) {
            if ((this.Save_Licensed_User_Update_Check_DetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_Licensed_User_Update_Check_DetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Save_Licensed_User_Update_Check_Detail1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_Save_Licensed_User_Update_Check_Detail", RequestElementName="ForAllUsers_Save_Licensed_User_Update_Check_Detail", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_Save_Licensed_User_Update_Check_DetailResponse", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Save_Licensed_User_Update_Check_Detail(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER, int CountryId) {
            this.Invoke("Save_Licensed_User_Update_Check_Detail1", new object[] {
                        CHECK_UPDATE_FLAG,
                        SERIAL_NUMBER,
                        USER_VERISON_NUMBER,
                        CURRENT_VERISON_NUMBER,
                        CountryId});
        }
        
        public void Save_Licensed_User_Update_Check_Detail1Async(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER, int CountryId) {
            this.Save_Licensed_User_Update_Check_Detail1Async(CHECK_UPDATE_FLAG, SERIAL_NUMBER, USER_VERISON_NUMBER, CURRENT_VERISON_NUMBER, CountryId, null);
        }
        
        public void Save_Licensed_User_Update_Check_Detail1Async(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER, int CountryId, object userState) {
            if ((this.Save_Licensed_User_Update_Check_Detail1OperationCompleted == null)) {
                this.Save_Licensed_User_Update_Check_Detail1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_Licensed_User_Update_Check_Detail1OperationCompleted);
            }
            this.InvokeAsync("Save_Licensed_User_Update_Check_Detail1", new object[] {
                        CHECK_UPDATE_FLAG,
                        SERIAL_NUMBER,
                        USER_VERISON_NUMBER,
                        CURRENT_VERISON_NUMBER,
                        CountryId}, this.Save_Licensed_User_Update_Check_Detail1OperationCompleted, userState);
        }
        
        private void OnSave_Licensed_User_Update_Check_Detail1OperationCompleted(object arg) {
            if ((this.Save_Licensed_User_Update_Check_Detail1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_Licensed_User_Update_Check_Detail1Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Save_Licensed_User_Update_Check_Detail2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_Save_Licensed_User_Update_Check_Detail_24122012", RequestElementName="ForAllUsers_Save_Licensed_User_Update_Check_Detail_24122012", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_Save_Licensed_User_Update_Check_Detail_24122012Response", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Save_Licensed_User_Update_Check_Detail(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER, int CountryId, int SoftwareProductId) {
            this.Invoke("Save_Licensed_User_Update_Check_Detail2", new object[] {
                        CHECK_UPDATE_FLAG,
                        SERIAL_NUMBER,
                        USER_VERISON_NUMBER,
                        CURRENT_VERISON_NUMBER,
                        CountryId,
                        SoftwareProductId});
        }
        
        public void Save_Licensed_User_Update_Check_Detail2Async(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER, int CountryId, int SoftwareProductId) {
            this.Save_Licensed_User_Update_Check_Detail2Async(CHECK_UPDATE_FLAG, SERIAL_NUMBER, USER_VERISON_NUMBER, CURRENT_VERISON_NUMBER, CountryId, SoftwareProductId, null);
        }
        
        public void Save_Licensed_User_Update_Check_Detail2Async(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER, int CountryId, int SoftwareProductId, object userState) {
            if ((this.Save_Licensed_User_Update_Check_Detail2OperationCompleted == null)) {
                this.Save_Licensed_User_Update_Check_Detail2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_Licensed_User_Update_Check_Detail2OperationCompleted);
            }
            this.InvokeAsync("Save_Licensed_User_Update_Check_Detail2", new object[] {
                        CHECK_UPDATE_FLAG,
                        SERIAL_NUMBER,
                        USER_VERISON_NUMBER,
                        CURRENT_VERISON_NUMBER,
                        CountryId,
                        SoftwareProductId}, this.Save_Licensed_User_Update_Check_Detail2OperationCompleted, userState);
        }
        
        private void OnSave_Licensed_User_Update_Check_Detail2OperationCompleted(object arg) {
            if ((this.Save_Licensed_User_Update_Check_Detail2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_Licensed_User_Update_Check_Detail2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ChequeDesignDetails", RequestNamespace="http://licensing.example/", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VeldaraDesign ChequeDesignDetails(string strChequeCode, string Serial, int IsTrial, out bool DesignAvbl) {
            object[] results = this.Invoke("ChequeDesignDetails", new object[] {
                        strChequeCode,
                        Serial,
                        IsTrial});
            DesignAvbl = ((bool)(results[1]));
            return ((VeldaraDesign)(results[0]));
        }
        
        public void ChequeDesignDetailsAsync(string strChequeCode, string Serial, int IsTrial) {
            this.ChequeDesignDetailsAsync(strChequeCode, Serial, IsTrial, null);
        }
        
        public void ChequeDesignDetailsAsync(string strChequeCode, string Serial, int IsTrial, object userState) {
            if ((this.ChequeDesignDetailsOperationCompleted == null)) {
                this.ChequeDesignDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChequeDesignDetailsOperationCompleted);
            }
            this.InvokeAsync("ChequeDesignDetails", new object[] {
                        strChequeCode,
                        Serial,
                        IsTrial}, this.ChequeDesignDetailsOperationCompleted, userState);
        }
        
        private void OnChequeDesignDetailsOperationCompleted(object arg) {
            if ((this.ChequeDesignDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChequeDesignDetailsCompleted(this, new ChequeDesignDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="ChequeDesignDetails1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_ChequeDesignDetails", RequestElementName="ForAllUsers_ChequeDesignDetails", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_ChequeDesignDetailsResponse", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_ChequeDesignDetailsResult")]
        public VeldaraDesign ChequeDesignDetails(string strChequeCode, string Serial, int IsTrial, int CountryId, out bool DesignAvbl) {
            object[] results = this.Invoke("ChequeDesignDetails1", new object[] {
                        strChequeCode,
                        Serial,
                        IsTrial,
                        CountryId});
            DesignAvbl = ((bool)(results[1]));
            return ((VeldaraDesign)(results[0]));
        }
        
        public void ChequeDesignDetails1Async(string strChequeCode, string Serial, int IsTrial, int CountryId) {
            this.ChequeDesignDetails1Async(strChequeCode, Serial, IsTrial, CountryId, null);
        }
        
        public void ChequeDesignDetails1Async(string strChequeCode, string Serial, int IsTrial, int CountryId, object userState) {
            if ((this.ChequeDesignDetails1OperationCompleted == null)) {
                this.ChequeDesignDetails1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnChequeDesignDetails1OperationCompleted);
            }
            this.InvokeAsync("ChequeDesignDetails1", new object[] {
                        strChequeCode,
                        Serial,
                        IsTrial,
                        CountryId}, this.ChequeDesignDetails1OperationCompleted, userState);
        }
        
        private void OnChequeDesignDetails1OperationCompleted(object arg) {
            if ((this.ChequeDesignDetails1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChequeDesignDetails1Completed(this, new ChequeDesignDetails1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/IsCheckRecordsExists", RequestNamespace="http://licensing.example/", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsCheckRecordsExists(string strCheckCode) {
            object[] results = this.Invoke("IsCheckRecordsExists", new object[] {
                        strCheckCode});
            return ((bool)(results[0]));
        }
        
        public void IsCheckRecordsExistsAsync(string strCheckCode) {
            this.IsCheckRecordsExistsAsync(strCheckCode, null);
        }
        
        public void IsCheckRecordsExistsAsync(string strCheckCode, object userState) {
            if ((this.IsCheckRecordsExistsOperationCompleted == null)) {
                this.IsCheckRecordsExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsCheckRecordsExistsOperationCompleted);
            }
            this.InvokeAsync("IsCheckRecordsExists", new object[] {
                        strCheckCode}, this.IsCheckRecordsExistsOperationCompleted, userState);
        }
        
        private void OnIsCheckRecordsExistsOperationCompleted(object arg) {
            if ((this.IsCheckRecordsExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsCheckRecordsExistsCompleted(this, new IsCheckRecordsExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="IsCheckRecordsExists1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_IsCheckRecordsExists", RequestElementName="ForAllUsers_IsCheckRecordsExists", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_IsCheckRecordsExistsResponse", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_IsCheckRecordsExistsResult")]
        public bool IsCheckRecordsExists(string strCheckCode, int CountryId) {
            object[] results = this.Invoke("IsCheckRecordsExists1", new object[] {
                        strCheckCode,
                        CountryId});
            return ((bool)(results[0]));
        }
        
        public void IsCheckRecordsExists1Async(string strCheckCode, int CountryId) {
            this.IsCheckRecordsExists1Async(strCheckCode, CountryId, null);
        }
        
        public void IsCheckRecordsExists1Async(string strCheckCode, int CountryId, object userState) {
            if ((this.IsCheckRecordsExists1OperationCompleted == null)) {
                this.IsCheckRecordsExists1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsCheckRecordsExists1OperationCompleted);
            }
            this.InvokeAsync("IsCheckRecordsExists1", new object[] {
                        strCheckCode,
                        CountryId}, this.IsCheckRecordsExists1OperationCompleted, userState);
        }
        
        private void OnIsCheckRecordsExists1OperationCompleted(object arg) {
            if ((this.IsCheckRecordsExists1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsCheckRecordsExists1Completed(this, new IsCheckRecordsExists1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/Get_Latest_Updater_version", RequestNamespace="http://licensing.example/", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Get_Latest_Updater_version(double CurrentVersion) {
            object[] results = this.Invoke("Get_Latest_Updater_version", new object[] {
                        CurrentVersion});
            return ((bool)(results[0]));
        }
        
        public void Get_Latest_Updater_versionAsync(double CurrentVersion) {
            this.Get_Latest_Updater_versionAsync(CurrentVersion, null);
        }
        
        public void Get_Latest_Updater_versionAsync(double CurrentVersion, object userState) {
            if ((this.Get_Latest_Updater_versionOperationCompleted == null)) {
                this.Get_Latest_Updater_versionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_Latest_Updater_versionOperationCompleted);
            }
            this.InvokeAsync("Get_Latest_Updater_version", new object[] {
                        CurrentVersion}, this.Get_Latest_Updater_versionOperationCompleted, userState);
        }
        
        private void OnGet_Latest_Updater_versionOperationCompleted(object arg) {
            if ((this.Get_Latest_Updater_versionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_Latest_Updater_versionCompleted(this, new Get_Latest_Updater_versionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_Get_Latest_Updater_version", RequestElementName="ForAllUsers_Get_Latest_Updater_version", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_Get_Latest_Updater_versionResponse", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute(MessageName="Get_Latest_Updater_version1")]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_Get_Latest_Updater_versionResult")]
        public bool Get_Latest_Updater_version(double CurrentVersion, int CountryId) {
            object[] results = this.Invoke("Get_Latest_Updater_version1", new object[] {
                        CurrentVersion,
                        CountryId});
            return ((bool)(results[0]));
        }
        
        public void Get_Latest_Updater_version1Async(double CurrentVersion, int CountryId) {
            this.Get_Latest_Updater_version1Async(CurrentVersion, CountryId, null);
        }
        
        public void Get_Latest_Updater_version1Async(double CurrentVersion, int CountryId, object userState) {
            if ((this.Get_Latest_Updater_version1OperationCompleted == null)) {
                this.Get_Latest_Updater_version1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_Latest_Updater_version1OperationCompleted);
            }
            this.InvokeAsync("Get_Latest_Updater_version1", new object[] {
                        CurrentVersion,
                        CountryId}, this.Get_Latest_Updater_version1OperationCompleted, userState);
        }
        
        private void OnGet_Latest_Updater_version1OperationCompleted(object arg) {
            if ((this.Get_Latest_Updater_version1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_Latest_Updater_version1Completed(this, new Get_Latest_Updater_version1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Get_Latest_Updater_version2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_Get_Latest_Updater_version_20121224", RequestElementName="ForAllUsers_Get_Latest_Updater_version_20121224", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_Get_Latest_Updater_version_20121224Response", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_Get_Latest_Updater_version_20121224Result")]
        public bool Get_Latest_Updater_version(double CurrentVersion, int CountryId, int SoftwareProductId) {
            object[] results = this.Invoke("Get_Latest_Updater_version2", new object[] {
                        CurrentVersion,
                        CountryId,
                        SoftwareProductId});
            return ((bool)(results[0]));
        }
        
        public void Get_Latest_Updater_version2Async(double CurrentVersion, int CountryId, int SoftwareProductId) {
            this.Get_Latest_Updater_version2Async(CurrentVersion, CountryId, SoftwareProductId, null);
        }
        
        public void Get_Latest_Updater_version2Async(double CurrentVersion, int CountryId, int SoftwareProductId, object userState) {
            if ((this.Get_Latest_Updater_version2OperationCompleted == null)) {
                this.Get_Latest_Updater_version2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_Latest_Updater_version2OperationCompleted);
            }
            this.InvokeAsync("Get_Latest_Updater_version2", new object[] {
                        CurrentVersion,
                        CountryId,
                        SoftwareProductId}, this.Get_Latest_Updater_version2OperationCompleted, userState);
        }
        
        private void OnGet_Latest_Updater_version2OperationCompleted(object arg) {
            if ((this.Get_Latest_Updater_version2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_Latest_Updater_version2Completed(this, new Get_Latest_Updater_version2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/Save_Trial_Records_New", RequestNamespace="http://licensing.example/", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Save_Trial_Records_New(string TRIAL_NAME, string TRIAL_COMPANY_NAME, string TRIAL_EMAIL, string TRIAL_MOBILE, string TRIAL_PHONE, string TRIAL_FAX, string TRIAL_ADD, string TRIAL_CITY, string TRIAL_STATE, string TRIAL_PIN, out string MESSAGE, out long TRIAL_USER_ID) {
            object[] results = this.Invoke("Save_Trial_Records_New", new object[] {
                        TRIAL_NAME,
                        TRIAL_COMPANY_NAME,
                        TRIAL_EMAIL,
                        TRIAL_MOBILE,
                        TRIAL_PHONE,
                        TRIAL_FAX,
                        TRIAL_ADD,
                        TRIAL_CITY,
                        TRIAL_STATE,
                        TRIAL_PIN});
            MESSAGE = ((string)(results[1]));
            TRIAL_USER_ID = ((long)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void Save_Trial_Records_NewAsync(string TRIAL_NAME, string TRIAL_COMPANY_NAME, string TRIAL_EMAIL, string TRIAL_MOBILE, string TRIAL_PHONE, string TRIAL_FAX, string TRIAL_ADD, string TRIAL_CITY, string TRIAL_STATE, string TRIAL_PIN) {
            this.Save_Trial_Records_NewAsync(TRIAL_NAME, TRIAL_COMPANY_NAME, TRIAL_EMAIL, TRIAL_MOBILE, TRIAL_PHONE, TRIAL_FAX, TRIAL_ADD, TRIAL_CITY, TRIAL_STATE, TRIAL_PIN, null);
        }
        
        public void Save_Trial_Records_NewAsync(string TRIAL_NAME, string TRIAL_COMPANY_NAME, string TRIAL_EMAIL, string TRIAL_MOBILE, string TRIAL_PHONE, string TRIAL_FAX, string TRIAL_ADD, string TRIAL_CITY, string TRIAL_STATE, string TRIAL_PIN, object userState) {
            if ((this.Save_Trial_Records_NewOperationCompleted == null)) {
                this.Save_Trial_Records_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_Trial_Records_NewOperationCompleted);
            }
            this.InvokeAsync("Save_Trial_Records_New", new object[] {
                        TRIAL_NAME,
                        TRIAL_COMPANY_NAME,
                        TRIAL_EMAIL,
                        TRIAL_MOBILE,
                        TRIAL_PHONE,
                        TRIAL_FAX,
                        TRIAL_ADD,
                        TRIAL_CITY,
                        TRIAL_STATE,
                        TRIAL_PIN}, this.Save_Trial_Records_NewOperationCompleted, userState);
        }
        
        private void OnSave_Trial_Records_NewOperationCompleted(object arg) {
            if ((this.Save_Trial_Records_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_Trial_Records_NewCompleted(this, new Save_Trial_Records_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="Save_Trial_Records_New1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/ForAllUsers_Save_Trial_Records_New", RequestElementName="ForAllUsers_Save_Trial_Records_New", RequestNamespace="http://licensing.example/", ResponseElementName="ForAllUsers_Save_Trial_Records_NewResponse", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ForAllUsers_Save_Trial_Records_NewResult")]
        public bool Save_Trial_Records_New(string TRIAL_NAME, string TRIAL_COMPANY_NAME, string TRIAL_EMAIL, string TRIAL_MOBILE, string TRIAL_PHONE, string TRIAL_FAX, string TRIAL_ADD, string TRIAL_CITY, string TRIAL_STATE, string TRIAL_PIN, int CountryId, out string MESSAGE, out long TRIAL_USER_ID) {
            object[] results = this.Invoke("Save_Trial_Records_New1", new object[] {
                        TRIAL_NAME,
                        TRIAL_COMPANY_NAME,
                        TRIAL_EMAIL,
                        TRIAL_MOBILE,
                        TRIAL_PHONE,
                        TRIAL_FAX,
                        TRIAL_ADD,
                        TRIAL_CITY,
                        TRIAL_STATE,
                        TRIAL_PIN,
                        CountryId});
            MESSAGE = ((string)(results[1]));
            TRIAL_USER_ID = ((long)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void Save_Trial_Records_New1Async(string TRIAL_NAME, string TRIAL_COMPANY_NAME, string TRIAL_EMAIL, string TRIAL_MOBILE, string TRIAL_PHONE, string TRIAL_FAX, string TRIAL_ADD, string TRIAL_CITY, string TRIAL_STATE, string TRIAL_PIN, int CountryId) {
            this.Save_Trial_Records_New1Async(TRIAL_NAME, TRIAL_COMPANY_NAME, TRIAL_EMAIL, TRIAL_MOBILE, TRIAL_PHONE, TRIAL_FAX, TRIAL_ADD, TRIAL_CITY, TRIAL_STATE, TRIAL_PIN, CountryId, null);
        }
        
        public void Save_Trial_Records_New1Async(string TRIAL_NAME, string TRIAL_COMPANY_NAME, string TRIAL_EMAIL, string TRIAL_MOBILE, string TRIAL_PHONE, string TRIAL_FAX, string TRIAL_ADD, string TRIAL_CITY, string TRIAL_STATE, string TRIAL_PIN, int CountryId, object userState) {
            if ((this.Save_Trial_Records_New1OperationCompleted == null)) {
                this.Save_Trial_Records_New1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_Trial_Records_New1OperationCompleted);
            }
            this.InvokeAsync("Save_Trial_Records_New1", new object[] {
                        TRIAL_NAME,
                        TRIAL_COMPANY_NAME,
                        TRIAL_EMAIL,
                        TRIAL_MOBILE,
                        TRIAL_PHONE,
                        TRIAL_FAX,
                        TRIAL_ADD,
                        TRIAL_CITY,
                        TRIAL_STATE,
                        TRIAL_PIN,
                        CountryId}, this.Save_Trial_Records_New1OperationCompleted, userState);
        }
        
        private void OnSave_Trial_Records_New1OperationCompleted(object arg) {
            if ((this.Save_Trial_Records_New1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_Trial_Records_New1Completed(this, new Save_Trial_Records_New1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/Update_Trial_Counter", RequestNamespace="http://licensing.example/", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Update_Trial_Counter(long TRIAL_USER_ID) {
            this.Invoke("Update_Trial_Counter", new object[] {
                        TRIAL_USER_ID});
        }
        
        public void Update_Trial_CounterAsync(long TRIAL_USER_ID) {
            this.Update_Trial_CounterAsync(TRIAL_USER_ID, null);
        }
        
        public void Update_Trial_CounterAsync(long TRIAL_USER_ID, object userState) {
            if ((this.Update_Trial_CounterOperationCompleted == null)) {
                this.Update_Trial_CounterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdate_Trial_CounterOperationCompleted);
            }
            this.InvokeAsync("Update_Trial_Counter", new object[] {
                        TRIAL_USER_ID}, this.Update_Trial_CounterOperationCompleted, userState);
        }
        
        private void OnUpdate_Trial_CounterOperationCompleted(object arg) {
            if ((this.Update_Trial_CounterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Update_Trial_CounterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.example/Get_Allowed_nodes", RequestNamespace="http://licensing.example/", ResponseNamespace="http://licensing.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Get_Allowed_nodes(string SERIAL_NO, int CountryId, int SoftwareProductId, out string strMessage) {
            object[] results = this.Invoke("Get_Allowed_nodes", new object[] {
                        SERIAL_NO,
                        CountryId,
                        SoftwareProductId});
            strMessage = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void Get_Allowed_nodesAsync(string SERIAL_NO, int CountryId, int SoftwareProductId) {
            this.Get_Allowed_nodesAsync(SERIAL_NO, CountryId, SoftwareProductId, null);
        }
        
        public void Get_Allowed_nodesAsync(string SERIAL_NO, int CountryId, int SoftwareProductId, object userState) {
            if ((this.Get_Allowed_nodesOperationCompleted == null)) {
                this.Get_Allowed_nodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_Allowed_nodesOperationCompleted);
            }
            this.InvokeAsync("Get_Allowed_nodes", new object[] {
                        SERIAL_NO,
                        CountryId,
                        SoftwareProductId}, this.Get_Allowed_nodesOperationCompleted, userState);
        }
        
        private void OnGet_Allowed_nodesOperationCompleted(object arg) {
            if ((this.Get_Allowed_nodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_Allowed_nodesCompleted(this, new Get_Allowed_nodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
