/*
 * Stores one shared record for an operation: six text values, including a type and the input,
 * output and fault message names, held in a lazily created instance. Each setter replaces its
 * value for all callers at once, because there is only ever one object.
 */
using System;

namespace ModelData
{
	/// <summary>
	/// Summary description for PortTypeOperation.
	/// </summary>
	public class PortTypeOperation
	{
		private PortTypeOperation()
		{
		}
		private static PortTypeOperation portTypeOperation;
		private string _name = "";
		private string _documentation = "";
		private string _type = "";
		private string _inputMessage = "";
		private string _outputMessage = "";
		private string _faultMessage = "";

		/// <summary>
		/// The first read creates the object; later reads return it unchanged. To record a second
		/// operation, a caller must overwrite these fields, because this type cannot hold two
		/// records at once.
		/// </summary>
		public static PortTypeOperation PortTypeOperationInstance
		{
			get
			{
				if(portTypeOperation == null)
				{
					portTypeOperation = new PortTypeOperation();
				}
				return portTypeOperation;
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

		public string InputMessage
		{
			get
			{
				return _inputMessage;
			}

			set
			{
				_inputMessage = value;
			}
		}

		public string OutputMessage
		{
			get
			{
				return _outputMessage;
			}

			set
			{
				_outputMessage = value;
			}
		}

		public string FaultMessage
		{
			get
			{
				return _faultMessage;
			}

			set
			{
				_faultMessage = value;
			}
		}
	}
}
