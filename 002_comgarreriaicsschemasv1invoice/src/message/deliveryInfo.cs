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
    public partial class deliveryInfo : EntityBase<deliveryInfo>
    {
        #region Property variables
        private string _deliveryOrderNumber;
        private System.Nullable<System.DateTime> _deliveryOrderDate;
        private string _deliveryOrderBy;
        private string _deliveryBy;
        private string _fromWarehouseName;
        private string _toWarehouseName;
        private string _transportationMethod;
        private string _containerNumber;
        private string _UrlWebTraCuu;
        private string _deliveryOrderContent;
        #endregion
        public virtual string deliveryOrderNumber
        {
            get
            {
                return this._deliveryOrderNumber;
            }
            set
            {
                this._deliveryOrderNumber = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public virtual System.DateTime deliveryOrderDate
        {
            get
            {
                if(this._deliveryOrderDate.HasValue)
                {
                    return this._deliveryOrderDate.Value;
                }
                else
                {
                    return default(System.DateTime);
                }
            }
            set
            {
                this._deliveryOrderDate = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool deliveryOrderDateSpecified
        {
            get
            {
                return this._deliveryOrderDate.HasValue;
            }
            set
            {
                if(!value)
                {
                    this._deliveryOrderDate = default(System.Nullable<System.DateTime>);
                }
            }
        }
        
        public virtual string deliveryOrderBy
        {
            get
            {
                return this._deliveryOrderBy;
            }
            set
            {
                this._deliveryOrderBy = value;
            }
        }
        
        public virtual string deliveryBy
        {
            get
            {
                return this._deliveryBy;
            }
            set
            {
                this._deliveryBy = value;
            }
        }
        
        public virtual string fromWarehouseName
        {
            get
            {
                return this._fromWarehouseName;
            }
            set
            {
                this._fromWarehouseName = value;
            }
        }
        
        public virtual string toWarehouseName
        {
            get
            {
                return this._toWarehouseName;
            }
            set
            {
                this._toWarehouseName = value;
            }
        }

        public virtual string transportationMethod
        {
            get
            {
                return this._transportationMethod;
            }
            set
            {
                this._transportationMethod = value;
            }
        }
        
        public virtual string containerNumber
        {
            get
            {
                return this._containerNumber;
            }
            set
            {
                this._containerNumber = value;
            }
        }
        public virtual string UrlWebTraCuu
        {
            get
            {

                return this._UrlWebTraCuu;
            }
            set
            {
                this._UrlWebTraCuu = value;
            }
        }
        
            public virtual string deliveryOrderContent
            {
                get
                {
                    return this._deliveryOrderContent;
                }
                set
                {
                    this._deliveryOrderContent = value;
                }
            }
       
    }
    
    #pragma warning restore 1591
}
