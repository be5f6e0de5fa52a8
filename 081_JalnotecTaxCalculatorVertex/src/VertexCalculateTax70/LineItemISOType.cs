using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70
{
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "urn:vertexinc:o-series:tps:7:0")]
    public class LineItemISOType
    {
        #region Fields

        private SellerType sellerField;
        private CustomerType customerField;

        private TaxOverride taxOverrideField;

        private ImpositionToProcess[] impositionToProcessField;

        private JurisdictionOverride[] jurisdictionOverrideField;

        private SitusOverride situsOverrideField;

        private Product productField;

        private CommodityCode commodityCodeField;

        private MeasureType quantityField;

        private MeasureType weightField;

        private MeasureType volumeField;

        private SupplementaryUnitType supplementaryUnitField;

        private CurrencyAmountType statisticalValueField;

        private decimal freightField;

        private bool freightFieldSpecified;

        private decimal fairMarketValueField;

        private bool fairMarketValueFieldSpecified;

        private decimal unitPriceField;

        private bool unitPriceFieldSpecified;

        private decimal extendedPriceField;

        private bool extendedPriceFieldSpecified;

        private Discount discountField;

        private decimal amountBilledToDateField;

        private bool amountBilledToDateFieldSpecified;

        private TaxesType[] taxesField;

        private decimal totalTaxField;

        private bool totalTaxFieldSpecified;

        private FlexibleFields flexibleFieldsField;

        private ReturnsFields returnsFieldsField;

        private AssistedParametersTypeAssistedParameter[] assistedParametersField;

        private LineItemISOType[] lineItemField;

        private string lineItemNumberField;

        private System.DateTime taxDateField;

        private bool taxDateFieldSpecified;

        private bool isMulticomponentField;

        private bool isMulticomponentFieldSpecified;

        private string locationCodeField;

        private DeliveryTermCodeType deliveryTermField;

        private bool deliveryTermFieldSpecified;

        private System.DateTime postingDateField;

        private bool postingDateFieldSpecified;

        private string costCenterField;

        private string departmentCodeField;

        private string generalLedgerAccountField;

        private string materialCodeField;

        private string projectNumberField;

        private string usageField;

        private string usageClassField;

        private string vendorSKUField;

        private string countryOfOriginISOCodeField;

        private string modeOfTransportField;

        private string natureOfTransactionField;

        private string intrastatCommodityCodeField;

        private string netMassKilogramsField;

        private string lineItemIdField;

        private bool taxIncludedIndicatorField;

        private bool taxIncludedIndicatorFieldSpecified;

        private SaleTransactionType transactionTypeField;

        private bool transactionTypeFieldSpecified;

        private SimplificationCodeType simplificationCodeField;

        private bool simplificationCodeFieldSpecified;

        private PointOfTitleTransferCodeType titleTransferField;

        private bool titleTransferFieldSpecified;

        private ChainTransactionPhaseCodeType chainTransactionPhaseField;

        private bool chainTransactionPhaseFieldSpecified;

        private string exportProcedureField;

        #endregion Fields

        #region Properties

        [XmlElement(Order = 0)]
        public SellerType Seller
        {
            get
            {
                return this.sellerField;
            }
            set
            {
                this.sellerField = value;
            }
        }

        [XmlElement(Order = 1)]
        public CustomerType Customer
        {
            get
            {
                return this.customerField;
            }
            set
            {
                this.customerField = value;
            }
        }

        [XmlElement(Order = 2)]
        public TaxOverride TaxOverride
        {
            get
            {
                return this.taxOverrideField;
            }
            set
            {
                this.taxOverrideField = value;
            }
        }

        [XmlElement("ImpositionToProcess", Order = 3)]
        public ImpositionToProcess[] ImpositionToProcess
        {
            get
            {
                return this.impositionToProcessField;
            }
            set
            {
                this.impositionToProcessField = value;
            }
        }

        [XmlElement("JurisdictionOverride", Order = 4)]
        public JurisdictionOverride[] JurisdictionOverride
        {
            get
            {
                return this.jurisdictionOverrideField;
            }
            set
            {
                this.jurisdictionOverrideField = value;
            }
        }

        [XmlElement(Order = 5)]
        public SitusOverride SitusOverride
        {
            get
            {
                return this.situsOverrideField;
            }
            set
            {
                this.situsOverrideField = value;
            }
        }

        [XmlElement(Order = 6)]
        public Product Product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }

        [XmlElement(Order = 7)]
        public CommodityCode CommodityCode
        {
            get
            {
                return this.commodityCodeField;
            }
            set
            {
                this.commodityCodeField = value;
            }
        }

        [XmlElement(Order = 8)]
        public MeasureType Quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        [XmlElement(Order = 9)]
        public MeasureType Weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        [XmlElement(Order = 10)]
        public MeasureType Volume
        {
            get
            {
                return this.volumeField;
            }
            set
            {
                this.volumeField = value;
            }
        }

        [XmlElement(Order = 11)]
        public SupplementaryUnitType SupplementaryUnit
        {
            get
            {
                return this.supplementaryUnitField;
            }
            set
            {
                this.supplementaryUnitField = value;
            }
        }

        [XmlElement(Order = 12)]
        public CurrencyAmountType StatisticalValue
        {
            get
            {
                return this.statisticalValueField;
            }
            set
            {
                this.statisticalValueField = value;
            }
        }

        [XmlElement(Order = 13)]
        public decimal Freight
        {
            get
            {
                return this.freightField;
            }
            set
            {
                this.freightField = value;
            }
        }

        [XmlIgnore]
        public bool FreightSpecified
        {
            get
            {
                return this.freightFieldSpecified;
            }
            set
            {
                this.freightFieldSpecified = value;
            }
        }

        [XmlElement(Order = 14)]
        public decimal FairMarketValue
        {
            get
            {
                return this.fairMarketValueField;
            }
            set
            {
                this.fairMarketValueField = value;
            }
        }

        [XmlIgnore]
        public bool FairMarketValueSpecified
        {
            get
            {
                return this.fairMarketValueFieldSpecified;
            }
            set
            {
                this.fairMarketValueFieldSpecified = value;
            }
        }

        [XmlElement(Order = 15)]
        public decimal UnitPrice
        {
            get
            {
                return this.unitPriceField;
            }
            set
            {
                this.unitPriceField = value;
            }
        }

        [XmlIgnore]
        public bool UnitPriceSpecified
        {
            get
            {
                return this.unitPriceFieldSpecified;
            }
            set
            {
                this.unitPriceFieldSpecified = value;
            }
        }

        [XmlElement(Order = 16)]
        public decimal ExtendedPrice
        {
            get
            {
                return this.extendedPriceField;
            }
            set
            {
                this.extendedPriceField = value;
            }
        }

        [XmlIgnore]
        public bool ExtendedPriceSpecified
        {
            get
            {
                return this.extendedPriceFieldSpecified;
            }
            set
            {
                this.extendedPriceFieldSpecified = value;
            }
        }

        [XmlElement(Order = 17)]
        public Discount Discount
        {
            get
            {
                return this.discountField;
            }
            set
            {
                this.discountField = value;
            }
        }

        [XmlElement(Order = 18)]
        public decimal AmountBilledToDate
        {
            get
            {
                return this.amountBilledToDateField;
            }
            set
            {
                this.amountBilledToDateField = value;
            }
        }

        [XmlIgnore]
        public bool AmountBilledToDateSpecified
        {
            get
            {
                return this.amountBilledToDateFieldSpecified;
            }
            set
            {
                this.amountBilledToDateFieldSpecified = value;
            }
        }

        [XmlElement("Taxes", Order = 19)]
        public TaxesType[] Taxes
        {
            get
            {
                return this.taxesField;
            }
            set
            {
                this.taxesField = value;
            }
        }

        [XmlElement(Order = 20)]
        public decimal TotalTax
        {
            get
            {
                return this.totalTaxField;
            }
            set
            {
                this.totalTaxField = value;
            }
        }

        [XmlIgnore]
        public bool TotalTaxSpecified
        {
            get
            {
                return this.totalTaxFieldSpecified;
            }
            set
            {
                this.totalTaxFieldSpecified = value;
            }
        }

        [XmlElement(Order = 21)]
        public FlexibleFields FlexibleFields
        {
            get
            {
                return this.flexibleFieldsField;
            }
            set
            {
                this.flexibleFieldsField = value;
            }
        }

        [XmlElement(Order = 22)]
        public ReturnsFields ReturnsFields
        {
            get
            {
                return this.returnsFieldsField;
            }
            set
            {
                this.returnsFieldsField = value;
            }
        }

        [XmlArray(Order = 23)]
        [XmlArrayItem("AssistedParameter", IsNullable = false)]
        public AssistedParametersTypeAssistedParameter[] AssistedParameters
        {
            get
            {
                return this.assistedParametersField;
            }
            set
            {
                this.assistedParametersField = value;
            }
        }

        [XmlElement("LineItem", Order = 24)]
        public LineItemISOType[] LineItem
        {
            get
            {
                return this.lineItemField;
            }
            set
            {
                this.lineItemField = value;
            }
        }

        [XmlAttribute(DataType = "integer")]
        public string lineItemNumber
        {
            get
            {
                return this.lineItemNumberField;
            }
            set
            {
                this.lineItemNumberField = value;
            }
        }

        [XmlAttribute(DataType = "date")]
        public System.DateTime taxDate
        {
            get
            {
                return this.taxDateField;
            }
            set
            {
                this.taxDateField = value;
            }
        }

        [XmlIgnore]
        public bool taxDateSpecified
        {
            get
            {
                return this.taxDateFieldSpecified;
            }
            set
            {
                this.taxDateFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public bool isMulticomponent
        {
            get
            {
                return this.isMulticomponentField;
            }
            set
            {
                this.isMulticomponentField = value;
            }
        }

        [XmlIgnore]
        public bool isMulticomponentSpecified
        {
            get
            {
                return this.isMulticomponentFieldSpecified;
            }
            set
            {
                this.isMulticomponentFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public string locationCode
        {
            get
            {
                return this.locationCodeField;
            }
            set
            {
                this.locationCodeField = value;
            }
        }

        [XmlAttribute]
        public DeliveryTermCodeType deliveryTerm
        {
            get
            {
                return this.deliveryTermField;
            }
            set
            {
                this.deliveryTermField = value;
            }
        }

        [XmlIgnore]
        public bool deliveryTermSpecified
        {
            get
            {
                return this.deliveryTermFieldSpecified;
            }
            set
            {
                this.deliveryTermFieldSpecified = value;
            }
        }

        [XmlAttribute(DataType = "date")]
        public System.DateTime postingDate
        {
            get
            {
                return this.postingDateField;
            }
            set
            {
                this.postingDateField = value;
            }
        }

        [XmlIgnore]
        public bool postingDateSpecified
        {
            get
            {
                return this.postingDateFieldSpecified;
            }
            set
            {
                this.postingDateFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public string costCenter
        {
            get
            {
                return this.costCenterField;
            }
            set
            {
                this.costCenterField = value;
            }
        }

        [XmlAttribute]
        public string departmentCode
        {
            get
            {
                return this.departmentCodeField;
            }
            set
            {
                this.departmentCodeField = value;
            }
        }

        [XmlAttribute]
        public string generalLedgerAccount
        {
            get
            {
                return this.generalLedgerAccountField;
            }
            set
            {
                this.generalLedgerAccountField = value;
            }
        }

        [XmlAttribute]
        public string materialCode
        {
            get
            {
                return this.materialCodeField;
            }
            set
            {
                this.materialCodeField = value;
            }
        }

        [XmlAttribute]
        public string projectNumber
        {
            get
            {
                return this.projectNumberField;
            }
            set
            {
                this.projectNumberField = value;
            }
        }

        [XmlAttribute]
        public string usage
        {
            get
            {
                return this.usageField;
            }
            set
            {
                this.usageField = value;
            }
        }

        [XmlAttribute]
        public string usageClass
        {
            get
            {
                return this.usageClassField;
            }
            set
            {
                this.usageClassField = value;
            }
        }

        [XmlAttribute]
        public string vendorSKU
        {
            get
            {
                return this.vendorSKUField;
            }
            set
            {
                this.vendorSKUField = value;
            }
        }

        [XmlAttribute]
        public string countryOfOriginISOCode
        {
            get
            {
                return this.countryOfOriginISOCodeField;
            }
            set
            {
                this.countryOfOriginISOCodeField = value;
            }
        }

        [XmlAttribute(DataType = "positiveInteger")]
        public string modeOfTransport
        {
            get
            {
                return this.modeOfTransportField;
            }
            set
            {
                this.modeOfTransportField = value;
            }
        }

        [XmlAttribute(DataType = "positiveInteger")]
        public string natureOfTransaction
        {
            get
            {
                return this.natureOfTransactionField;
            }
            set
            {
                this.natureOfTransactionField = value;
            }
        }

        [XmlAttribute]
        public string intrastatCommodityCode
        {
            get
            {
                return this.intrastatCommodityCodeField;
            }
            set
            {
                this.intrastatCommodityCodeField = value;
            }
        }

        [XmlAttribute(DataType = "integer")]
        public string netMassKilograms
        {
            get
            {
                return this.netMassKilogramsField;
            }
            set
            {
                this.netMassKilogramsField = value;
            }
        }

        [XmlAttribute]
        public string lineItemId
        {
            get
            {
                return this.lineItemIdField;
            }
            set
            {
                this.lineItemIdField = value;
            }
        }

        [XmlAttribute]
        public bool taxIncludedIndicator
        {
            get
            {
                return this.taxIncludedIndicatorField;
            }
            set
            {
                this.taxIncludedIndicatorField = value;
            }
        }

        [XmlIgnore]
        public bool taxIncludedIndicatorSpecified
        {
            get
            {
                return this.taxIncludedIndicatorFieldSpecified;
            }
            set
            {
                this.taxIncludedIndicatorFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public SaleTransactionType transactionType
        {
            get
            {
                return this.transactionTypeField;
            }
            set
            {
                this.transactionTypeField = value;
            }
        }

        [XmlIgnore]
        public bool transactionTypeSpecified
        {
            get
            {
                return this.transactionTypeFieldSpecified;
            }
            set
            {
                this.transactionTypeFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public SimplificationCodeType simplificationCode
        {
            get
            {
                return this.simplificationCodeField;
            }
            set
            {
                this.simplificationCodeField = value;
            }
        }

        [XmlIgnore]
        public bool simplificationCodeSpecified
        {
            get
            {
                return this.simplificationCodeFieldSpecified;
            }
            set
            {
                this.simplificationCodeFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public PointOfTitleTransferCodeType titleTransfer
        {
            get
            {
                return this.titleTransferField;
            }
            set
            {
                this.titleTransferField = value;
            }
        }

        [XmlIgnore]
        public bool titleTransferSpecified
        {
            get
            {
                return this.titleTransferFieldSpecified;
            }
            set
            {
                this.titleTransferFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public ChainTransactionPhaseCodeType chainTransactionPhase
        {
            get
            {
                return this.chainTransactionPhaseField;
            }
            set
            {
                this.chainTransactionPhaseField = value;
            }
        }

        [XmlIgnore]
        public bool chainTransactionPhaseSpecified
        {
            get
            {
                return this.chainTransactionPhaseFieldSpecified;
            }
            set
            {
                this.chainTransactionPhaseFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public string exportProcedure
        {
            get
            {
                return this.exportProcedureField;
            }
            set
            {
                this.exportProcedureField = value;
            }
        }

        #endregion Properties
    }
}
