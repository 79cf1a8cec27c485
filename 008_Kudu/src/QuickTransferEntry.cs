/*
 * Holds the name, number and default flag of one quick transfer entry, raising PropertyChanged
 * with the property name on every set, even when the value is unchanged, so bound views refresh.
 */
using System;
using System.ComponentModel;

namespace kudu {
	public class QuickTransferEntry : INotifyPropertyChanged {
		private String name;
		private String number;
		private bool isDefault;
		
		/// <summary>
		/// The constructor goes through the setters, so each assignment raises a notification,
		/// though no handler can be attached yet.
		/// </summary>
		public QuickTransferEntry( String lname, String lnumber, bool lisDefault ){
			Name = lname;
			Number = lnumber;
			Default = lisDefault;
		}

		public string Name{
			get{
				return name;
			}
			set{
				name = value;
				Notify( "Name" );
			}
		}

		public string Number{
			get{
				return number;
			}
			set{
				number = value;
				Notify( "Number" );
			}
		}

		public bool Default{
			get{
				return isDefault;
			}
			set{
				isDefault = value;
				Notify( "Default" );
			}
		}

		private PropertyChangedEventHandler mPropertyChanged; 
		/// <summary>
		/// Handlers are stored in mPropertyChanged, and adding or removing one locks on this instance.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged { 
			add { lock( this ) { mPropertyChanged += value; } }
			remove { lock( this ) { mPropertyChanged -= value; } }
		}
		protected void Notify( string name ){
			if( mPropertyChanged != null )
    			mPropertyChanged( this, new PropertyChangedEventArgs( name ) );
		}
	}
}
