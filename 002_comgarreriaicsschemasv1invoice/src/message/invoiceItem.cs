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
    public partial class invoiceItem : EntityBase<invoiceItem>
    {
        #region Property variables
        private uint _lineNumber;
        private string _itemCode;
        private string _itemName;
        private System.Nullable<decimal> _CHIET_KHAU_TIEN;
        private string _SO_AWB_HANG;
        private string _SO_VAN_DON;
        private System.Nullable<System.DateTime> _NGAY_THEO_HOA_DON;
        private string _unitCode;
        private string _unitName;
        private System.Nullable<decimal> _quantity;
        private System.Nullable<decimal> _quantity_input;
        private decimal _itemTotalAmountWithoutVat;
        private System.Nullable<decimal> _vatPercentage;
        private System.Nullable<decimal> _vatAmount;
        private decimal _unitPrice;
        private decimal _adjustmentVatAmount;
        private System.Nullable<bool> _isIncreaseItem;
        private System.Nullable<int> _promotion;
        #endregion
        /// <summary>
        /// XML Constructor
        /// </summary>
        public invoiceItem() {
            this._itemTotalAmountWithoutVat = default(decimal);
            this._unitPrice = default(decimal);
            this._adjustmentVatAmount = default(decimal);
        }
        public virtual uint lineNumber
        {
            get
            {
                return this._lineNumber;
            }
            set
            {
                this._lineNumber = value;
            }
        }
        
        public virtual string itemCode
        {
            get
            {
                return this._itemCode;
            }
            set
            {
                this._itemCode = value;
            }
        }
        
        public virtual string itemName
        {
            get
            {
                return this._itemName;
            }
            set
            {
                this._itemName = value;
            }
        }
        
        public virtual decimal CHIET_KHAU_TIEN
        {
            get
            {
                if(this._CHIET_KHAU_TIEN.HasValue) {
                    return this._CHIET_KHAU_TIEN.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set
            {
                this._CHIET_KHAU_TIEN = value;
            }
        }

        public virtual string SO_VAN_DON
        {
            get
            {
                return this._SO_VAN_DON;
            }
            set
            {
                this._SO_VAN_DON = value;
            }
        }

        public virtual string SO_AWB_HANG
        {
            get
            {
                return this._SO_AWB_HANG;
            }
            set
            {
                this._SO_AWB_HANG = value;
            }
        }
        
        public virtual System.Nullable<System.DateTime> NGAY_THEO_HOA_DON
        {
            get
            {
                return this._NGAY_THEO_HOA_DON;
            }
            set
            {
                this._NGAY_THEO_HOA_DON = value;
            }
        }
        
        public virtual string unitCode
        {
            get
            {
                return this._unitCode;
            }
            set
            {
                this._unitCode = value;
            }
        }
        
        public virtual string unitName
        {
            get
            {
                return this._unitName;
            }
            set
            {
                this._unitName = value;
            }
        }
        
        public virtual decimal quantity
        {
            get
            {
                if(this._quantity.HasValue) {
                    return this._quantity.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set
            {
                this._quantity = value;
            }
        }
        public virtual decimal quantity_input
        {
            get
            {
                if (this._quantity_input.HasValue)
                {
                    return this._quantity_input.Value;
                }
                else
                {
                    return decimal.Zero;
                }
            }
            set
            {
                this._quantity_input = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool quantitySpecified
        {
            get
            {
                return this._quantity.HasValue;
            }
            set
            {
                if(!value) {
                    this._quantity = default(System.Nullable<decimal>);
                }
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public virtual decimal itemTotalAmountWithoutVat
        {
            get
            {
                return this._itemTotalAmountWithoutVat;
            }
            set
            {
                this._itemTotalAmountWithoutVat = value;
            }
        }
        
        public virtual decimal vatPercentage
        {
            get
            {
                if(this._vatPercentage.HasValue) {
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
        
        public virtual decimal vatAmount
        {
            get
            {
                if(this._vatAmount.HasValue) {
                    return this._vatAmount.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set
            {
                this._vatAmount = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool vatAmountSpecified
        {
            get
            {
                return this._vatAmount.HasValue;
            }
            set
            {
                if(!value) {
                    this._vatAmount = default(System.Nullable<decimal>);
                }
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public virtual decimal unitPrice
        {
            get
            {
                return this._unitPrice;
            }
            set
            {
                this._unitPrice = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public virtual decimal adjustmentVatAmount
        {
            get
            {
                return this._adjustmentVatAmount;
            }
            set
            {
                this._adjustmentVatAmount = value;
            }
        }
        
        public virtual bool isIncreaseItem
        {
            get
            {
                if (this._isIncreaseItem.HasValue)
                {
                    return this._isIncreaseItem.Value;
                }
                else {
                    return default(bool);
                }
            }
            set
            {
                this._isIncreaseItem = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool isIncreaseItemSpecified
        {
            get
            {
                return this._isIncreaseItem.HasValue;
            }
            set
            {
                if(!value) {
                    this._isIncreaseItem = default(System.Nullable<bool>);
                }
            }
        }
        
        public virtual int promotion
        {
            get
            {
                if (this._promotion.HasValue)
                {
                    return this._promotion.Value;
                }
                else {
                    return 0;
                }
            }
            set
            {
                this._promotion = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool promotionSpecified
        {
            get
            {
                return this._promotion.HasValue;
            }
            set
            {
                if(!value) {
                    this._promotion = default(System.Nullable<int>);
                }
            }
        }
    }
    
    #pragma warning restore 1591
}
