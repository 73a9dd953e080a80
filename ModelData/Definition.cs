/*
 * Stores a single shared definition record: a name, documentation, a target namespace and two
 * prefix lists. The record is created lazily through DefinitionInstance, and callers fill it by
 * setting its properties and adding to its lists.
 */
using System.Collections;

namespace ModelData
{
	/// <summary>
	/// Summary description for Definition.
	/// </summary>
	public class Definition
	{
		private Definition()
		{
		}

		private static Definition definition;
		private string _name = "";
		private string _documentation = "";
		private string _targetNamespace = "";
		private ArrayList _prefix;
		private ArrayList _prefixNamespace;
	
		public static Definition DefinitionInstance
		{
			get
			{
				if(definition == null)
				{
					definition = new Definition();
				}
				return definition;
			}
		}

		/// <summary>
		/// Prefix and PrefixNamespace are separate lists. Nothing here keeps their counts or their
		/// order matched, so callers that pair entries by index must add to both together.
		/// </summary>
		public ArrayList Prefix
		{
			get
			{
				if(_prefix == null)
				{
					_prefix = new ArrayList();
				}
				return _prefix;
			}
		}

		public ArrayList PrefixNamespace
		{
			get
			{
				if(_prefixNamespace == null)
				{
					_prefixNamespace = new ArrayList();
				}
				return _prefixNamespace;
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

		public string TargetNamespace
		{
			get
			{
				return _targetNamespace;
			}

			set
			{
				_targetNamespace = value;
			}
		}
	}
}
