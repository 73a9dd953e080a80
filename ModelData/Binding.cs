/*
 * Holds one shared set of binding values: six text properties and two lists, reached through a
 * lazily created instance. Callers read BindingInstance, then set strings or add to the lists on
 * the object it returns. Every caller gets that same object, so values written by one part of the
 * program are seen by every other part until they are overwritten.
 */
using System.Collections;

namespace ModelData
{
	/// <summary>
	/// Summary description for Binding.
	/// </summary>
	public class Binding
	{
		/// <summary>
		/// Private, so BindingInstance is the only way to get an object of this type.
		/// </summary>
		private Binding()
		{
		}

		private static Binding binding;
		/// <summary>
		/// The strings start empty, so a read before any set returns an empty string rather than
		/// null; a setter can still store null.
		/// </summary>
		private string _name = "";
		private string _documentation = "";
		private string _porttype = "";
		private string _style = "";
		private string _transport = "";
		private string _verb = "";
		private ArrayList _bindingOpName;
		private ArrayList _bindingOpDoc;
		
		public static Binding BindingInstance
		{
			get
			{
				if (binding == null)
				{
					binding = new Binding();
				}
				return binding;
			}
		}

		/// <summary>
		/// Created empty on first read and returned as the same list afterward; there is no setter,
		/// so entries are added or cleared through the returned reference.
		/// </summary>
		public ArrayList BindingOpName
		{
			get
			{
				if(_bindingOpName == null)
				{
					_bindingOpName = new ArrayList();
				}
				return _bindingOpName;
			}
		}

		public ArrayList BindingOpDoc
		{
			get
			{
				if(_bindingOpDoc == null)
				{
					_bindingOpDoc = new ArrayList();
				}
				return _bindingOpDoc;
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
		
		public string Documentation
		{
			
			get
			{
				return _documentation;
			}

			set
			{
				_documentation = value;
			}
		}
		
		public string PortType
		{
			
			get
			{
				return _porttype;
			}

			set
			{
				_porttype = value;
			}
		}
		
		public string Style
		{
			
			get
			{
				return _style;
			}

			set
			{
				_style = value;
			}
		}
		
		public string Transport
		{
			
			get
			{
				return _transport;
			}

			set
			{
				_transport = value;
			}
		}
		
		public string Verb
		{
			
			get
			{
				return _verb;
			}

			set
			{
				_verb = value;
			}
		}
	}
}
