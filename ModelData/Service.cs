/*
 * Stores one shared service record: a name, documentation, and four port lists that are created on
 * first read. The record is reached only through ServiceInstance, which creates the object once
 * and then returns the same object to every caller.
 */
using System.Collections;

namespace ModelData
{
	/// <summary>
	/// Summary description for Service.
	/// </summary>
	public class Service
	{
		private Service()
		{
		}

		private static Service service;
		private string _name = "";
		private string _documentation = "";
		private ArrayList _portName;
		private ArrayList _portBinding;
		private ArrayList _portAddress;
		private ArrayList _portDoc;

		public static Service ServiceInstance
		{
			get
			{
				if(service == null)
				{
					service = new Service();
				}
				return service;
			}
		}

		/// <summary>
		/// Each port list is created on its own first read and returned by reference. Nothing ties
		/// its entries to the entries of the other three lists, so a caller that reads them by
		/// matching index must add to all four lists in step.
		/// </summary>
		public ArrayList PortName
		{
			get
			{
				if(_portName == null)
				{
					_portName = new ArrayList();
				}
				return _portName;
			}
		}

		public ArrayList PortBinding
		{
			get
			{
				if(_portBinding == null)
				{
					_portBinding = new ArrayList();
				}
				return _portBinding;
			}
		}

		public ArrayList PortAddress
		{
			get
			{
				if(_portAddress == null)
				{
					_portAddress = new ArrayList();
				}
				return _portAddress;
			}
		}

		public ArrayList PortDoc
		{
			get
			{
				if(_portDoc == null)
				{
					_portDoc = new ArrayList();
				}
				return _portDoc;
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
