namespace ChequePrinting.WbSrvcVeldaRa {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licensing.example/")]
    public class VeldaraDesign {
        
        private int cHEQUE_DESIGN_IDField;
        
        private string cHEQUE_DESIGN_IDENTIFIERField;
        
        private string cHEQUE_CODEField;
        
        private int bANK_IDField;
        
        private int dEFAULT_FLAGField;
        
        private int aCCOUNT_PAYEE_TOPField;
        
        private int aCCOUNT_PAYEE_LEFTField;
        
        private int aCCOUNT_PAYEE_WIDTHField;
        
        private int dATE_TOPField;
        
        private int dATE_LEFTField;
        
        private int dATE_WIDTHField;
        
        private int pAYEE_LINE1_TOPField;
        
        private int pAYEE_LINE1_LEFTField;
        
        private int pAYEE_LINE1_WIDTHField;
        
        private int pAYEE_LINE2_TOPField;
        
        private int pAYEE_LINE2_LEFTField;
        
        private int pAYEE_LINE2_WIDTHField;
        
        private int bEARER_TOPField;
        
        private int bEARER_LEFTField;
        
        private int bEARER_WIDTHField;
        
        private int iNWORDS1_TOPField;
        
        private int iNWORDS1_LEFTField;
        
        private int iNWORDS1_WIDTHField;
        
        private int iNWORDS2_TOPField;
        
        private int iNWORDS2_LEFTField;
        
        private int iNWORDS2_WIDTHField;
        
        private int aMOUNT_TOPField;
        
        private int aMOUNT_LEFTField;
        
        private int aMOUNT_WIDTHField;
        
        private int cOMPANY_NAME_TOPField;
        
        private int cOMPANY_NAME_LEFTField;
        
        private int cOMPANY_NAME_WIDTHField;
        
        private int dESIGNATION_TOPField;
        
        private int dESIGNATION_LEFTField;
        
        private int dESIGNATION_WIDTHField;
        
        private int aCCOUNT_NO_TOPField;
        
        private int aCCOUNT_NO_LEFTField;
        
        private int aCCOUNT_NO_WIDTHField;
        
        private int rESPONSIBLE_PERSON_TOPField;
        
        private int rESPONSIBLE_PERSON_LEFTField;
        
        private int rESPONSIBLE_PERSON_WIDTHField;
        
        private int aCCOUNT_PAYEE_VISIBILEField;
        
        private int dATE_VISIBILEField;
        
        private int pAYEE_LINE1_VISIBILEField;
        
        private int pAYEE_LINE2_VISIBILEField;
        
        private int bEARER_VISIBILEField;
        
        private int iNWORDS1_VISIBILEField;
        
        private int iNWORDS2_VISIBILEField;
        
        private int aMOUNT_VISIBILEField;
        
        private int cOMPANY_NAME_VISIBILEField;
        
        private int dESIGNATION_VISIBILEField;
        
        private int aCCOUNT_NO_VISIBILEField;
        
        private int rESPONSIBLE_PERSON_VISIBILEField;
        
        private int iMAGE_HEIGHTField;
        
        private int iMAGE_WIDTHField;
        
        private string iMAGE_PATHField;
        
        private int fORMAT_OBSOLETEField;
        
        private string cREATE_DATEField;
        
        private string lAST_UPDATE_DATEField;
        
        private byte[] pICTUREField;
        
        private int nOT_OVER_TOPField;
        
        private int nOT_OVER_LEFTField;
        
        private int nOT_OVER_WIDTHField;
        
        private int nOT_OVER_VISIBILEField;
        
        private int bLOCK_PATTERNField;
        
        /// <remarks/>
        public int CHEQUE_DESIGN_ID {
            get {
                return this.cHEQUE_DESIGN_IDField;
            }
            set {
                this.cHEQUE_DESIGN_IDField = value;
            }
        }
        
        /// <remarks/>
        public string CHEQUE_DESIGN_IDENTIFIER {
            get {
                return this.cHEQUE_DESIGN_IDENTIFIERField;
            }
            set {
                this.cHEQUE_DESIGN_IDENTIFIERField = value;
            }
        }
        
        /// <remarks/>
        public string CHEQUE_CODE {
            get {
                return this.cHEQUE_CODEField;
            }
            set {
                this.cHEQUE_CODEField = value;
            }
        }
        
        /// <remarks/>
        public int BANK_ID {
            get {
                return this.bANK_IDField;
            }
            set {
                this.bANK_IDField = value;
            }
        }
        
        /// <remarks/>
        public int DEFAULT_FLAG {
            get {
                return this.dEFAULT_FLAGField;
            }
            set {
                this.dEFAULT_FLAGField = value;
            }
        }
        
