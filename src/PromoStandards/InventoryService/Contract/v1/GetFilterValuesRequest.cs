using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.Xml.Serialization;

namespace PromoStandards.InventoryService.Contract.v1
{
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
    public partial class GetFilterValuesRequest
    {

        private string wsVersionField;

        private string idField;

        private string passwordField;

        private string productIDField;

        private string productIDtypeField;

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 0)]
        public string wsVersion
        {
            get
            {
                return this.wsVersionField;
            }
            set
            {
                this.wsVersionField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 1)]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 2)]
        public string password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 3)]
        public string productID
        {
            get
            {
                return this.productIDField;
            }
            set
            {
                this.productIDField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 4)]
        public string productIDtype
        {
            get
            {
                return this.productIDtypeField;
            }
            set
            {
                this.productIDtypeField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
    public partial class GetFilterValuesReply
    {

        private string productIDField;

        private string[] filterColorArrayField;

        private string[] filterSizeArrayField;

        private string[] filterSelectionArrayField;

        private string errorMessageField;

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 0)]
        public string productID
        {
            get
            {
                return this.productIDField;
            }
            set
            {
                this.productIDField = value;
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order = 1)]
        [XmlArrayItemAttribute("filterColor", DataType = "token", IsNullable = false)]
        public string[] FilterColorArray
        {
            get
            {
                return this.filterColorArrayField;
            }
            set
            {
                this.filterColorArrayField = value;
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order = 2)]
        [XmlArrayItemAttribute("filterSize", DataType = "token", IsNullable = false)]
        public string[] FilterSizeArray
        {
            get
            {
                return this.filterSizeArrayField;
            }
            set
            {
                this.filterSizeArrayField = value;
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order = 3)]
        [XmlArrayItemAttribute("filterSelection", DataType = "token", IsNullable = false)]
        public string[] FilterSelectionArray
        {
            get
            {
                return this.filterSelectionArrayField;
            }
            set
            {
                this.filterSelectionArrayField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 4)]
        public string errorMessage
        {
            get
            {
                return this.errorMessageField;
            }
            set
            {
                this.errorMessageField = value;
            }
        }
    }

    /// <remarks/>
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(IsWrapped = false)]
    public partial class getFilterValuesRequest1
    {

        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/", Order = 0)]
        [XmlElementAttribute(Namespace = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
        public GetFilterValuesRequest GetFilterValuesRequest;

        /// <remarks/>
        public getFilterValuesRequest1()
        {
        }

        /// <remarks/>
        public getFilterValuesRequest1(GetFilterValuesRequest GetFilterValuesRequest)
        {
            this.GetFilterValuesRequest = GetFilterValuesRequest;
        }
    }

    /// <remarks/>
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(IsWrapped = false)]
    public partial class getFilterValuesResponse
    {

        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/", Order = 0)]
        [XmlElementAttribute(Namespace = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
        public GetFilterValuesReply GetFilterValuesReply;

        /// <remarks/>
        public getFilterValuesResponse()
        {
        }

        /// <remarks/>
        public getFilterValuesResponse(GetFilterValuesReply GetFilterValuesReply)
        {
            this.GetFilterValuesReply = GetFilterValuesReply;
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
    public partial class Request
    {

        private string wsVersionField;

        private string idField;

        private string passwordField;

        private string productIDField;

        private string productIDtypeField;

        private string[] filterColorArrayField;

        private string[] filterSizeArrayField;

        private string[] filterSelectionArrayField;

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 0)]
        public string wsVersion
        {
            get
            {
                return this.wsVersionField;
            }
            set
            {
                this.wsVersionField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 1)]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 2)]
        public string password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 3)]
        public string productID
        {
            get
            {
                return this.productIDField;
            }
            set
            {
                this.productIDField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 4)]
        public string productIDtype
        {
            get
            {
                return this.productIDtypeField;
            }
            set
            {
                this.productIDtypeField = value;
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order = 5)]
        [XmlArrayItemAttribute("filterColor", DataType = "token", IsNullable = false)]
        public string[] FilterColorArray
        {
            get
            {
                return this.filterColorArrayField;
            }
            set
            {
                this.filterColorArrayField = value;
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order = 6)]
        [XmlArrayItemAttribute("filterSize", DataType = "token", IsNullable = false)]
        public string[] FilterSizeArray
        {
            get
            {
                return this.filterSizeArrayField;
            }
            set
            {
                this.filterSizeArrayField = value;
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order = 7)]
        [XmlArrayItemAttribute("filterSelection", DataType = "token", IsNullable = false)]
        public string[] FilterSelectionArray
        {
            get
            {
                return this.filterSelectionArrayField;
            }
            set
            {
                this.filterSelectionArrayField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
    public partial class Reply
    {

        private string productIDField;

        private ReplyProductVariationInventory[] productVariationInventoryArrayField;

        private ReplyProductCompanionInventory[] productCompanionInventoryArrayField;

        private string errorMessageField;

        private string[] customMessageArrayField;

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 0)]
        public string productID
        {
            get
            {
                return this.productIDField;
            }
            set
            {
                this.productIDField = value;
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order = 1)]
        [XmlArrayItemAttribute("ProductVariationInventory", IsNullable = false)]
        public ReplyProductVariationInventory[] ProductVariationInventoryArray
        {
            get
            {
                return this.productVariationInventoryArrayField;
            }
            set
            {
                this.productVariationInventoryArrayField = value;
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order = 2)]
        [XmlArrayItemAttribute("ProductCompanionInventory", IsNullable = false)]
        public ReplyProductCompanionInventory[] ProductCompanionInventoryArray
        {
            get
            {
                return this.productCompanionInventoryArrayField;
            }
            set
            {
                this.productCompanionInventoryArrayField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 3)]
        public string errorMessage
        {
            get
            {
                return this.errorMessageField;
            }
            set
            {
                this.errorMessageField = value;
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order = 4)]
        [XmlArrayItemAttribute("customMessage", IsNullable = false)]
        public string[] CustomMessageArray
        {
            get
            {
                return this.customMessageArrayField;
            }
            set
            {
                this.customMessageArrayField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
    public partial class ReplyProductVariationInventory
    {

        private string partIDField;

        private string partDescriptionField;

        private string partBrandField;

        private string priceVarianceField;

        private string quantityAvailableField;

        private string attributeColorField;

        private string attributeSizeField;

        private string attributeSelectionField;

        private ReplyProductVariationInventoryAttributeFlex[] attributeFlexArrayField;

        private string customProductMessageField;

        private string entryTypeField;

        private System.DateTime validTimestampField;

        private bool validTimestampFieldSpecified;

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 0)]
        public string partID
        {
            get
            {
                return this.partIDField;
            }
            set
            {
                this.partIDField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 1)]
        public string partDescription
        {
            get
            {
                return this.partDescriptionField;
            }
            set
            {
                this.partDescriptionField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 2)]
        public string partBrand
        {
            get
            {
                return this.partBrandField;
            }
            set
            {
                this.partBrandField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 3)]
        public string priceVariance
        {
            get
            {
                return this.priceVarianceField;
            }
            set
            {
                this.priceVarianceField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 4)]
        public string quantityAvailable
        {
            get
            {
                return this.quantityAvailableField;
            }
            set
            {
                this.quantityAvailableField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 5)]
        public string attributeColor
        {
            get
            {
                return this.attributeColorField;
            }
            set
            {
                this.attributeColorField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 6)]
        public string attributeSize
        {
            get
            {
                return this.attributeSizeField;
            }
            set
            {
                this.attributeSizeField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 7)]
        public string attributeSelection
        {
            get
            {
                return this.attributeSelectionField;
            }
            set
            {
                this.attributeSelectionField = value;
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order = 8)]
        [XmlArrayItemAttribute("AttributeFlex", IsNullable = false)]
        public ReplyProductVariationInventoryAttributeFlex[] AttributeFlexArray
        {
            get
            {
                return this.attributeFlexArrayField;
            }
            set
            {
                this.attributeFlexArrayField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order = 9)]
        public string customProductMessage
        {
            get
            {
                return this.customProductMessageField;
            }
            set
            {
                this.customProductMessageField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 10)]
        public string entryType
        {
            get
            {
                return this.entryTypeField;
            }
            set
            {
                this.entryTypeField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order = 11)]
        public System.DateTime validTimestamp
        {
            get
            {
                return this.validTimestampField;
            }
            set
            {
                this.validTimestampField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool validTimestampSpecified
        {
            get
            {
                return this.validTimestampFieldSpecified;
            }
            set
            {
                this.validTimestampFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
    public partial class ReplyProductVariationInventoryAttributeFlex
    {

        private string idField;

        private string nameField;

        private string valueField;

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 0)]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 1)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType = "token", Order = 2)]
        public string value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
