using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("WinKart.Tests.ApiLast", "WinKart.Tests")]

namespace WinKart.Tests
{
    /// <summary>
    /// Runs the API's tests last: its controllers build the SOAP client of WinKartService, and under Mono that hands
    /// this test process's configuration to System.Web, which outside a site has no appSettings.
    /// </summary>
    public class ApiLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName.Contains(nameof(WebKartApiTests)));
        }
    }
}
