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
    public partial class invoiceData : EntityBase<invoiceData>
    {
        #region Property variables
        private invoiceDataInvoiceType _invoiceType;
        private deliveryInfo _delivery;
        private System.Collections.Generic.List<invoiceItem> _items;
        private System.Collections.Generic.List<invoiceTaxBreakdownInfo> _invoiceTaxBreakdowns;
        #endregion
        /// <summary>
        /// XML Constructor
        /// </summary>
        public invoiceData() {
            this._invoiceTaxBreakdowns = new System.Collections.Generic.List<invoiceTaxBreakdownInfo>();
            this._items = new System.Collections.Generic.List<invoiceItem>();
            this._delivery = new deliveryInfo();
        }
        public virtual invoiceDataInvoiceType invoiceType
        {
            get
            {
                return this._invoiceType;
            }
            set
            {
                this._invoiceType = value;
            }
        }
        
        public virtual deliveryInfo delivery
        {
            get
            {
                return this._delivery;
            }
            set
            {
                this._delivery = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public virtual System.Collections.Generic.List<invoiceItem> items
        {
            get
            {
                return this._items;
            }
            set
            {
                this._items = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("invoiceTaxBreakdown", IsNullable=false)]
        public virtual System.Collections.Generic.List<invoiceTaxBreakdownInfo> invoiceTaxBreakdowns
        {
            get
            {
                return this._invoiceTaxBreakdowns;
            }
            set
            {
                this._invoiceTaxBreakdowns = value;
            }
        }
    }
    
    #pragma warning restore 1591
}
