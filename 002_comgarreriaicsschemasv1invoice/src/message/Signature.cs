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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public partial class Signature : EntityBase<Signature>
    {
        #region Property variables
        private SignedInfo _signedInfo;
        private string _signatureValue;
        private KeyInfo _keyInfo;
        private string _id;
        #endregion
        /// <summary>
        /// XML Constructor
        /// </summary>
        public Signature() {
            this._keyInfo = new KeyInfo();
            this._signedInfo = new SignedInfo();
        }
        public virtual SignedInfo SignedInfo
        {
            get
            {
                return this._signedInfo;
            }
            set
            {
                this._signedInfo = value;
            }
        }
        
        public virtual string SignatureValue
        {
            get
            {
                return this._signatureValue;
            }
            set
            {
                this._signatureValue = value;
            }
        }
        
        public virtual KeyInfo KeyInfo
        {
            get
            {
                return this._keyInfo;
            }
            set
            {
                this._keyInfo = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
    }
    
    #pragma warning restore 1591
}