        /// <remarks/>
        public int ACCOUNT_PAYEE_TOP {
            get {
                return this.aCCOUNT_PAYEE_TOPField;
            }
            set {
                this.aCCOUNT_PAYEE_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int ACCOUNT_PAYEE_LEFT {
            get {
                return this.aCCOUNT_PAYEE_LEFTField;
            }
            set {
                this.aCCOUNT_PAYEE_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int ACCOUNT_PAYEE_WIDTH {
            get {
                return this.aCCOUNT_PAYEE_WIDTHField;
            }
            set {
                this.aCCOUNT_PAYEE_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int DATE_TOP {
            get {
                return this.dATE_TOPField;
            }
            set {
                this.dATE_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int DATE_LEFT {
            get {
                return this.dATE_LEFTField;
            }
            set {
                this.dATE_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int DATE_WIDTH {
            get {
                return this.dATE_WIDTHField;
            }
            set {
                this.dATE_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int PAYEE_LINE1_TOP {
            get {
                return this.pAYEE_LINE1_TOPField;
            }
            set {
                this.pAYEE_LINE1_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int PAYEE_LINE1_LEFT {
            get {
                return this.pAYEE_LINE1_LEFTField;
            }
            set {
                this.pAYEE_LINE1_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int PAYEE_LINE1_WIDTH {
            get {
                return this.pAYEE_LINE1_WIDTHField;
            }
            set {
                this.pAYEE_LINE1_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int PAYEE_LINE2_TOP {
            get {
                return this.pAYEE_LINE2_TOPField;
            }
            set {
                this.pAYEE_LINE2_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int PAYEE_LINE2_LEFT {
            get {
                return this.pAYEE_LINE2_LEFTField;
            }
            set {
                this.pAYEE_LINE2_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int PAYEE_LINE2_WIDTH {
            get {
                return this.pAYEE_LINE2_WIDTHField;
            }
            set {
                this.pAYEE_LINE2_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int BEARER_TOP {
            get {
                return this.bEARER_TOPField;
            }
            set {
                this.bEARER_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int BEARER_LEFT {
            get {
                return this.bEARER_LEFTField;
            }
            set {
                this.bEARER_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int BEARER_WIDTH {
            get {
                return this.bEARER_WIDTHField;
            }
            set {
                this.bEARER_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int INWORDS1_TOP {
            get {
                return this.iNWORDS1_TOPField;
            }
            set {
                this.iNWORDS1_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int INWORDS1_LEFT {
            get {
                return this.iNWORDS1_LEFTField;
            }
            set {
                this.iNWORDS1_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int INWORDS1_WIDTH {
            get {
                return this.iNWORDS1_WIDTHField;
            }
            set {
                this.iNWORDS1_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int INWORDS2_TOP {
            get {
                return this.iNWORDS2_TOPField;
            }
            set {
                this.iNWORDS2_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int INWORDS2_LEFT {
            get {
                return this.iNWORDS2_LEFTField;
            }
            set {
                this.iNWORDS2_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int INWORDS2_WIDTH {
            get {
                return this.iNWORDS2_WIDTHField;
            }
            set {
                this.iNWORDS2_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int AMOUNT_TOP {
            get {
                return this.aMOUNT_TOPField;
            }
            set {
                this.aMOUNT_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int AMOUNT_LEFT {
            get {
                return this.aMOUNT_LEFTField;
            }
            set {
                this.aMOUNT_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int AMOUNT_WIDTH {
            get {
                return this.aMOUNT_WIDTHField;
            }
            set {
                this.aMOUNT_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int COMPANY_NAME_TOP {
            get {
                return this.cOMPANY_NAME_TOPField;
            }
            set {
                this.cOMPANY_NAME_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int COMPANY_NAME_LEFT {
            get {
                return this.cOMPANY_NAME_LEFTField;
            }
            set {
                this.cOMPANY_NAME_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int COMPANY_NAME_WIDTH {
            get {
                return this.cOMPANY_NAME_WIDTHField;
            }
            set {
                this.cOMPANY_NAME_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int DESIGNATION_TOP {
            get {
                return this.dESIGNATION_TOPField;
            }
            set {
                this.dESIGNATION_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int DESIGNATION_LEFT {
            get {
                return this.dESIGNATION_LEFTField;
            }
            set {
                this.dESIGNATION_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int DESIGNATION_WIDTH {
            get {
                return this.dESIGNATION_WIDTHField;
            }
            set {
                this.dESIGNATION_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int ACCOUNT_NO_TOP {
            get {
                return this.aCCOUNT_NO_TOPField;
            }
            set {
                this.aCCOUNT_NO_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int ACCOUNT_NO_LEFT {
            get {
                return this.aCCOUNT_NO_LEFTField;
            }
            set {
                this.aCCOUNT_NO_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int ACCOUNT_NO_WIDTH {
            get {
                return this.aCCOUNT_NO_WIDTHField;
            }
            set {
                this.aCCOUNT_NO_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int RESPONSIBLE_PERSON_TOP {
            get {
                return this.rESPONSIBLE_PERSON_TOPField;
            }
            set {
                this.rESPONSIBLE_PERSON_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int RESPONSIBLE_PERSON_LEFT {
            get {
                return this.rESPONSIBLE_PERSON_LEFTField;
            }
            set {
                this.rESPONSIBLE_PERSON_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int RESPONSIBLE_PERSON_WIDTH {
            get {
                return this.rESPONSIBLE_PERSON_WIDTHField;
            }
            set {
                this.rESPONSIBLE_PERSON_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int ACCOUNT_PAYEE_VISIBILE {
            get {
                return this.aCCOUNT_PAYEE_VISIBILEField;
            }
            set {
                this.aCCOUNT_PAYEE_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int DATE_VISIBILE {
            get {
                return this.dATE_VISIBILEField;
            }
            set {
                this.dATE_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int PAYEE_LINE1_VISIBILE {
            get {
                return this.pAYEE_LINE1_VISIBILEField;
            }
            set {
                this.pAYEE_LINE1_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int PAYEE_LINE2_VISIBILE {
            get {
                return this.pAYEE_LINE2_VISIBILEField;
            }
            set {
                this.pAYEE_LINE2_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int BEARER_VISIBILE {
            get {
                return this.bEARER_VISIBILEField;
            }
            set {
                this.bEARER_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int INWORDS1_VISIBILE {
            get {
                return this.iNWORDS1_VISIBILEField;
            }
            set {
                this.iNWORDS1_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int INWORDS2_VISIBILE {
            get {
                return this.iNWORDS2_VISIBILEField;
            }
            set {
                this.iNWORDS2_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int AMOUNT_VISIBILE {
            get {
                return this.aMOUNT_VISIBILEField;
            }
            set {
                this.aMOUNT_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int COMPANY_NAME_VISIBILE {
            get {
                return this.cOMPANY_NAME_VISIBILEField;
            }
            set {
                this.cOMPANY_NAME_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int DESIGNATION_VISIBILE {
            get {
                return this.dESIGNATION_VISIBILEField;
            }
            set {
                this.dESIGNATION_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int ACCOUNT_NO_VISIBILE {
            get {
                return this.aCCOUNT_NO_VISIBILEField;
            }
            set {
                this.aCCOUNT_NO_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int RESPONSIBLE_PERSON_VISIBILE {
            get {
                return this.rESPONSIBLE_PERSON_VISIBILEField;
            }
            set {
                this.rESPONSIBLE_PERSON_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int IMAGE_HEIGHT {
            get {
                return this.iMAGE_HEIGHTField;
            }
            set {
                this.iMAGE_HEIGHTField = value;
            }
        }
        
        /// <remarks/>
        public int IMAGE_WIDTH {
            get {
                return this.iMAGE_WIDTHField;
            }
            set {
                this.iMAGE_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public string IMAGE_PATH {
            get {
                return this.iMAGE_PATHField;
            }
            set {
                this.iMAGE_PATHField = value;
            }
        }
        
        /// <remarks/>
        public int FORMAT_OBSOLETE {
            get {
                return this.fORMAT_OBSOLETEField;
            }
            set {
                this.fORMAT_OBSOLETEField = value;
            }
        }
        
        /// <remarks/>
        public string CREATE_DATE {
            get {
                return this.cREATE_DATEField;
            }
            set {
                this.cREATE_DATEField = value;
            }
        }
        
        /// <remarks/>
        public string LAST_UPDATE_DATE {
            get {
                return this.lAST_UPDATE_DATEField;
            }
            set {
                this.lAST_UPDATE_DATEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PICTURE {
            get {
                return this.pICTUREField;
            }
            set {
                this.pICTUREField = value;
            }
        }
        
        /// <remarks/>
        public int NOT_OVER_TOP {
            get {
                return this.nOT_OVER_TOPField;
            }
            set {
                this.nOT_OVER_TOPField = value;
            }
        }
        
        /// <remarks/>
        public int NOT_OVER_LEFT {
            get {
                return this.nOT_OVER_LEFTField;
            }
            set {
                this.nOT_OVER_LEFTField = value;
            }
        }
        
        /// <remarks/>
        public int NOT_OVER_WIDTH {
            get {
                return this.nOT_OVER_WIDTHField;
            }
            set {
                this.nOT_OVER_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        public int NOT_OVER_VISIBILE {
            get {
                return this.nOT_OVER_VISIBILEField;
            }
            set {
                this.nOT_OVER_VISIBILEField = value;
            }
        }
        
        /// <remarks/>
        public int BLOCK_PATTERN {
            get {
                return this.bLOCK_PATTERNField;
            }
            set {
                this.bLOCK_PATTERNField = value;
            }
        }
    }
}
