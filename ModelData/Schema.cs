/*
 * Keeps three shared text settings in a single instance that is created on first access. The
 * strings start empty.
 */
namespace ModelData
{
	/// <summary>
	/// Summary description for Schema.
	/// </summary>
	public class Schema
	{
		private Schema()
		{
		}

		private static Schema schema;
		private string _elementformdefault = "";
		private string _attributeformdefault = "";
		private string _targetnamespace = "";
		
		/// <summary>
		/// Each read returns the same object, so all callers see one set of three values.
		/// </summary>
		public static Schema SchemaInstance
		{
			get
			{
				if(schema == null)
				{
					schema = new Schema();
				}
				return schema;
			}
		}

		public string ElementFormDefault
		{
			get
			{
				return _elementformdefault;
			}

			set
			{
				_elementformdefault = value;
			}
		}

		public string AttributeFormDefault
		{
			get
			{
				return _attributeformdefault;
			}

			set
			{
				_attributeformdefault = value;
			}
		}

		public string TargetNamespace
		{
			get
			{
				return _targetnamespace;
			}

			set
			{
				_targetnamespace = value;
			}
		}
	}
}
