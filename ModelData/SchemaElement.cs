/*
 * Stores one shared element record: a name, a type, a nillable flag and four lists. The record is
 * held in a single lazily created instance. Callers set the scalar properties and add entries to
 * the lists through the object that SchemaElementInstance returns.
 */
using System;
using System.Collections;

namespace ModelData
{
	/// <summary>
	/// Summary description for SchemaElement.
	/// </summary>
	public class SchemaElement
	{
		private SchemaElement()
		{
		}

		private static SchemaElement schemaElement;
		private string _name = "";
		private string _type = "";
		/// <summary>
		/// Defaults to false until a caller sets it.
		/// </summary>
		private bool _nillable = false;
		private ArrayList _elementName;
		private ArrayList _elementType;
		private ArrayList _elementMinOccurs;
		private ArrayList _elementMaxOccurs;
		
		public static SchemaElement SchemaElementInstance
		{
			get
			{
				if(schemaElement == null)
				{
					schemaElement = new SchemaElement();
				}
				return schemaElement;
			}
		}

		public ArrayList ElementName
		{
			get
			{
				if(_elementName == null)
				{
					_elementName = new ArrayList();
				}
				return _elementName;
			}
		}

		public ArrayList ElementType
		{
			get
			{
				if(_elementType == null)
				{
					_elementType = new ArrayList();
				}
				return _elementType;
			}
		}

		/// <summary>
		/// The min and max occurs lists hold untyped objects, so numbers and strings can be mixed
		/// in them. Readers must cast each entry back to the type that was added. Nothing here
		/// keeps these lists the same length as ElementName or ElementType.
		/// </summary>
		public ArrayList ElementMinOccurs
		{
			get
			{
				if(_elementMinOccurs == null)
				{
					_elementMinOccurs = new ArrayList();
				}
				return _elementMinOccurs;
			}
		}

		public ArrayList ElementMaxOccurs
		{
			get
			{
				if(_elementMaxOccurs == null)
				{
					_elementMaxOccurs = new ArrayList();
				}
				return _elementMaxOccurs;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public string Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		public bool Nillable
		{
			get
			{
				return _nillable;
			}
			set
			{
				_nillable = value;
			}
		}
	}
}
