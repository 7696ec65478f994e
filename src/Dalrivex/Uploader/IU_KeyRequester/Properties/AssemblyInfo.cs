using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("IU_KeyRequester.Tests")]
