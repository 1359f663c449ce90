/*
 * Reads, creates, updates and deletes a task through the REST API, sending the task itself as the
 * request body. Constructing with a resource URL fetches the task by GET and merges the returned
 * fields into this instance. Save then sends a PUT to that resource, or a POST to /api/tasks plus
 * siteResource when no resource is set. Both paths first force AutoActivate to false. ToXML wraps
 * the task in the same BES envelope, tagged as Task, that the requests send.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Web.UI;

namespace REST.BES_Namespace

{
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Task : FixletWithActions
	{

		[XmlIgnore()]
		private string _Resource;

		private AnalysisProperty[] propertyField;

		private bool autoActivateField; 

		private bool autoActivateFieldSpecified;

		public Task()
		{
		}

		public Task(string resource, Credentials restCredentials)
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

		/// <summary>
		/// A null or empty resource counts as a new task, so Save creates it; any other value
		/// updates the task at that URL.
		/// </summary>
		public REST.BESAPI_Namespace.BESAPITask Save(Credentials restCredentials)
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

		private REST.BESAPI_Namespace.BESAPITask Create(Credentials restCredentials)
		{
			// Make sure this is set to false for creates to avoid server errors
			AutoActivate = false;

			BES definition = new BES();
			definition.Items = new Object[] { this };
			definition.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Task };

			RESTResult result;

			result = RESTAPI.postREST("/api/tasks" + siteResource, restCredentials, definition);

			if (result.isError)
			{
				throw new Exception(result.ErrorMessage);
			}

			// The created entry is the first item of the besapi response. Update returns null on
			// success, so only a create gives callers a result.
			return (REST.BESAPI_Namespace.BESAPITask)result.besapi.Items[0];
		}

		private REST.BESAPI_Namespace.BESAPITask Update(Credentials restCredentials)
		{
			// Make sure this is set to false for updates to avoid server errors
			AutoActivate = false;

			BES definition = new BES();
			definition.Items = new Object[] { this };
			definition.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Task };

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
				// The first item of the GET response must be a Task, or the cast throws.
				this.Merge((Task)result.bes.Items[0]);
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

		private void Merge(Task task)
		{
			// Base fields are copied first, then the three fields this class adds.
			base.Merge((FixletWithActions)task);
			this.propertyField = task.Property;
			this.autoActivateField = task.AutoActivate;
			this.autoActivateFieldSpecified = task.autoActivateFieldSpecified;
		}

		public string ToXML()
		{
			BES definition = new BES();
			definition.Items = new Object[] { this };
			definition.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Task };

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
			// Gives the same XML as ToXML, encoded as UTF-8 bytes.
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
				// Setting the value also marks it as specified, so the serializer writes the
				// AutoActivate attribute. While Specified is false, the attribute is left out.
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
