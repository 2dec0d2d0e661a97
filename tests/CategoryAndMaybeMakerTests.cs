/*
 * These tests drive the category page and the maker-candidate page. A maker-candidate pair links a
 * maker as typed to a likely maker. Both boxes accept % patterns, and after an insert or a clear
 * both boxes show %. The category tests also check that the add page offers only the categories
 * that exist.
 */
using System.Linq;
using Xunit;

namespace CatalogManager.Tests
{
    [Collection("site")]
    public class CategoryAndMaybeMakerTests
    {
        private readonly Site site;

        public CategoryAndMaybeMakerTests(Site site)
        {
            this.site = site;
        }

        private Form Category(string button, string category)
        {
            return site.Open("SetCategory.aspx").Set("TextBoxCategory", category).Click(button);
        }

        [Fact]
        public void ACategoryAddedTwiceIsListedOnceAndOfferedOnTheAddPage()
        {
            Category("ButtonInsert", "C1-Cat");
            // Inserting the same category a second time must not add a second row.
            Assert.Single(Category("ButtonInsert", "C1-Cat").Rows("GridViewCategory"), "C1-Cat");
            Assert.Contains("value=\"C1-Cat\"", site.Open("AddCatalog.aspx").Html);
        }

        [Fact]
        public void ADeletedCategoryIsGone()
        {
            Category("ButtonInsert", "C2-Cat");
            Assert.DoesNotContain("C2-Cat", Category("ButtonDelete", "C2-Cat").Rows("GridViewCategory"));
            Assert.DoesNotContain("C2-Cat", site.Open("AddCatalog.aspx").Html);
        }

        private Form Pairs(string button, string maker, string maybeMaker)
        {
            return site.Open("SetMaybeMaker.aspx").Set("TextBoxMaker", maker).Set("TextBoxMaybeMaker", maybeMaker).Click(button);
        }

        [Fact]
        public void APairAddedIsFoundByAPatternAndNotByAnother()
        {
            Form added = Pairs("ButtonInsert", "Y1-Typo", "Y1-Real");
            // After an insert, both boxes are reset to %.
            Assert.Equal(new[] { "%", "%" }, new[] { added.Fields["TextBoxMaker"], added.Fields["TextBoxMaybeMaker"] });
            // Each box is matched as its own pattern, so both must match for a pair to be listed.
            Assert.Equal(new[] { "Y1-Typo|Y1-Real" }, Pairs("ButtonSearch", "Y1-%", "%Real").Rows("GridViewMaybeMaker"));
            Assert.Empty(Pairs("ButtonSearch", "Y1-%", "%Other").Rows("GridViewMaybeMaker"));
            // A pair whose likely maker is % is not stored, so the next search still finds one
            // pair.
            Pairs("ButtonInsert", "Y1-None", "%");
            Assert.Single(Pairs("ButtonSearch", "Y1-%", "%").Rows("GridViewMaybeMaker"));
            // Clear resets both boxes to % whatever they held.
            Form cleared = Pairs("ButtonClear", "Y1-%", "x");
            Assert.Equal(new[] { "%", "%" }, new[] { cleared.Fields["TextBoxMaker"], cleared.Fields["TextBoxMaybeMaker"] });
        }

        [Fact]
        public void DeleteWithBothPercentDeletesNothingAndWithAPatternTheMatches()
        {
            Pairs("ButtonInsert", "Y2-A", "Y2-Real");
            Pairs("ButtonInsert", "Y2-B", "Y2-Real");
            Pairs("ButtonInsert", "Y2-C", "Y2-Other");
            // Both boxes at % would match every pair, yet nothing is deleted, so all three pairs
            // remain.
            Pairs("ButtonDelete", "%", "%");
            Assert.Equal(3, Pairs("ButtonSearch", "Y2-%", "%").Rows("GridViewMaybeMaker").Count);
            // The maker % with Y2-Real removes both Y2-Real pairs and leaves Y2-C.
            Pairs("ButtonDelete", "%", "Y2-Real");
            Assert.Equal(new[] { "Y2-C|Y2-Other" }, Pairs("ButtonSearch", "Y2-%", "%").Rows("GridViewMaybeMaker"));
        }
    }
}
