using Xunit;

namespace CatalogManager.Tests
{
    [Collection("site")]
    public class AutoCompleteTests
    {
        private readonly Site site;

        public AutoCompleteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void CompletesMakersContainingTheTextMostFrequentFirst()
        {
            site.Sql("INSERT INTO TableCatalog (CatalogNo, CatalogName, Maker) VALUES (101, 'a', 'Zeta Works'), (102, 'b', 'Zeta Audio'), (103, 'c', 'Zeta Audio'), (104, 'd', 'Other')");
            Assert.Equal("{\"d\":[\"Zeta Audio\",\"Zeta Works\"]}", site.Completions("eta", 10));
            Assert.Equal("{\"d\":[\"Zeta Audio\"]}", site.Completions("eta", 1));
        }
    }
}
