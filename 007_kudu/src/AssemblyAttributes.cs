[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("kudu.Tests")]
