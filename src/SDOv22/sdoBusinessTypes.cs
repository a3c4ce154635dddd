/*
 * Lists business sectors as a COM-visible enum whose members take implicit values counting up from
 * 0.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv22
{
    [ComVisible(true), Guid("FC77C68E-F69E-4E05-A27D-EA89523505F1")]
    public enum sdoBusinessTypes
    {
        /// <summary>
        /// Values are positional, btAgriculture being 0 and btOther 17, so inserting or reordering
        /// a member renumbers every later one for COM clients.
        /// </summary>
        btAgriculture,
        btMining,
        btConstruction,
        btManufacturingFoodTobaccoAlcoholAndRelatedProducts,
        btManufacturingOtherNonDurableGoodsClothing,
        btManufacturingDurableGoodsCars,
        btTransport,
        btCommunicationsElectricGasSanitary,
        btWholesaleDurableGoods,
        btWholesaleNonDurableGoods,
        btRetail,
        btAccountants,
        btFinanceInsuranceRealEstate,
        btBusinessServices,
        btGovernmentLegalAndEducation,
        btLeisureAndPersonalServices,
        btMembershipNonCommercial,
        btOther
    }
}
