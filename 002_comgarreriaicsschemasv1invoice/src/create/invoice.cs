using System;
using System.Xml.Serialization;
using com.garreria.ics.schemas.v1.invoice.message;

namespace com.garreria.ics.schemas.v1.invoice.create
{
    
    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://laphoadon.gdt.gov.vn/2014/09/invoicexml/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://laphoadon.gdt.gov.vn/2014/09/invoicexml/v1", IsNullable=false)]
    public partial class invoice : EntityBase<invoice>
    {
        
        #region Property variables
        private invoiceData _invoiceData;
        private controlData _controlData;
        private System.Collections.Generic.List<Signature> _signature;
        #endregion
        /// <summary>
        /// XML Constructor
        /// </summary>
        public invoice() {
                this._signature = new System.Collections.Generic.List<Signature>();
                this._controlData = new controlData();
                this._invoiceData = new invoiceData();
            }
        public virtual invoiceData invoiceData
        {
            get
            {
                return this._invoiceData;
            }
            set
            {
                this._invoiceData = value;
            }
        }
        
        public virtual controlData controlData
        {
            get
            {
                return this._controlData;
            }
            set
            {
                this._controlData = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Signature", Namespace="http://www.w3.org/2000/09/xmldsig#")]
        public virtual System.Collections.Generic.List<Signature> Signature
        {
            get
            {
                return this._signature;
            }
            set
            {
                this._signature = value;
            }
        }
        #region Helpers
        public virtual bool ShouldSerializeSignature() {
            return (this.Signature != null && this.Signature.Count > 0);
        }
        #endregion
    }
    
    #pragma warning restore 1591
}
