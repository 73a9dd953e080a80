/*
 * Stores one shared message record: a name, documentation, and three part lists that are created
 * on first access. Every reader of MessageInstance works on the same object, so earlier values
 * stay in place until they are replaced.
 */
using System.Collections;

namespace ModelData
{
	/// <summary>
	/// Summary description for Message.
	/// </summary>
	public class Message
	{
		private Message()
		{
		}

		private static Message message;
		private string _name = "";
		private string _documentation = "";
		private ArrayList _partName;
		private ArrayList _partElement;
		private ArrayList _partDoc;
		
		public static Message MessageInstance
		{
			get
			{
				if(message == null)
				{
					message = new Message();
				}
				return message;
			}
		}

		/// <summary>
		/// The three part lists are independent and hold untyped objects. Adding to one does not
		/// add to the others, and readers must cast each entry they read.
		/// </summary>
		public ArrayList PartName
		{
			get
			{
				if(_partName == null)
				{
					_partName = new ArrayList();
				}
				return _partName;
			}
		}

		public ArrayList PartElement
		{
			get
			{
				if(_partElement == null)
				{
					_partElement = new ArrayList();
				}
				return _partElement;
			}
		}

		public ArrayList PartDoc
		{
			get
			{
				if(_partDoc == null)
				{
					_partDoc = new ArrayList();
				}
				return _partDoc;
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
