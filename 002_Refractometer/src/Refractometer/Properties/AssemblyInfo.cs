using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Refractometer.Tests")]
