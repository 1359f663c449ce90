using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

namespace REST.BESAPI_Namespace
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Role {
        
        private string nameField;
        
        private string idField;
        
        private string descriptionField;
        
        private bool masterOperatorField;
        
        private bool masterOperatorFieldSpecified;
        
        private bool customContentField;
        
        private bool customContentFieldSpecified;
        
        private bool showOtherActionsField;
        
        private bool showOtherActionsFieldSpecified;
        
        private RoleUnmanagedAssetPrivilege unmanagedAssetPrivilegeField;
        
        private bool unmanagedAssetPrivilegeFieldSpecified;
        
        private RoleOperators operatorsField;
        
        private RoleGroup[] lDAPGroupsField;
        
        private object[] sitesField;
        
        private string resourceField;

        /// <remarks/>
        public Role()
        {}

        /// <remarks/>
        public Role(Role item)
        {
            Merge(item);
        }

        /// <remarks/>
        public void Merge(Role item)
        {
            this.nameField = item.Name;
            this.descriptionField = item.Description;
            this.masterOperatorField = item.MasterOperator;
            this.masterOperatorFieldSpecified = item.MasterOperatorSpecified;
            this.customContentField = item.CustomContent;
            this.customContentFieldSpecified = item.CustomContentSpecified;
            this.showOtherActionsField = item.ShowOtherActions;
            this.showOtherActionsFieldSpecified = item.ShowOtherActionsSpecified;
            this.unmanagedAssetPrivilegeField = item.UnmanagedAssetPrivilege;
            this.unmanagedAssetPrivilegeFieldSpecified = item.UnmanagedAssetPrivilegeSpecified;
            this.operatorsField = item.Operators;
            if (item.LDAPGroups != null)
            {
                List<RoleGroup> glist = new List<RoleGroup>();
                bool need2add;
                RoleGroup gItem;
                foreach (RoleGroup g in item.LDAPGroups)
                {
                    need2add = true;
                    if (this.LDAPGroups != null)
                    {
                        foreach (RoleGroup gMerged in this.LDAPGroups)
                        {
                            if (g.Name == gMerged.Name)
                            {
                                need2add = false;
                                gMerged.DN = g.DN;
                                glist.Add(gMerged);
                            }
                        }
                    }

                    if (need2add)
                    {
                        gItem = new RoleGroup(g);
                        glist.Add(gItem);
                    }
                }

                this.lDAPGroupsField = glist.ToArray();
            }

            if (item.Sites != null)
            {
                List<object> glist = new List<object>();
                foreach (object g in item.Sites)
                {
                    glist.Add(g);
                }

                this.sitesField = glist.ToArray();
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="nonNegativeInteger")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public bool MasterOperator {
            get {
                return this.masterOperatorField;
            }
            set {
                this.masterOperatorField = value;
                this.masterOperatorFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MasterOperatorSpecified {
            get {
                return this.masterOperatorFieldSpecified;
            }
            set {
                this.masterOperatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool CustomContent {
            get {
                return this.customContentField;
            }
            set {
                this.customContentField = value;
                this.customContentFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool CustomContentSpecified {
            get {
                return this.customContentFieldSpecified;
            }
            set {
                this.customContentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ShowOtherActions {
            get {
                return this.showOtherActionsField;
            }
            set {
                this.showOtherActionsField = value;
                this.showOtherActionsFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ShowOtherActionsSpecified {
            get {
                return this.showOtherActionsFieldSpecified;
            }
            set {
                this.showOtherActionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public RoleUnmanagedAssetPrivilege UnmanagedAssetPrivilege {
            get {
                return this.unmanagedAssetPrivilegeField;
            }
            set {
                this.unmanagedAssetPrivilegeField = value;
                this.unmanagedAssetPrivilegeFieldSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool UnmanagedAssetPrivilegeSpecified {
            get {
                return this.unmanagedAssetPrivilegeFieldSpecified;
            }
            set {
                this.unmanagedAssetPrivilegeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public RoleOperators Operators {
            get {
                return this.operatorsField;
            }
            set {
                this.operatorsField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayItemAttribute("Group", IsNullable=false)]
        public RoleGroup[] LDAPGroups {
            get {
                return this.lDAPGroupsField;
            }
            set {
                this.lDAPGroupsField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayItemAttribute("ExternalSite", typeof(RoleExternalSite), IsNullable=false)]
        [XmlArrayItemAttribute("CustomSite", typeof(RoleCustomSite), IsNullable=false)]
        
        public object[] Sites {
            get {
                return this.sitesField;
            }
            set {
                this.sitesField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="normalizedString")]
        public string Resource {
            get {
                if (this.resourceField != null)
                {
                    return this.resourceField.Replace("http://", "https://");
                }
                else
                {
                    return null;
                }
            }
            set {
                this.resourceField = value;
            }
        }
        
        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            Role item = obj as Role;
            if (item == null)
                return false;

            bool sequenceEqual = (this.lDAPGroupsField == null ? item.LDAPGroups == null : item.LDAPGroups != null && System.Linq.Enumerable.SequenceEqual(this.lDAPGroupsField, item.LDAPGroups));

            if (sequenceEqual)
            {
                sequenceEqual = (this.sitesField == null ? item.sitesField == null : item.sitesField != null && System.Linq.Enumerable.SequenceEqual(this.sitesField, item.sitesField));
            }
            
            bool ret = ((this.nameField == item.Name) &&
                (this.descriptionField == item.Description) &&
                (this.masterOperatorField == item.MasterOperator) &&
                (this.masterOperatorFieldSpecified == item.MasterOperatorSpecified) &&
                (this.customContentField == item.CustomContent) &&
                (this.customContentFieldSpecified == item.CustomContentSpecified) &&
                (this.showOtherActionsField == item.ShowOtherActions) &&
                (this.showOtherActionsFieldSpecified == item.ShowOtherActionsSpecified) &&
                (this.unmanagedAssetPrivilegeField == item.UnmanagedAssetPrivilege) &&
                (this.unmanagedAssetPrivilegeFieldSpecified == item.UnmanagedAssetPrivilegeSpecified) &&
                object.Equals(this.operatorsField, item.Operators) &&
                (sequenceEqual));
            
            return ret;
        }
        
        public bool Equals(Role item)
        {
            if (item == null)
                return false;
            
            return ((this.nameField == item.Name) &&
                   (this.descriptionField == item.Description) &&
                   (this.masterOperatorField == item.MasterOperator) &&
                   (this.masterOperatorFieldSpecified == item.MasterOperatorSpecified) &&
                   (this.customContentField == item.CustomContent) &&
                   (this.customContentFieldSpecified == item.CustomContentSpecified) &&
                   (this.showOtherActionsField == item.ShowOtherActions) &&
                   (this.showOtherActionsFieldSpecified == item.ShowOtherActionsSpecified) &&
                   (this.unmanagedAssetPrivilegeField == item.UnmanagedAssetPrivilege) &&
                   (this.unmanagedAssetPrivilegeFieldSpecified == item.UnmanagedAssetPrivilegeSpecified) &&
                   object.Equals(this.operatorsField, item.Operators) && 
                   (this.lDAPGroupsField == null ? item.LDAPGroups == null : item.LDAPGroups != null && System.Linq.Enumerable.SequenceEqual(this.lDAPGroupsField, item.LDAPGroups)) &&
                   (this.sitesField == null ? item.sitesField == null : item.sitesField != null && System.Linq.Enumerable.SequenceEqual(this.sitesField, item.sitesField)));
        }
        
        #endregion

        /// <remarks/>
        public string ToXML()
        {
            BESAPI publisher = new BESAPI();
            publisher.Items = new object[] { this };
            publisher.ItemsElementName = new ItemsChoiceType1[] { ItemsChoiceType1.Role };
            XmlSerializer oXmlSerializer = new XmlSerializer(typeof(BESAPI));
            string oString;
            using (var oStringWriter = new Utf8StringWriter())
            {
                oXmlSerializer.Serialize(oStringWriter, publisher);
                oString = (oStringWriter.ToString());
            }
            return oString;
        }

        /// <remarks/>
        public Byte[] ToBytes()
        {
            string oXML = ToXML();
            return System.Text.Encoding.UTF8.GetBytes(oXML);
        }
    }
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class RoleOperators {
        
        private string[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        /// <remarks/>
        [XmlElementAttribute("Explicit", typeof(string), DataType="normalizedString")]
        [XmlElementAttribute("Inherited", typeof(string), DataType="normalizedString")]
        [XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("ItemsElementName")]
        [XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            RoleOperators item = obj as RoleOperators;
            if (item == null)
                return false;

            return ((this.itemsField == null ? item.Items == null : item.Items != null && System.Linq.Enumerable.SequenceEqual(this.itemsField, item.Items)) && 
                (this.itemsElementNameField == null ? item.ItemsElementName == null : item.ItemsElementName != null && System.Linq.Enumerable.SequenceEqual(this.itemsElementNameField, item.ItemsElementName)));
        }
        
        public bool Equals(RoleOperators item)
        {
            if (item == null)
                return false;
            
            return ((this.itemsField == null ? item.Items == null : item.Items != null && System.Linq.Enumerable.SequenceEqual(this.itemsField, item.Items)) && 
                (this.itemsElementNameField == null ? item.ItemsElementName == null : item.ItemsElementName != null && System.Linq.Enumerable.SequenceEqual(this.itemsElementNameField, item.ItemsElementName)));
        }
        
        #endregion
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class RoleGroup {
        
        private string nameField;
        
        private string dnField;

        private string serverIDField;

        /// <remarks/>
        public RoleGroup()
        {}
        
        /// <remarks/>
        public RoleGroup(RoleGroup item)
        {
            Name = item.Name;
            DN = item.DN;
            ServerID = item.ServerID;
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="normalizedString")]
        public string DN {
            get {
                return this.dnField;
            }
            set {
                this.dnField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="normalizedString")]
        public string ServerID {
            get {
                return this.serverIDField;
            }
            set {
                this.serverIDField = value;
            }
        }
        
        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            RoleGroup item = obj as RoleGroup;
            if (item == null)
                return false;

            return ((this.nameField == item.Name) && 
                (this.dnField == item.DN) &&
                (this.serverIDField == item.ServerID));
        }
        
        public bool Equals(RoleGroup item)
        {
            if (item == null)
                return false;
            
            return ((this.nameField == item.Name) && 
                (this.dnField == item.DN) &&
                (this.serverIDField == item.ServerID));
        }
        
        #endregion
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class RoleCustomSite {
        
        private string nameField;
        
        private SitePermissionString permissionField;
        
        /// <remarks/>
        [XmlElementAttribute(DataType="normalizedString")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public SitePermissionString Permission {
            get {
                return this.permissionField;
            }
            set {
                this.permissionField = value;
            }
        }
        
        #region equals
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            RoleCustomSite item = obj as RoleCustomSite;
            if (item == null)
                return false;
            
            return ((this.nameField == item.Name) && 
                    (this.permissionField == item.Permission));
        }
        
        public bool Equals(RoleCustomSite item)
        {
            if (item == null)
                return false;
            
            return ((this.nameField == item.Name) &&
                    (this.permissionField == item.Permission));
        }
        
        #endregion
    }
}
