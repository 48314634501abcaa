namespace com.garreria.ics.schemas.v1.invoice.create {
    using System.Xml.Serialization;
    using com.garreria.ics.schemas.v1.invoice.message;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public class SignedInfo : EntityBase<SignedInfo>
    {
        
        private SignedInfoCanonicalizationMethod _canonicalizationMethod;
        
        private SignedInfoSignatureMethod _signatureMethod;
        
        private Reference _reference;
        
        public SignedInfo() {
            this._reference = new Reference();
            this._signatureMethod = new SignedInfoSignatureMethod();
            this._canonicalizationMethod = new SignedInfoCanonicalizationMethod();
        }

        public virtual SignedInfoCanonicalizationMethod CanonicalizationMethod {
            get {
                return this._canonicalizationMethod;
            }
            set {
                this._canonicalizationMethod = value;
            }
        }
        
        public virtual SignedInfoSignatureMethod SignatureMethod {
            get {
                return this._signatureMethod;
            }
            set {
                this._signatureMethod = value;
            }
        }
        
        public virtual Reference Reference {
            get {
                return this._reference;
            }
            set {
                this._reference = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public class SignedInfoCanonicalizationMethod : EntityBase<SignedInfoCanonicalizationMethod>
    {
        
        private string _algorithm;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Algorithm {
            get {
                return this._algorithm;
            }
            set {
                this._algorithm = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public class SignedInfoSignatureMethod : EntityBase<SignedInfoSignatureMethod>
    {
        
        private string _algorithm;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Algorithm {
            get {
                return this._algorithm;
            }
            set {
                this._algorithm = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://laphoadon.gdt.gov.vn/2014/09/invoicexml/v1")]
    public class controlData : EntityBase<controlData>
    {
        
        private string _systemCode;
        
        private string _taxOfficeCode;

        private string _qrCodeData;

        public virtual string systemCode {
            get {
                return this._systemCode;
            }
            set {
                this._systemCode = value;
            }
        }
        
        public virtual string taxOfficeCode {
            get {
                return this._taxOfficeCode;
            }
            set {
                this._taxOfficeCode = value;
            }
        }
        
        public virtual string qrCodeData {
            get
            {
                return this._qrCodeData;
            }
            set {
                this._qrCodeData = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://laphoadon.gdt.gov.vn/2014/09/invoicexml/v1")]
    public class invoiceTaxBreakdownInfo : EntityBase<invoiceTaxBreakdownInfo>
    {
        
        private decimal? _vatPercentage;
        
        private decimal? _vatTaxableAmount;
        
        private string _vatExemptionReason;
        
        private decimal _vatTaxAmount;

        private bool? _isVatTaxableAmountPos;

        private bool? _isVatTaxAmountPos;

        public invoiceTaxBreakdownInfo() {
            this._vatTaxAmount = default(decimal);
        }
        
        public virtual decimal vatPercentage {
            get {
                if (this._vatPercentage.HasValue) {
                    return this._vatPercentage.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set {
                this._vatPercentage = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool vatPercentageSpecified {
            get {
                return this._vatPercentage != null;
            }
            set {
                if ((value == false)) {
                    this._vatPercentage = null;
                }
            }
        }
        
        public virtual decimal vatTaxableAmount
        {
            get {
                if (this._vatTaxableAmount.HasValue) {
                    return this._vatTaxableAmount.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set {
                this._vatTaxableAmount = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool vatTaxableAmountSpecified {
            get {
                return this._vatTaxableAmount != null;
            }
            set {
                if ((value == false)) {
                    this._vatTaxableAmount = null;
                }
            }
        }
        
        public virtual string vatExemptionReason {
            get
            {
                return this._vatExemptionReason;
            }
            set {
                this._vatExemptionReason = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public virtual decimal vatTaxAmount {
            get {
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
                else
                {
                    return false;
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
                return this._isVatTaxableAmountPos != null;
            }
            set
            {
                if ((value == false))
                {
                    this._isVatTaxableAmountPos = null;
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
                    return false;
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
                return this._isVatTaxAmountPos != null;
            }
            set
            {
                if ((value == false))
                {
                    this._isVatTaxAmountPos = null;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://laphoadon.gdt.gov.vn/2014/09/invoicexml/v1")]
    public class invoiceItem : EntityBase<invoiceItem>
    {
        
        private uint _lineNumber;
        
        private string _itemCode;
        
        private string _itemName;
        
        private string _unitCode;

        private decimal? _CHIET_KHAU_TIEN;

        private string _SO_AWB_HANG;

        private string _SO_VAN_DON;

        private System.DateTime? _NGAY_THEO_HOA_DON;

        private string _unitName;
        
        private decimal? _quantity;

        private decimal? _quantity_input;
        
        private decimal _itemTotalAmountWithoutVat;
        
        private decimal? _vatPercentage;
        
        private decimal? _vatAmount;
        
        private decimal _unitPrice;

        private decimal _adjustmentVatAmount;

        private bool? _isIncreaseItem;

        private int? _promotion;

        public invoiceItem() {
            this._itemTotalAmountWithoutVat = default(decimal);
            this._unitPrice = default(decimal);
            this._adjustmentVatAmount = default(decimal);
        }
        
        public virtual uint lineNumber {
            get {
                return this._lineNumber;
            }
            set {
                this._lineNumber = value;
            }
        }
        
        public virtual string itemCode {
            get {
                return this._itemCode;
            }
            set {
                this._itemCode = value;
            }
        }
        
        public virtual string itemName {
            get {
                return this._itemName;
            }
            set {
                this._itemName = value;
            }
        }

        public virtual decimal CHIET_KHAU_TIEN
        {
            get {
                if (this._CHIET_KHAU_TIEN.HasValue) {
                    return this._CHIET_KHAU_TIEN.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set {
                this._CHIET_KHAU_TIEN = value;
            }
        }

        public virtual string SO_VAN_DON {
            get
            {
                return this._SO_VAN_DON;
            }
            set {
                this._SO_VAN_DON = value;
            }
        }

        public virtual string SO_AWB_HANG {
            get
            {
                return this._SO_AWB_HANG;
            }
            set {
                this._SO_AWB_HANG = value;
            }
        }

        public virtual System.DateTime? NGAY_THEO_HOA_DON {
            get
            {
                return this._NGAY_THEO_HOA_DON;
            }
            set {
                this._NGAY_THEO_HOA_DON = value;
            }
        }

        public virtual string unitCode {
            get {
                return this._unitCode;
            }
            set {
                this._unitCode = value;
            }
        }
        
        public virtual string unitName {
            get {
                return this._unitName;
            }
            set {
                this._unitName = value;
            }
        }
        
        public virtual decimal quantity {
            get {
                if (this._quantity.HasValue) {
                    return this._quantity.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set {
                this._quantity = value;
            }
        }

        public virtual decimal quantity_input {
            get {
                if (this._quantity_input.HasValue) {
                    return this._quantity_input.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set {
                this._quantity_input = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool quantitySpecified {
            get {
                return this._quantity != null;
            }
            set {
                if ((value == false)) {
                    this._quantity = null;
                }
            }
        }

        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public virtual decimal itemTotalAmountWithoutVat {
            get {
                return this._itemTotalAmountWithoutVat;
            }
            set {
                this._itemTotalAmountWithoutVat = value;
            }
        }
        
        public virtual decimal vatPercentage {
            get {
                if (this._vatPercentage.HasValue) {
                    return this._vatPercentage.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set {
                this._vatPercentage = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool vatPercentageSpecified {
            get {
                return this._vatPercentage != null;
            }
            set {
                if ((value == false)) {
                    this._vatPercentage = null;
                }
            }
        }
        
        public virtual decimal vatAmount {
            get {
                if (this._vatAmount.HasValue) {
                    return this._vatAmount.Value;
                }
                else {
                    return decimal.Zero;
                }
            }
            set {
                this._vatAmount = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool vatAmountSpecified {
            get {
                return this._vatAmount != null;
            }
            set {
                if ((value == false)) {
                    this._vatAmount = null;
                }
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public virtual decimal unitPrice {
            get {
                return this._unitPrice;
            }
            set {
                this._unitPrice = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public virtual decimal adjustmentVatAmount {
            get {
                return this._adjustmentVatAmount;
            }
            set {
                this._adjustmentVatAmount = value;
            }
        }

        public virtual bool isIncreaseItem {
            get
            {
                if (this._isIncreaseItem.HasValue) {
                    return this._isIncreaseItem.Value;
                }
                else {
                    return false;
                }
            }
            set {
                this._isIncreaseItem = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool isIncreaseItemSpecified {
            get {
                return this._isIncreaseItem != null;
            }
            set {
                if ((value == false)) {
                    this._isIncreaseItem = null;
                }
            }
        }

        public virtual int promotion {
            get {
                if (this._promotion.HasValue) {
                    return this._promotion.Value;
                }
                else {
                    return 0;
                }
            }
            set {
                this._promotion = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool promotionSpecified {
            get {
                return this._promotion != null;
            }
            set {
                if ((value == false)) {
                    this._promotion = null;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://laphoadon.gdt.gov.vn/2014/09/invoicexml/v1")]
    public class deliveryInfo : EntityBase<deliveryInfo>
    {
        
        private string _deliveryOrderNumber;
        
        private System.DateTime? _deliveryOrderDate;
        
        private string _deliveryOrderBy;
        
        private string _deliveryBy;
        
        private string _fromWarehouseName;
        
        private string _toWarehouseName;
        
        private string _transportationMethod;
        
        private string _containerNumber;

        private string _UrlWebTraCuu;

        private string _deliveryOrderContent;

        public virtual string deliveryOrderNumber {
            get {
                return this._deliveryOrderNumber;
            }
            set {
                this._deliveryOrderNumber = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public virtual System.DateTime deliveryOrderDate {
            get {
                if (this._deliveryOrderDate.HasValue) {
                    return this._deliveryOrderDate.Value;
                }
                else {
                    return default(System.DateTime);
                }
            }
            set {
                this._deliveryOrderDate = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual bool deliveryOrderDateSpecified {
            get {
                return this._deliveryOrderDate != null;
            }
            set {
                if ((value == false)) {
                    this._deliveryOrderDate = null;
                }
            }
        }
        
        public virtual string deliveryOrderBy {
            get {
                return this._deliveryOrderBy;
            }
            set {
                this._deliveryOrderBy = value;
            }
        }
        
        public virtual string deliveryBy {
            get {
                return this._deliveryBy;
            }
            set {
                this._deliveryBy = value;
            }
        }
        
        public virtual string fromWarehouseName {
            get {
                return this._fromWarehouseName;
            }
            set {
                this._fromWarehouseName = value;
            }
        }
        
        public virtual string toWarehouseName {
            get {
                return this._toWarehouseName;
            }
            set {
                this._toWarehouseName = value;
            }
        }
        
        public virtual string transportationMethod {
            get {
                return this._transportationMethod;
            }
            set {
                this._transportationMethod = value;
            }
        }
        
        public virtual string containerNumber {
            get {
                return this._containerNumber;
            }
            set {
                this._containerNumber = value;
            }
        }

        public virtual string UrlWebTraCuu {
            get {
                return this._UrlWebTraCuu;
            }
            set {
                this._UrlWebTraCuu = value;
            }
        }

        public virtual string deliveryOrderContent {
            get {
                return this._deliveryOrderContent;
            }
            set {
                this._deliveryOrderContent = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public class Signature : EntityBase<Signature>
    {
        
        private SignedInfo _signedInfo;
        
        private string _signatureValue;
        
        private KeyInfo _keyInfo;
        
        private string _id;

        public Signature() {
            this._keyInfo = new KeyInfo();
            this._signedInfo = new SignedInfo();
        }

        public virtual SignedInfo SignedInfo {
            get {
                return this._signedInfo;
            }
            set {
                this._signedInfo = value;
            }
        }
        
        public virtual string SignatureValue {
            get {
                return this._signatureValue;
            }
            set {
                this._signatureValue = value;
            }
        }
        
        public virtual KeyInfo KeyInfo {
            get {
                return this._keyInfo;
            }
            set {
                this._keyInfo = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://laphoadon.gdt.gov.vn/2014/09/invoicexml/v1")]
    public enum invoiceDataInvoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute("01GTKT")]
        Item01GTKT,

        [System.Xml.Serialization.XmlEnumAttribute("02GTTT")]
        Item02GTTT,

        [System.Xml.Serialization.XmlEnumAttribute("07KPTQ")]
        Item07KPTQ,

        [System.Xml.Serialization.XmlEnumAttribute("03XKNB")]
        Item03XKNB,

        [System.Xml.Serialization.XmlEnumAttribute("04HGDL")]
        Item04HGDL,
    }
}
namespace com.garreria.ics.schemas.v1.invoice.message {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://laphoadon.gdt.gov.vn/2014/09/invoicexml/v1")]
    public enum invoiceDataInvoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute("01GTKT")]
        Item01GTKT,
        
        [System.Xml.Serialization.XmlEnumAttribute("02GTTT")]
        Item02GTTT,
        
        [System.Xml.Serialization.XmlEnumAttribute("07KPTQ")]
        Item07KPTQ,
        
        [System.Xml.Serialization.XmlEnumAttribute("03XKNB")]
        Item03XKNB,
        
        [System.Xml.Serialization.XmlEnumAttribute("04HGDL")]
        Item04HGDL,
    }
}
