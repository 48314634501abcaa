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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public partial class Transform : EntityBase<Transform>
    {
        
        private string _algorithm;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Algorithm
        {
            get
            {
                return this._algorithm;
            }
            set
            {
                this._algorithm = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public partial class DigestMethod : EntityBase<DigestMethod>
    {
        
        private string _algorithm;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Algorithm
        {
            get
            {
                return this._algorithm;
            }
            set
            {
                this._algorithm = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public partial class Reference : EntityBase<Reference>
    {
        
        #region Property variables
        private System.Collections.Generic.List<Transform> _transforms;
        private DigestMethod _digestMethod;
        private string _digestValue;
        private string _uRI;
        #endregion
        /// <summary>
        /// XML Constructor
        /// </summary>
        public Reference() {
                this._digestMethod = new DigestMethod();
                this._transforms = new System.Collections.Generic.List<Transform>();
            }
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public virtual System.Collections.Generic.List<Transform> Transforms
        {
            get
            {
                return this._transforms;
            }
            set
            {
                this._transforms = value;
            }
        }
        
        public virtual DigestMethod DigestMethod
        {
            get
            {
                return this._digestMethod;
            }
            set
            {
                this._digestMethod = value;
            }
        }
        
        public virtual string DigestValue
        {
            get
            {
                return this._digestValue;
            }
            set
            {
                this._digestValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string URI
        {
            get
            {
                return this._uRI;
            }
            set
            {
                this._uRI = value;
            }
        }
        #region Helpers
        public virtual bool ShouldSerializeTransforms() {
            return (this.Transforms != null && this.Transforms.Count > 0);
        }
        #endregion
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public partial class SignedInfo : EntityBase<SignedInfo>
    {
        
        #region Property variables
        private SignedInfoCanonicalizationMethod _canonicalizationMethod;
        private SignedInfoSignatureMethod _signatureMethod;
        private Reference _reference;
        #endregion
        /// <summary>
        /// XML Constructor
        /// </summary>
        public SignedInfo() {
                this._reference = new Reference();
                this._signatureMethod = new SignedInfoSignatureMethod();
                this._canonicalizationMethod = new SignedInfoCanonicalizationMethod();
            }
        public virtual SignedInfoCanonicalizationMethod CanonicalizationMethod
        {
            get
            {
                return this._canonicalizationMethod;
            }
            set
            {
                this._canonicalizationMethod = value;
            }
        }
        
        public virtual SignedInfoSignatureMethod SignatureMethod
        {
            get
            {
                return this._signatureMethod;
            }
            set
            {
                this._signatureMethod = value;
            }
        }
        
        public virtual Reference Reference
        {
            get
            {
                return this._reference;
            }
            set
            {
                this._reference = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public partial class SignedInfoCanonicalizationMethod : EntityBase<SignedInfoCanonicalizationMethod>
    {
        
        private string _algorithm;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Algorithm
        {
            get
            {
                return this._algorithm;
            }
            set
            {
                this._algorithm = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public partial class SignedInfoSignatureMethod : EntityBase<SignedInfoSignatureMethod>
    {
        
        private string _algorithm;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Algorithm
        {
            get
            {
                return this._algorithm;
            }
            set
            {
                this._algorithm = value;
            }
        }
    }
    
    #pragma warning restore 1591
}
