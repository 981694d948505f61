using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("TeltaNor.Tests.StartFirst", "TeltaNor.Tests")]

namespace TeltaNor.Tests
{
    /// <summary>The tests share one started app: the start's own tests run first, while its prompt is still up.</summary>
    public class StartFirst : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections) =>
            testCollections.OrderBy(o => o.DisplayName.Contains(nameof(StartTests)) ? 0 : 1).ThenBy(o => o.DisplayName);
    }
}
