/*
 * One inventory part row, which the service finds by ProductCode.
 */
namespace InventoryServiceFinal.App_Data
{
    using System;

    public partial class tbl_Inventory
    {
        public string PartId { get; set; }
        public string ProductCode { get; set; }
        public string PartDescription { get; set; }
        public string ParentCode { get; set; }
        /// <summary>
        /// A null quantity becomes an empty string in the reply, because ToString on an empty
        /// Nullable&lt;decimal&gt; returns "".
        /// </summary>
        public Nullable<decimal> QuantityAvailable { get; set; }
        public string PartBrand { get; set; }
        public string Price { get; set; }
        public string Component { get; set; }
        public string AttributeSize { get; set; }
        public string Facility { get; set; }
    }
}
