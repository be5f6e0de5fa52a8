namespace Jalnotec.WIS.Epicor.Epicor9DynamicQueryService {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://epicor.com/schemas")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class QueryDesignDataSetType {
    
        private object[] queryDesignDataSetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DynamicQuery", typeof(QueryDesignDataSetTypeDynamicQuery), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Key", typeof(QueryDesignDataSetTypeKey), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("KeyField", typeof(QueryDesignDataSetTypeKeyField), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryCalcFld", typeof(QueryDesignDataSetTypeQueryCalcFld), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryCtrl", typeof(QueryDesignDataSetTypeQueryCtrl), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryCtrlValues", typeof(QueryDesignDataSetTypeQueryCtrlValues), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryCustomAction", typeof(QueryDesignDataSetTypeQueryCustomAction), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryField", typeof(QueryDesignDataSetTypeQueryField), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryParameter", typeof(QueryDesignDataSetTypeQueryParameter), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryRelation", typeof(QueryDesignDataSetTypeQueryRelation), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryRelationField", typeof(QueryDesignDataSetTypeQueryRelationField), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QuerySortBy", typeof(QueryDesignDataSetTypeQuerySortBy), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryTable", typeof(QueryDesignDataSetTypeQueryTable), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryUpdateField", typeof(QueryDesignDataSetTypeQueryUpdateField), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryValueSetItems", typeof(QueryDesignDataSetTypeQueryValueSetItems), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("QueryWhereItem", typeof(QueryDesignDataSetTypeQueryWhereItem), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectedField", typeof(QueryDesignDataSetTypeSelectedField), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("WebServiceErrors", typeof(QueryDesignDataSetTypeWebServiceErrors), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public object[] QueryDesignDataSet {
            get {
                return this.queryDesignDataSetField;
            }
            set {
                this.queryDesignDataSetField = value;
            }
        }
    }
}
