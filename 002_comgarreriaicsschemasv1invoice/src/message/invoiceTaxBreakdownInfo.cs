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
    public partial class invoiceTaxBreakdownInfo : EntityBase<invoiceTaxBreakdownInfo>
    {
        #region Property variables
        private System.Nullable<decimal> _vatPercentage;
        private System.Nullable<decimal> _vatTaxableAmount;
        private string _vatExemptionReason;
        private decimal _vatTaxAmount;
        private System.Nullable<bool> _isVatTaxableAmountPos;
        private System.Nullable<bool> _isVatTaxAmountPos;
        #endregion
        /// <summary>
        /// XML Constructor
        /// </summary>
        public invoiceTaxBreakdownInfo() {
                this._vatTaxAmount = default(decimal);
            }
        public virtual decimal vatPercentage
        {
            get
            {
                if (this._vatPercentage.HasValue) {
                    return this._vatPercentage.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set
            {
                this._vatPercentage = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool vatPercentageSpecified
        {
            get
            {
                return this._vatPercentage.HasValue;
            }
            set
            {
                if(!value) {
                    this._vatPercentage = default(System.Nullable<decimal>);
                }
            }
        }
        
        public virtual decimal vatTaxableAmount
        {
            get
            {
                if(this._vatTaxableAmount.HasValue) {
                    return this._vatTaxableAmount.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set
            {
                this._vatTaxableAmount = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool vatTaxableAmountSpecified
        {
            get
            {
                return this._vatTaxableAmount.HasValue;
            }
            set
            {
                if(!value) {
                    this._vatTaxableAmount = default(System.Nullable<decimal>);
                }
            }
        }
        
        public virtual string vatExemptionReason
        {
            get
            {
                return this._vatExemptionReason;
            }
            set
            {
                this._vatExemptionReason = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public virtual decimal vatTaxAmount
        {
            get
            {
                return this._vatTaxAmount;
            }
            set
            {
                this._vatTaxAmount = value;
            }
        }
        
        public virtual bool isVatTaxableAmountPos
        {
            get
            {
                if (this._isVatTaxableAmountPos.HasValue)
                {
                    return this._isVatTaxableAmountPos.Value;
                }
                else {
                    return default(bool);
                }
            }
            set
            {
                this._isVatTaxableAmountPos = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool isVatTaxableAmountPosSpecified
        {
            get
            {
                return this._isVatTaxableAmountPos.HasValue;
            }
            set
            {
                if(!value) {
                    this._isVatTaxableAmountPos =  default(System.Nullable<bool>);
                }
            }
        }
        
        public virtual bool isVatTaxAmountPos
        {
            get
            {
                if (this._isVatTaxAmountPos.HasValue)
                {
                    return this._isVatTaxAmountPos.Value;
                }
                else
                {
                    return default(bool);
                }
            }
            set
            {
                this._isVatTaxAmountPos = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool isVatTaxAmountPosSpecified
        {
            get
            {
                return this._isVatTaxAmountPos.HasValue;
            }
            set
            {
                if (!value)
                {
                    this._isVatTaxAmountPos = default(System.Nullable<bool>);
                }
            }
        }
    }
    
    #pragma warning restore 1591
}
