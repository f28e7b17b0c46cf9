/*
 * Change-notifying log entry that holds a vendor user id and five strings: the formatted message,
 * a source name, an entity, an entity source and a type. Each setter skips a value that is equal
 * by ordinal string comparison. Otherwise it stores the value and calls the inherited
 * OnPropertyChanged with the property's name, so notifications fire once per real change.
 */
using System;

using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities
{
	public class Log : BaseDomain
    {
		int _IdVendedorUsuario;
		public  int IdVendedorUsuario
		{
			get { return _IdVendedorUsuario; }
			set 
			{
				if(_IdVendedorUsuario == value)
				{
					return;
				}
				
				_IdVendedorUsuario = value;
				OnPropertyChanged("IdVendedorUsuario");
			}
		}

		string _FormattedMessage;
		public  string FormattedMessage
		{
			get { return _FormattedMessage; }
			set 
			{
				// Null and empty strings compare unequal, so replacing one with the other counts
				// as a change.
				if(string.Equals(_FormattedMessage , value))
				{
					return;
				}
				
				_FormattedMessage = value;
				OnPropertyChanged("FormattedMessage");
			}
		}

		string _SourceName;
		public  string SourceName
		{
			get { return _SourceName; }
			set 
			{
				if(string.Equals(_SourceName , value))
				{
					return;
				}
				
				_SourceName = value;
				OnPropertyChanged("SourceName");
			}
		}

		string _Entity;
		public  string Entity
		{
			get { return _Entity; }
			set 
			{
				if(string.Equals(_Entity , value))
				{
					return;
				}
				
				_Entity = value;
				OnPropertyChanged("Entity");
			}
		}

		string _EntitySource;
		public  string EntitySource
		{
			get { return _EntitySource; }
			set 
			{
				if(string.Equals(_EntitySource , value))
				{
					return;
				}
				
				_EntitySource = value;
				OnPropertyChanged("EntitySource");
			}
		}

		string _Type;
		public  string Type
		{
			get { return _Type; }
			set 
			{
				if(string.Equals(_Type , value))
				{
					return;
				}
				
				_Type = value;
				OnPropertyChanged("Type");
			}
		}
    }
}
