namespace Jalnotec.WIS.Epicor.Epicor9PartService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetListCompletedEventHandler(object sender, GetListCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetListCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartListDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartListDataSetType)(this.results[0]));
            }
        }

        public bool morePages
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[2]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetGlbPartListCompletedEventHandler(object sender, GetGlbPartListCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetGlbPartListCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetGlbPartListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public GlbPartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((GlbPartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetListFilterPlantsCompletedEventHandler(object sender, GetListFilterPlantsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetListFilterPlantsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetListFilterPlantsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartListDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartListDataSetType)(this.results[0]));
            }
        }

        public bool morePages
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[2]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetListByWarehouseBinCompletedEventHandler(object sender, GetListByWarehouseBinCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetListByWarehouseBinCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetListByWarehouseBinCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartListDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartListDataSetType)(this.results[0]));
            }
        }

        public bool morePages
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[2]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetListFromSelectedKeysCompletedEventHandler(object sender, GetListFromSelectedKeysCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetListFromSelectedKeysCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetListFromSelectedKeysCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartListDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartListDataSetType)(this.results[0]));
            }
        }

        public bool morePages
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[2]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetByIDCompletedEventHandler(object sender, GetByIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetByIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetMfgPartFromRowIDCompletedEventHandler(object sender, GetMfgPartFromRowIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetMfgPartFromRowIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetMfgPartFromRowIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public string opPartNum
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }

        public int opMfgNum
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }

        public string opMfgPartNum
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[4]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetCustNumFromRowIDCompletedEventHandler(object sender, GetCustNumFromRowIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetCustNumFromRowIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetCustNumFromRowIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public string opPartNum
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }

        public int opCustNum
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[3]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartCompletedEventHandler(object sender, GetNewPartCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartAttchCompletedEventHandler(object sender, GetNewPartAttchCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartAttchCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartAttchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartAuditCompletedEventHandler(object sender, GetNewPartAuditCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartAuditCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartAuditCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartBinInfoCompletedEventHandler(object sender, GetNewPartBinInfoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartBinInfoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartBinInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartCOOCompletedEventHandler(object sender, GetNewPartCOOCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartCOOCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartCOOCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartCOPartCompletedEventHandler(object sender, GetNewPartCOPartCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartCOPartCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartCOPartCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartDimCompletedEventHandler(object sender, GetNewPartDimCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartDimCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartDimCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartLangDescCompletedEventHandler(object sender, GetNewPartLangDescCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartLangDescCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartLangDescCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartPCCompletedEventHandler(object sender, GetNewPartPCCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartPCCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartPCCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartPlantCompletedEventHandler(object sender, GetNewPartPlantCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartPlantCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartPlantCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartRestrictionCompletedEventHandler(object sender, GetNewPartRestrictionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartRestrictionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartRestrictionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartRestrictSubstCompletedEventHandler(object sender, GetNewPartRestrictSubstCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartRestrictSubstCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartRestrictSubstCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartRevCompletedEventHandler(object sender, GetNewPartRevCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartRevCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartRevCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartRevAttchCompletedEventHandler(object sender, GetNewPartRevAttchCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartRevAttchCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartRevAttchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartRevInspPlanCompletedEventHandler(object sender, GetNewPartRevInspPlanCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartRevInspPlanCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartRevInspPlanCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartRevInspPlanAttchCompletedEventHandler(object sender, GetNewPartRevInspPlanAttchCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartRevInspPlanAttchCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartRevInspPlanAttchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartRevInspVendCompletedEventHandler(object sender, GetNewPartRevInspVendCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartRevInspVendCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartRevInspVendCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartSubsCompletedEventHandler(object sender, GetNewPartSubsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartSubsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartSubsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewPartWhseCompletedEventHandler(object sender, GetNewPartWhseCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewPartWhseCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewPartWhseCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewEntityGLCCompletedEventHandler(object sender, GetNewEntityGLCCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewEntityGLCCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewEntityGLCCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetNewTaxExemptCompletedEventHandler(object sender, GetNewTaxExemptCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetNewTaxExemptCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetNewTaxExemptCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void GetCodeDescListCompletedEventHandler(object sender, GetCodeDescListCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetCodeDescListCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetCodeDescListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void DuplicatePartCompletedEventHandler(object sender, DuplicatePartCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DuplicatePartCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal DuplicatePartCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void DeleteMRPJobsCompletedEventHandler(object sender, DeleteMRPJobsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DeleteMRPJobsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal DeleteMRPJobsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void FindPartCompletedEventHandler(object sender, FindPartCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class FindPartCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal FindPartCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public string opPartNum
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }

        public string opUOM
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }

        public string opMatchType
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[4]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void FindPartAndGetRowIDCompletedEventHandler(object sender, FindPartAndGetRowIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class FindPartAndGetRowIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal FindPartAndGetRowIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public string opPartNum
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }

        public string opUOM
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }

        public string opMatchType
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }

        public string opRowID
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[5]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void FindFirstPartCompletedEventHandler(object sender, FindFirstPartCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class FindFirstPartCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal FindFirstPartCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public string opPartNum
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }

        public string opUOM
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }

        public string opMatchType
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }

        public string opRowID
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[5]));
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public delegate void DeleteMultiLevelRulesCompletedEventHandler(object sender, DeleteMultiLevelRulesCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DeleteMultiLevelRulesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal DeleteMultiLevelRulesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PartDataSetType Result
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((PartDataSetType)(this.results[0]));
            }
        }

        public CallContextDataSetType callContextOut
        {
            get 
            {
                this.RaiseExceptionIfNecessary();
                return ((CallContextDataSetType)(this.results[1]));
            }
        }
    }
}
