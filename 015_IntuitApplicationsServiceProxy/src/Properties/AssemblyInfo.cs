using System.Runtime.CompilerServices;

// The tests reach the proxies behind ServiceProxyFactory's signature check.
[assembly: InternalsVisibleTo("OBIR.Tests")]
