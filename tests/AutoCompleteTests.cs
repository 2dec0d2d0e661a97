/*
 * Posts to the maker completion service and checks that it returns makers containing the text, the
 * most used first, cut to the requested count.
 */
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
            site.AddCatalog("a", "Zeta Works");
            site.AddCatalog("b", "Zeta Audio");
            site.AddCatalog("c", "Zeta Audio");
            site.AddCatalog("d", "Other");
            // Zeta Audio has two catalogs, so it comes before Zeta Works. Other lacks eta. The
            // list comes wrapped in d.
            Assert.Equal("{\"d\":[\"Zeta Audio\",\"Zeta Works\"]}", site.Completions("eta", 10));
            Assert.Equal("{\"d\":[\"Zeta Audio\"]}", site.Completions("eta", 1));
        }
    }
}
