/*
 * Keeps one shared record of eight text values for an operation, made on first read of
 * BindingOperationInstance. There are no lists here. Each property only stores and returns its
 * field, so a new set overwrites the last value for every caller.
 */
namespace ModelData
{
	/// <summary>
	/// Summary description for BindingOperation.
	/// </summary>
	public class BindingOperation
	{
		/// <summary>
		/// Private, so the static property is the only way to create the object.
		/// </summary>
		private BindingOperation()
		{
		}

		private static BindingOperation bindingOperation;
		private string _name = "";
		private string _documentation = "";
		private string _soapaction = "";
		private string _style = "";
		private string _location = "";
		private string _input = "";
		private string _output = "";
		private string _fault = "";

		/// <summary>
		/// On the first read, this creates the object; later reads return that same object, so
		/// earlier values are still present.
		/// </summary>
		public static BindingOperation BindingOperationInstance
		{
			get
			{
				if(bindingOperation == null)
				{
					bindingOperation = new BindingOperation();
				}
				return bindingOperation;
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

		public string SoapAction
		{
			get
			{
				return _soapaction;
			}

			set
			{
				_soapaction = value;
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

		public string Location
		{
			get
			{
				return _location;
			}

			set
			{
				_location = value;
			}
		}

		public string Input
		{
			get
			{
				return _input;
			}

			set
			{
				_input = value;
			}
		}

		public string Output
		{
			get
			{
				return _output;
			}

			set
			{
				_output = value;
			}
		}

		public string Fault
		{
			get
			{
				return _fault;
			}

			set
			{
				_fault = value;
			}
		}
	}
}
