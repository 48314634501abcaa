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
    public partial class KeyInfo : EntityBase<KeyInfo>
    {
        #region Property variables
        private KeyInfoX509Data _x509Data;
        #endregion
        /// <summary>
        /// XML Constructor
        /// </summary>
        public KeyInfo() {
            this._x509Data = new KeyInfoX509Data();
        }
        public virtual KeyInfoX509Data X509Data
        {
            get
            {
                return this._x509Data;
            }
            set
            {
                this._x509Data = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public partial class KeyInfoX509Data : EntityBase<KeyInfoX509Data>
    {
        #region Property variables
        private string _x509Certificate;
        #endregion
        /// <summary>
        /// The signer's certificate, base64 DER, so that the signature can be checked.
        /// </summary>
        public virtual string X509Certificate
        {
            get
            {
                return this._x509Certificate;
            }
            set
            {
                this._x509Certificate = value;
            }
        }
    }
    
    #pragma warning restore 1591
}
