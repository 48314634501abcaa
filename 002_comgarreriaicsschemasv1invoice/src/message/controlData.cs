using System;
using System.Xml.Serialization;
using com.garreria.ics.schemas.v1.invoice.create;

namespace com.garreria.ics.schemas.v1.invoice.message
{
    
    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://laphoadon.gdt.gov.vn/2014/09/invoicexml/v1")]
    public partial class controlData : EntityBase<controlData>
    {
        
        #region Property variables
        private string _systemCode;
        private string _taxOfficeCode;
        private string _qrCodeData;
        #endregion

        public virtual string systemCode
        {
            get
            {
                return this._systemCode;
            }
            set
            {
                this._systemCode = value;
            }
        }
        
        public virtual string taxOfficeCode
        {
            get
            {
                return this._taxOfficeCode;
            }
            set
            {
                this._taxOfficeCode = value;
            }
        }
        
        public virtual string qrCodeData
        {
            get
            {
                return this._qrCodeData;
            }
            set
            {
                this._qrCodeData = value;
            }
        }
    }
    
    #pragma warning restore 1591
}
