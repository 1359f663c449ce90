using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Web.UI;

namespace REST.BES_Namespace
{
	[Serializable()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	public class Analysis : Fixlet
	{

		[XmlIgnore()]
		private string _Resource;

		private AnalysisProperty[] propertyField;

		private bool autoActivateField; 

		private bool autoActivateFieldSpecified;

		public Analysis()
		{
		}

		public Analysis(string resource, Credentials restCredentials)
		{
			_Resource = resource;
			try
			{
				Retrieve(restCredentials);
			}
			catch (Exception e)
			{
				_Resource = null;
				throw e;
			}
		}

		public string Resource
		{
			get
			{
				return _Resource.Replace("http://", "https://");
			}
		}

		public void SetResource(string newResource)
		{
			_Resource = newResource;
		}

		public REST.BESAPI_Namespace.BESAPIAnalysis Save(Credentials restCredentials)
		{
			if (!String.IsNullOrEmpty(_Resource))
			{
				return Update(restCredentials);
			}
			else
			{
				return Create(restCredentials);
			}
		}

		private REST.BESAPI_Namespace.BESAPIAnalysis Create(Credentials restCredentials)
		{
			// Make sure this is set to false for creates to avoid server errors
			AutoActivate = false;

			BES definition = new BES();
			definition.Items = new Object[] { this };
			definition.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Analysis };

			RESTResult result;

			result = RESTAPI.postREST("/api/analyses" + siteResource, restCredentials, definition);

			if (result.isError)
			{
				throw new Exception(result.ErrorMessage);
			}

			return (REST.BESAPI_Namespace.BESAPIAnalysis)result.besapi.Items[0];
		}

		private REST.BESAPI_Namespace.BESAPIAnalysis Update(Credentials restCredentials)
		{
			// Make sure this is set to false for updates to avoid server errors
			AutoActivate = false;

			BES definition = new BES();
			definition.Items = new Object[] { this };
			definition.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Analysis };

			RESTResult result;

			result = RESTAPI.putREST(Resource, restCredentials, definition);

			if (result.isError)
			{
				throw new Exception(result.ErrorMessage);
			}

			return null;
		}

		private void Retrieve(Credentials restCredentials)
		{
			RESTResult result;

			result = RESTAPI.getREST(_Resource, restCredentials, true);

			if (!result.isError)
			{
				this.Merge((Analysis)result.bes.Items[0]);
			}
			else
			{
				throw new Exception(result.ErrorMessage);
			}
		}

		public void Delete(Credentials restCredentials)
		{
			RESTResult result;

			result = RESTAPI.deleteREST(Resource, restCredentials);

			if (result.isError)
			{
				throw new Exception(result.ErrorMessage);
			}
		}

		private void Merge(Analysis analysis)
		{
			base.Merge((Fixlet)analysis);
			this.propertyField = analysis.Property;
			this.autoActivateField = analysis.AutoActivate;
			this.autoActivateFieldSpecified = analysis.autoActivateFieldSpecified;
		}

		public string ToXML()
		{
			BES definition = new BES();
			definition.Items = new Object[] { this };
			definition.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Analysis };

			XmlSerializer serializer = new XmlSerializer(typeof(BES));

			using (StringWriter stringWriter = new Utf8StringWriter())
			{
				serializer.Serialize(stringWriter, definition);
				return stringWriter.ToString();
			}
		}

		public Byte[] ToBytes()
		{
			String definition = ToXML();
			return System.Text.Encoding.UTF8.GetBytes(definition);
		}
		[System.Xml.Serialization.XmlElementAttribute("Property")]
		public AnalysisProperty[] Property
		{
			get
			{
				return this.propertyField;
			}
			set
			{
				this.propertyField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool AutoActivate
		{
			get
			{
				return this.autoActivateField;
			}
			set
			{
				this.autoActivateField = value;
				this.AutoActivateSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AutoActivateSpecified
		{
			get
			{
				return this.autoActivateFieldSpecified;
			}
			set
			{
				this.autoActivateFieldSpecified = value;
			}
		}

	}
}
