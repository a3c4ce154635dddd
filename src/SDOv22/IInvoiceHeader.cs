/*
 * Declares a dual COM interface that exposes invoice header values as read-write properties, each
 * with its own DispId from 1 to 64, so script clients can get and set them by name or number. It
 * carries no behaviour of its own: implementers supply the storage, and the property types decide
 * how each value crosses COM.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    /// <summary>
    /// Each get and set pair takes two vtable slots in declaration order, so inserting or
    /// reordering properties shifts every later slot for early-bound clients.
    /// </summary>
    [ComVisible(true), Guid("7DDF6378-B49B-40C5-B0EB-51AC1D12FA92"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceHeader
    {
        [DispId(1)]
        String ACCOUNT_REF {get;set;}

        [DispId(2)]
        String ADDRESS_1 {get;set;}

        [DispId(3)]
        String ADDRESS_2 {get;set;}

        [DispId(4)]
        String ADDRESS_3 {get;set;}

        [DispId(5)]
        String ADDRESS_4 {get;set;}

        [DispId(6)]
        String ADDRESS_5 {get;set;}

        /// <summary>
        /// Monetary and rate values are Double, so they hold binary floating-point amounts rather
        /// than exact decimals.
        /// </summary>
        [DispId(7)]
        Double AMOUNT_PREPAID {get;set;}

        [DispId(8)]
        String BANK_CODE {get;set;}

        [DispId(9)]
        Double BASE_TOT_NET {get;set;}

        [DispId(10)]
        Double BASE_TOT_TAX {get;set;}

        [DispId(11)]
        Double BASE_CARR_NET {get;set;}

        [DispId(12)]
        Double BASE_CARR_TAX {get;set;}

        [DispId(13)]
        Double BASE_SETT_DISC_RATE {get;set;}

        [DispId(14)]
        Double BASE_AMOUNT_PAID {get;set;}

        [DispId(15)]
        Int32 CARR_DEPT_NUMBER {get;set;}

        [DispId(16)]
        Double CARR_NET {get;set;}

        [DispId(17)]
        String CARR_NOM_CODE {get;set;}

        [DispId(18)]
        Double CARR_TAX {get;set;}

        /// <summary>
        /// A short holds only -32768 to 32767, so wider values cannot be assigned without a
        /// narrowing cast.
        /// </summary>
        [DispId(19)]
        short CARR_TAX_CODE {get;set;}

        [DispId(20)]
        String CONSIGNMENT_REF {get;set;}

        [DispId(21)]
        String CONTACT_NAME {get;set;}

        [DispId(22)]
        short COURIER {get;set;}

        /// <summary>
        /// A byte holds only 0 to 255, and assigning a wider integer needs an explicit cast in C#.
        /// </summary>
        [DispId(23)]
        byte CURRENCY {get;set;}

        [DispId(24)]
        byte CURRENCY_USED {get;set;}

        [DispId(25)]
        double CUST_DISC_RATE {get;set;}

        /// <summary>
        /// Lowercase string and String are the same System.String type, so the mixed spelling in
        /// this interface changes nothing for COM.
        /// </summary>
        [DispId(26)]
        string CUST_ORDER_NUMBER {get;set;}

        [DispId(27)]
        string CUST_TEL_NUMBER {get;set;}

        [DispId(28)]
        string DEL_ADDRESS_1 {get;set;}

        [DispId(29)]
        string DEL_ADDRESS_2 {get;set;}

        [DispId(30)]
        string DEL_ADDRESS_3 {get;set;}

        [DispId(31)]
        string DEL_ADDRESS_4 {get;set;}

        [DispId(32)]
        string DEL_ADDRESS_5 {get;set;}

        [DispId(33)]
        short DELETED_FLAG {get;set;}

        [DispId(34)]
        string DELIVERY_NAME {get;set;}

        [DispId(35)]
        byte DISCOUNT_TYPE {get;set;}

        [DispId(36)]
        double EURO_GROSS {get;set;}

        [DispId(37)]
        double EURO_RATE {get;set;}

        [DispId(38)]
        int EXTERNAL_USAGE {get;set;}

        [DispId(39)]
        int FIRST_ITEM {get;set;}

        [DispId(40)]
        double FOREIGN_GROSS {get;set;}

        [DispId(41)]
        double FOREIGN_RATE {get;set;}

        [DispId(42)]
        short GLOBAL_DEPT_NUMBER {get;set;}

        [DispId(43)]
        string GLOBAL_DETAILS {get;set;}

        [DispId(44)]
        string GLOBAL_NOM_CODE {get;set;}

        [DispId(45)]
        short GLOBAL_TAX_CODE {get;set;}

        /// <summary>
        /// DateTime marshals to the COM DATE type, which carries no time zone.
        /// </summary>
        [DispId(46)]
        DateTime INVOICE_DATE {get;set;}

        /// <summary>
        /// An int property maps to a 32-bit signed COM LONG, while short maps to a 16-bit SHORT and
        /// byte to an unsigned char.
        /// </summary>
        [DispId(47)]
        int INVOICE_NUMBER {get;set;}

        [DispId(48)]
        byte INVOICE_TYPE_CODE {get;set;}

        [DispId(49)]
        double ITEMS_NET {get;set;}

        [DispId(50)]
        double ITEMS_TAX {get;set;}

        [DispId(51)]
        string NAME {get;set;}

        [DispId(52)]
        string NOTES_1 {get;set;}

        [DispId(53)]
        string NOTES_2 {get;set;}

        [DispId(54)]
        string NOTES_3 {get;set;}

        [DispId(55)]
        string ORDER_NUMBER { get; set; }

        [DispId(56)]
        string PAYMENT_REF { get; set; }

        [DispId(57)]
        byte PAYMENT_TYPE { get; set; }

        [DispId(58)]
        byte POSTED_CODE { get; set; }

        [DispId(59)]
        byte PRINTED_CODE { get; set; }

        [DispId(60)]
        double SETTLEMENT_DISC_RATE { get; set; }

        [DispId(61)]
        short SETTLEMENT_DUE_DAYS {get;set;}

        [DispId(62)]
        byte STATUS {get;set;}

        [DispId(63)]
        string TAKEN_BY {get;set;}

        [DispId(64)]
        int TOTAL_BYTES {get;set;}
    }
}
