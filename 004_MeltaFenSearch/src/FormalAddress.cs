/*
 * Splits an address string of the form scheme:name@host;options into its four parts. The parsing
 * constructor strips the scheme at the first colon, then the options from the first semicolon,
 * then the host after the first @, and what remains is the name. Each helper stores its part in a
 * field and returns the rest.
 */
using System;

namespace MeltaFen.Search
{
	internal class FormalAddress
	{
		public FormalAddress()
		{
            scheme = string.Empty;
            name = string.Empty;
            host = string.Empty;
			options = string.Empty;
		}

        string scheme;
        string name;
        string host;
        string options;

		private string GetScheme(string addr)
		{
			int indexOf = addr.IndexOf(':');
			if(indexOf >= 0){
                this.scheme = addr.Substring(0, indexOf);
				return addr.Substring(indexOf + 1);
			}else{
                this.scheme = string.Empty;
				return addr;
			}
		}

		private string GetOptions(string addr)
		{
			int indexOf = addr.IndexOf(';');
			if(indexOf >= 0){
                this.options = addr.Substring(indexOf);
				return addr.Substring(0, indexOf);
			}else{
                this.options = string.Empty;
				return addr;
			}
		}
		
		private string GetHost(string addr)
		{
			int indexOf = addr.IndexOf('@');
			if(indexOf >= 0){
                this.host = addr.Substring(indexOf + 1);
				return addr.Substring(0, indexOf);
			}else{
                this.host = string.Empty;
				return addr;
			}
		}

		public FormalAddress(string addr)
		{
			addr = GetScheme(addr);
			addr = GetOptions(addr);
			this.name = GetHost(addr);
		}

		public string Scheme{
            get { return scheme; }
            set { this.scheme = value; }
		}

		public string Name{
            get { return this.name; }
            set { this.name = value; }
		}

		public string Host{
            get { return this.host; }
            set { this.host = value; }
		}

		public string Options{
            get { return this.options; }
            set { this.options = value; }
		}

		public string NameAndHost{
			// The @ is left out when there is no host.
			get { return (this.host.Length > 0 ? this.name + "@" + this.host : this.name); }
		}
	}
}
