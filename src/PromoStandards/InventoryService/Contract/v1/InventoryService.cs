namespace PromoStandards.InventoryService.Contract.v1
{
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
    public class ReplyProductCompanionInventory
    {
        
        private string partIDField;
        
        private string partDescriptionField;
        
        private string partBrandField;
        
        private string priceField;
        
        private string quantityAvailableField;

        private string attributeColorField;
        
        private string attributeSizeField;
        
        private string attributeSelectionField;
        
        private ReplyProductCompanionInventoryAttributeFlex[] attributeFlexArrayField;

        private string customProductMessageField;

        private string entryTypeField;
        
        private System.DateTime validTimestampField;

        private bool validTimestampFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="token")]
        public string partID
        {
          get  {return partIDField;}
            set { partIDField = value;}    
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="token")]
        public string partDescription
        {
          get  {return partDescriptionField;}
            set { partDescriptionField = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, DataType="token")]
        public string partBrand
        {
          get  {return partBrandField;}
            set { partBrandField = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, DataType="token")]
        public string price
        {
          get  {return priceField;}
            set { priceField = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4, DataType="token")]
        public string quantityAvailable
        {
          get  {return quantityAvailableField;}
            set { quantityAvailableField = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5, DataType="token")]
        public string attributeColor
        {
          get  {return attributeColorField;}
            set { attributeColorField = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6, DataType="token")]
        public string attributeSize
        {
          get  {return attributeSizeField;}
            set { attributeSizeField = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7, DataType="token")]
        public string attributeSelection
        {
          get  {return attributeSelectionField;}
            set { attributeSelectionField = value;}
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AttributeFlex", IsNullable=false)]
        public ReplyProductCompanionInventoryAttributeFlex[] AttributeFlexArray
        {
          get  {return attributeFlexArrayField;}
            set { attributeFlexArrayField = value;}
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string customProductMessage
        {
          get  {return customProductMessageField;}
            set { customProductMessageField = value;}
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string entryType
        {
          get  {return entryTypeField;}
            set { entryTypeField = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public System.DateTime validTimestamp
        {
          get  {return validTimestampField;}
            set { validTimestampField = value;}
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validTimestampSpecified
        {
          get  {return validTimestampFieldSpecified;}
            set { validTimestampFieldSpecified = value;}
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
    public class ReplyProductCompanionInventoryAttributeFlex
    {
        private string idField;
        
        private string nameField;
        
        private string valueField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="token")]
        public string id
        {
          get  {return idField;}
            set { idField = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="token")]
        public string name
        {
          get  {return nameField;}
            set { nameField = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, DataType="token")]
        public string value
        {
          get  {return valueField;}
            set { valueField = value;}
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getInventoryLevelsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.promostandards.org/WSDL/InventoryService/1.0.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
        public PromoStandards.InventoryService.Contract.v1.Request Request;
        
        public getInventoryLevelsRequest()
        {
        }
        
        public getInventoryLevelsRequest(PromoStandards.InventoryService.Contract.v1.Request Request)
        {
            this.Request = Request;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getInventoryLevelsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.promostandards.org/WSDL/InventoryService/1.0.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/InventoryService/1.0.0/")]
        public PromoStandards.InventoryService.Contract.v1.Reply Reply;
        
        public getInventoryLevelsResponse()
        {
        }
        
        public getInventoryLevelsResponse(PromoStandards.InventoryService.Contract.v1.Reply Reply)
        {
            this.Reply = Reply;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/", ConfigurationName="PromoStandards.InventoryService.Contract.v1.InventoryService")]
    public interface InventoryService
    {
        [System.ServiceModel.OperationContractAttribute(Action="getFilterValues")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getFilterValuesResponse getFilterValues(getFilterValuesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="getInventoryLevels")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getInventoryLevelsResponse getInventoryLevels(getInventoryLevelsRequest request);
    }
}
