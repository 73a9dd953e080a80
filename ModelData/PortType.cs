/*
 * Stores one shared record with a name, documentation and two operation lists. The record is
 * created on first read of PortTypeInstance and reused by every later caller.
 */
using System.Collections;

namespace ModelData
{
	/// <summary>
	/// Summary description for PortType.
	/// </summary>
	public class PortType
	{
		private PortType()
		{
		}
		/// <summary>
		/// Stays null until the first read of PortTypeInstance; after that it is never cleared, so
		/// the object keeps its data for the rest of the run.
		/// </summary>
		private static PortType portType;
		private string _name = "";
		private string _documentation = "";
		private ArrayList _operationName;
		private ArrayList _operationDoc;
		
		public static PortType PortTypeInstance
		{
			get
			{
				if(portType == null)
				{
					portType = new PortType();
				}
				return portType;
			}
		}

		public ArrayList OperationName
		{
			get
			{
				if(_operationName == null)
				{
					_operationName = new ArrayList();
				}
				return _operationName;
			}
		}

		public ArrayList OperationDoc
		{
			get
			{
				if(_operationDoc == null)
				{
					_operationDoc = new ArrayList();
				}
				return _operationDoc;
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
	}
}
