/*
 * Carries the parameters of one directory query in one of two modes: a free-form query string, or
 * separate field values such as names, title, department, telephone number and city.
 * QueryStringSet tells a consumer which constructor built the object. The fields of the unused
 * mode hold empty strings.
 */
namespace kudu
{
    public class DirectoryQueryCommandArg
    {
        //
        // Constructor for queries based on first name, last name.
        //   
        public DirectoryQueryCommandArg(string firstName, string lastName, string title, string department, string telNo, string city)
        {
            // Field-based mode sets QueryStringSet to false and QueryString to empty. Each field
            // argument is stored exactly as given, including null.
            _queryString = false;
            _query = "";
            _firstName = firstName;
            _lastName = lastName;
            _title = title;
            _department = department;
            _telNo = telNo;
            _city = city;
        }

        //
        // Constructor for queries based on query strings.
        public DirectoryQueryCommandArg(string queryString)
        {
            // Query-string mode blanks every field to an empty string. The query string itself is
            // stored as given, even if null.
            _queryString = true;
            _query = queryString;
            _firstName = "";
            _lastName = "";
            _title = "";
            _department = "";
            _telNo = "";
            _city = "";
        }

        public bool QueryStringSet
        {
            get { return _queryString; }
        }
        public string QueryString
        {
            get { return _query; }
        }
        public string FirstName
        {
            get { return _firstName; }
        }
        public string LastName
        {
            get { return _lastName; }
        }
        public string Title
        {
            get { return _title; }
        }
        public string Department
        {
            get { return _department; }
        }
        public string TelNo
        {
            get { return _telNo; }
        }
        public string City
        {
            get { return _city; }
        }

        private bool _queryString;
        private string _query;
        private string _firstName;
        private string _lastName;
        private string _title;
        private string _department;
        private string _telNo;
        private string _city;
    }
}
