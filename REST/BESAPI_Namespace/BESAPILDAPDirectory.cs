using System;
using System.Linq;

namespace REST.BESAPI_Namespace
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class BESAPILDAPDirectory
    {

        private string idField;

        private string nameField;

        private bool isActiveDirectoryField;

        private bool isActiveDirectoryFieldSpecified;

        private bool isGlobalCatalogField;

        private bool isGlobalCatalogFieldSpecified;

        private bool useSSLField;

        private bool useSSLFieldSpecified;

        private bool allowEmptyPasswordsField;

        private bool allowEmptyPasswordsFieldSpecified;

        private string baseDNField;

        private string uIDAttributeField;

        private string userFilterField;

        private string groupFilterField;

        private string userField;

        private string passwordField;

        private LDAPServer[] serversField;

        private string resourceField;

        public BESAPILDAPDirectory()
        {
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public bool IsActiveDirectory
        {
            get
            {
                return this.isActiveDirectoryField;
            }
            set
            {
                this.isActiveDirectoryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveDirectorySpecified
        {
            get
            {
                return this.isActiveDirectoryFieldSpecified;
            }
            set
            {
                this.isActiveDirectoryFieldSpecified = value;
            }
        }

        public bool IsGlobalCatalog
        {
            get
            {
                return this.isGlobalCatalogField;
            }
            set
            {
                this.isGlobalCatalogField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsGlobalCatalogSpecified
        {
            get
            {
                return this.isGlobalCatalogFieldSpecified;
            }
            set
            {
                this.isGlobalCatalogFieldSpecified = value;
            }
        }

        public bool UseSSL
        {
            get
            {
                return this.useSSLField;
            }
            set
            {
                this.useSSLField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseSSLSpecified
        {
            get
            {
                return this.useSSLFieldSpecified;
            }
            set
            {
                this.useSSLFieldSpecified = value;
            }
        }

        public bool AllowEmptyPasswords
        {
            get
            {
                return this.allowEmptyPasswordsField;
            }
            set
            {
                this.allowEmptyPasswordsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowEmptyPasswordsSpecified
        {
            get
            {
                return this.allowEmptyPasswordsFieldSpecified;
            }
            set
            {
                this.allowEmptyPasswordsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string BaseDN
        {
            get
            {
                return this.baseDNField;
            }
            set
            {
                this.baseDNField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string UIDAttribute
        {
            get
            {
                return this.uIDAttributeField;
            }
            set
            {
                this.uIDAttributeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string UserFilter
        {
            get
            {
                return this.userFilterField;
            }
            set
            {
                this.userFilterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string GroupFilter
        {
            get
            {
                return this.groupFilterField;
            }
            set
            {
                this.groupFilterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string User
        {
            get
            {
                return this.userField;
            }
            set
            {
                this.userField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string Password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Server", IsNullable = false)]
        public LDAPServer[] Servers
        {
            get
            {
                return this.serversField;
            }
            set
            {
                this.serversField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "normalizedString")]
        public string Resource
        {
            get
            {
                return (this.resourceField != null) ? this.resourceField.Replace("http://", "https://") : null;
            }
            set
            {
                this.resourceField = value;
            }
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to BESAPILDAPDirectory return false.
            BESAPILDAPDirectory p = obj as BESAPILDAPDirectory;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (nameField == p.Name) &&
                (isActiveDirectoryField == p.IsActiveDirectory) &&
                (isActiveDirectoryFieldSpecified == p.IsActiveDirectorySpecified) &&
                (isGlobalCatalogField == p.IsGlobalCatalog) &&
                (isGlobalCatalogFieldSpecified == p.IsGlobalCatalogSpecified) &&
                (useSSLField == p.UseSSL) &&
                (useSSLFieldSpecified == p.UseSSLSpecified) &&
                (allowEmptyPasswordsField == p.AllowEmptyPasswords) &&
                (allowEmptyPasswordsFieldSpecified == p.AllowEmptyPasswordsSpecified) &&
                (baseDNField == p.BaseDN) &&
                (uIDAttributeField == p.UIDAttribute) &&
                (userFilterField == p.UserFilter) &&
                (groupFilterField == p.GroupFilter) &&
                (userField == p.User) &&
                (passwordField == p.Password) &&
                (serversField == null ? p.Servers == null : p.Servers != null && serversField.SequenceEqual(p.Servers));
        }

        public bool Equals(BESAPILDAPDirectory item)
        {
            // If parameter is null return false:
            if ((object)item == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (nameField == item.Name) &&
                (isActiveDirectoryField == item.IsActiveDirectory) &&
                (isActiveDirectoryFieldSpecified == item.IsActiveDirectorySpecified) &&
                (isGlobalCatalogField == item.IsGlobalCatalog) &&
                (isGlobalCatalogFieldSpecified == item.IsGlobalCatalogSpecified) &&
                (useSSLField == item.UseSSL) &&
                (useSSLFieldSpecified == item.UseSSLSpecified) &&
                (allowEmptyPasswordsField == item.AllowEmptyPasswords) &&
                (allowEmptyPasswordsFieldSpecified == item.AllowEmptyPasswordsSpecified) &&
                (baseDNField == item.BaseDN) &&
                (uIDAttributeField == item.UIDAttribute) &&
                (userFilterField == item.UserFilter) &&
                (groupFilterField == item.GroupFilter) &&
                (userField == item.User) &&
                (passwordField == item.Password) &&
                (serversField == null ? item.Servers == null : item.Servers != null && serversField.SequenceEqual(item.Servers));
        }
    }
}
