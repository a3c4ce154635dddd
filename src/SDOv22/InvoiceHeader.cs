using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    [Guid(InvoiceHeader.InvoiceHeader_CLSID)]
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class InvoiceHeader : IInvoiceHeader
    {
        public const string IInvoiceHeader_IID = "7DDF6378-B49B-40C5-B0EB-51AC1D12FA92";
        public const string InvoiceHeader_CLSID = "0A1DA043-AE40-40A6-8885-5622320970F3";

        /// <summary>
        /// Nothing is initialised here. Strings start as null, numbers as 0 and INVOICE_DATE as
        /// DateTime.MinValue, so callers must treat those values as "not set".
        /// </summary>
        public InvoiceHeader()
        { }


        string strACCOUNT_REF;
        public string ACCOUNT_REF
        {
            get { return strACCOUNT_REF; }
            set { strACCOUNT_REF = value; }
        }
        string strADDRESS_1;
        public string ADDRESS_1
        {
            get { return strADDRESS_1; }
            set { strADDRESS_1 = value; }
        }
        string strADDRESS_2;
        public string ADDRESS_2
        {
            get { return strADDRESS_2; }
            set { strADDRESS_2 = value; }
        }
        string strADDRESS_3;
        public string ADDRESS_3
        {
            get { return strADDRESS_3; }
            set { strADDRESS_3 = value; }
        }
        string strADDRESS_4;
        public string ADDRESS_4
        {
            get { return strADDRESS_4; }
            set { strADDRESS_4 = value; }
        }
        string strADDRESS_5;
        public string ADDRESS_5
        {
            get { return strADDRESS_5; }
            set { strADDRESS_5 = value; }
        }
        /// <summary>
        /// Money and rates are held as double, so they carry binary rounding: 0.1 + 0.2 gives
        /// 0.30000000000000004. Summed line amounts may differ from a stored total in the last
        /// digits, so compare with a tolerance.
        /// </summary>
        double dbAMOUNT_PREPAID;
        public double AMOUNT_PREPAID
        {
            get { return dbAMOUNT_PREPAID; }
            set { dbAMOUNT_PREPAID = value; }
        }
        string strBANK_CODE;
        public string BANK_CODE
        {
            get { return strBANK_CODE; }
            set { strBANK_CODE = value; }
        }
        double dbBASE_TOT_NET;
        public double BASE_TOT_NET
        {
            get { return dbBASE_TOT_NET; }
            set { dbBASE_TOT_NET = value; }
        }
        double dbBASE_TOT_TAX;
        public double BASE_TOT_TAX
        {
            get { return dbBASE_TOT_TAX; }
            set { dbBASE_TOT_TAX = value; }
        }
        double dbBASE_CARR_NET;
        public double BASE_CARR_NET
        {
            get { return dbBASE_CARR_NET; }
            set { dbBASE_CARR_NET = value; }
        }
        double dbBASE_CARR_TAX;
        public double BASE_CARR_TAX
        {
            get { return dbBASE_CARR_TAX; }
            set { dbBASE_CARR_TAX = value; }
        }
        double dbBASE_SETT_DISC_RATE;
        public double BASE_SETT_DISC_RATE
        {
            get { return dbBASE_SETT_DISC_RATE; }
            set { dbBASE_SETT_DISC_RATE = value; }
        }
        double dbBASE_AMOUNT_PAID;
        public double BASE_AMOUNT_PAID
        {
            get { return dbBASE_AMOUNT_PAID; }
            set { dbBASE_AMOUNT_PAID = value; }
        }
        /// <summary>
        /// CARR_DEPT_NUMBER is int while GLOBAL_DEPT_NUMBER and InvoiceItemLine.DEPT_NUMBER are
        /// short. Copying from this one into those needs an explicit cast, which wraps in an
        /// unchecked context: (short)40000 becomes -25536.
        /// </summary>
        int intCARR_DEPT_NUMBER;
        public int CARR_DEPT_NUMBER
        {
            get { return intCARR_DEPT_NUMBER; }
            set { intCARR_DEPT_NUMBER = value; }
        }
        double dbCARR_NET;
        public double CARR_NET
        {
            get { return dbCARR_NET; }
            set { dbCARR_NET = value; }
        }
        string strCARR_NOM_CODE;
        public string CARR_NOM_CODE
        {
            get { return strCARR_NOM_CODE; }
            set { strCARR_NOM_CODE = value; }
        }
        double dbCARR_TAX;
        public double CARR_TAX
        {
            get { return dbCARR_TAX; }
            set { dbCARR_TAX = value; }
        }
        short intCARR_TAX_CODE;
        public short CARR_TAX_CODE
        {
            get { return intCARR_TAX_CODE; }
            set { intCARR_TAX_CODE = value; }
        }
        string strCONSIGNMENT_REF;
        public string CONSIGNMENT_REF
        {
            get { return strCONSIGNMENT_REF; }
            set { strCONSIGNMENT_REF = value; }
        }
        string strCONTACT_NAME;
        public string CONTACT_NAME
        {
            get { return strCONTACT_NAME; }
            set { strCONTACT_NAME = value; }
        }
        short intCOURIER;
        public short COURIER
        {
            get { return intCOURIER; }
            set { intCOURIER = value; }
        }
        /// <summary>
        /// The byte codes hold only 0 to 255. An explicit cast from a wider value wraps, so
        /// (byte)300 stores 44.
        /// </summary>
        byte byCURRENCY;
        public byte CURRENCY
        {
            get { return byCURRENCY; }
            set { byCURRENCY = value; }
        }
        byte byCURRENCY_USED;
        public byte CURRENCY_USED
        {
            get { return byCURRENCY_USED; }
            set { byCURRENCY_USED = value; }
        }
        double dbCUST_DISC_RATE;
        public double CUST_DISC_RATE
        {
            get { return dbCUST_DISC_RATE; }
            set { dbCUST_DISC_RATE = value; }
        }
        string strCUST_ORDER_NUMBER;
        public string CUST_ORDER_NUMBER
        {
            get { return strCUST_ORDER_NUMBER; }
            set { strCUST_ORDER_NUMBER = value; }
        }
        string strCUST_TEL_NUMBER;
        public string CUST_TEL_NUMBER
        {
            get { return strCUST_TEL_NUMBER; }
            set { strCUST_TEL_NUMBER = value; }
        }
        string strDEL_ADDRESS_1;
        public string DEL_ADDRESS_1
        {
            get { return strDEL_ADDRESS_1; }
            set { strDEL_ADDRESS_1 = value; }
        }
        string strDEL_ADDRESS_2;
        public string DEL_ADDRESS_2
        {
            get { return strDEL_ADDRESS_2; }
            set { strDEL_ADDRESS_2 = value; }
        }
        string strDEL_ADDRESS_3;
        public string DEL_ADDRESS_3
        {
            get { return strDEL_ADDRESS_3; }
            set { strDEL_ADDRESS_3 = value; }
        }
        string strDEL_ADDRESS_4;
        public string DEL_ADDRESS_4
        {
            get { return strDEL_ADDRESS_4; }
            set { strDEL_ADDRESS_4 = value; }
        }
        string strDEL_ADDRESS_5;
        public string DEL_ADDRESS_5
        {
            get { return strDEL_ADDRESS_5; }
            set { strDEL_ADDRESS_5 = value; }
        }
        short intDELETED_FLAG;
        public short DELETED_FLAG
        {
            get { return intDELETED_FLAG; }
            set { intDELETED_FLAG = value; }
        }
        string strDELIVERY_NAME;
        public string DELIVERY_NAME
        {
            get { return strDELIVERY_NAME; }
            set { strDELIVERY_NAME = value; }
        }
        byte byDISCOUNT_TYPE;
        public byte DISCOUNT_TYPE
        {
            get { return byDISCOUNT_TYPE; }
            set { byDISCOUNT_TYPE = value; }
        }
        double dbEURO_GROSS;
        public double EURO_GROSS
        {
            get { return dbEURO_GROSS; }
            set { dbEURO_GROSS = value; }
        }
        double dbEURO_RATE;
        public double EURO_RATE
        {
            get { return dbEURO_RATE; }
            set { dbEURO_RATE = value; }
        }
        int intEXTERNAL_USAGE;
        public int EXTERNAL_USAGE
        {
            get { return intEXTERNAL_USAGE; }
            set { intEXTERNAL_USAGE = value; }
        }
        int intFIRST_ITEM;
        public int FIRST_ITEM
        {
            get { return intFIRST_ITEM; }
            set { intFIRST_ITEM = value; }
        }
        double dbFOREIGN_GROSS;
        public double FOREIGN_GROSS
        {
            get { return dbFOREIGN_GROSS; }
            set { dbFOREIGN_GROSS = value; }
        }
        double dbFOREIGN_RATE;
        public double FOREIGN_RATE
        {
            get { return dbFOREIGN_RATE; }
            set { dbFOREIGN_RATE = value; }
        }
        short intGLOBAL_DEPT_NUMBER;
        public short GLOBAL_DEPT_NUMBER
        {
            get { return intGLOBAL_DEPT_NUMBER; }
            set { intGLOBAL_DEPT_NUMBER = value; }
        }
        string strGLOBAL_DETAILS;
        public string GLOBAL_DETAILS
        {
            get { return strGLOBAL_DETAILS; }
            set { strGLOBAL_DETAILS = value; }
        }
        string strGLOBAL_NOM_CODE;
        public string GLOBAL_NOM_CODE
        {
            get { return strGLOBAL_NOM_CODE; }
            set { strGLOBAL_NOM_CODE = value; }
        }
        short intGLOBAL_TAX_CODE;
        public short GLOBAL_TAX_CODE
        {
            get { return intGLOBAL_TAX_CODE; }
            set { intGLOBAL_TAX_CODE = value; }
        }
        /// <summary>
        /// DateTime defaults to DateTime.MinValue with Kind Unspecified, so an unset date is still
        /// a valid value and is not flagged.
        /// </summary>
        DateTime dtINVOICE_DATE;
        public DateTime INVOICE_DATE
        {
            get { return dtINVOICE_DATE; }
            set { dtINVOICE_DATE = value; }
        }
        /// <summary>
        /// Defaults to 0 when never assigned.
        /// </summary>
        int intINVOICE_NUMBER;
        public int INVOICE_NUMBER
        {
            get { return intINVOICE_NUMBER; }
            set { intINVOICE_NUMBER = value; }
        }
        byte byINVOICE_TYPE_CODE;
        public byte INVOICE_TYPE_CODE
        {
            get { return byINVOICE_TYPE_CODE; }
            set { byINVOICE_TYPE_CODE = value; }
        }
        double dbITEMS_NET;
        public double ITEMS_NET
        {
            get { return dbITEMS_NET; }
            set { dbITEMS_NET = value; }
        }
        double dbITEMS_TAX;
        public double ITEMS_TAX
        {
            get { return dbITEMS_TAX; }
            set { dbITEMS_TAX = value; }
        }
        string strNAME;
        public string NAME
        {
            get { return strNAME; }
            set { strNAME = value; }
        }
        string strNOTES_1;
        public string NOTES_1
        {
            get { return strNOTES_1; }
            set { strNOTES_1 = value; }
        }
        string strNOTES_2;
        public string NOTES_2
        {
            get { return strNOTES_2; }
            set { strNOTES_2 = value; }
        }
        string strNOTES_3;
        public string NOTES_3
        {
            get { return strNOTES_3; }
            set { strNOTES_3 = value; }
        }
        string strORDER_NUMBER;
        public string ORDER_NUMBER
        {
            get { return strORDER_NUMBER; }
            set { strORDER_NUMBER = value; }
        }
        string strPAYMENT_REF;
        public string PAYMENT_REF
        {
            get { return strPAYMENT_REF; }
            set { strPAYMENT_REF = value; }
        }
        byte byPAYMENT_TYPE;
        public byte PAYMENT_TYPE
        {
            get { return byPAYMENT_TYPE; }
            set { byPAYMENT_TYPE = value; }
        }
        byte byPOSTED_CODE;
        public byte POSTED_CODE
        {
            get { return byPOSTED_CODE; }
            set { byPOSTED_CODE = value; }
        }
        byte byPRINTED_CODE;
        public byte PRINTED_CODE
        {
            get { return byPRINTED_CODE; }
            set { byPRINTED_CODE = value; }
        }
        double dbSETTLEMENT_DISC_RATE;
        public double SETTLEMENT_DISC_RATE
        {
            get { return dbSETTLEMENT_DISC_RATE; }
            set { dbSETTLEMENT_DISC_RATE = value; }
        }
        short intSETTLEMENT_DUE_DAYS;
        public short SETTLEMENT_DUE_DAYS
        {
            get { return intSETTLEMENT_DUE_DAYS; }
            set { intSETTLEMENT_DUE_DAYS = value; }
        }
        byte bySTATUS;
        public byte STATUS
        {
            get { return bySTATUS; }
            set { bySTATUS = value; }
        }
        string strTAKEN_BY;
        public string TAKEN_BY
        {
            get { return strTAKEN_BY; }
            set { strTAKEN_BY = value; }
        }
        int intTOTAL_BYTES;
        public int TOTAL_BYTES
        {
            get { return intTOTAL_BYTES; }
            set { intTOTAL_BYTES = value; }
        }
    }
}
