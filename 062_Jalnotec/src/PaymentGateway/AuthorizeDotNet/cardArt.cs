using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.AuthorizeDotNet
{
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public class cardArt
    {


        private string cardBrandField;

        private string cardImageHeightField;

        private string cardImageUrlField;

        private string cardImageWidthField;

        private string cardTypeField;

        public string cardBrand
        {
            get
            {
                return this.cardBrandField;
            }
            set
            {
                this.cardBrandField = value;
            }
        }

        public string cardImageHeight
        {
            get
            {
                return this.cardImageHeightField;
            }
            set
            {
                this.cardImageHeightField = value;
            }
        }

        public string cardImageUrl
        {
            get
            {
                return this.cardImageUrlField;
            }
            set
            {
                this.cardImageUrlField = value;
            }
        }

        public string cardImageWidth
        {
            get
            {
                return this.cardImageWidthField;
            }
            set
            {
                this.cardImageWidthField = value;
            }
        }

        public string cardType
        {
            get
            {
                return this.cardTypeField;
            }
            set
            {
                this.cardTypeField = value;
            }
        }
    }



}
