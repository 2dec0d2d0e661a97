/*
 * These tests drive the search page. They cover the navigation links on every page, simple search
 * by name, maker or keyword, and detail search by each field. They also cover the maker-candidate
 * link, edit and delete in the catalog grid, and paging and sorting that search again. Rows are
 * compared as the Form.Rows strings, in which cells are joined by | and the first cell is empty.
 */
using System.Linq;
using Xunit;

namespace CatalogManager.Tests
{
    [Collection("site")]
    public class SearchPageTests
    {
        private readonly Site site;

        public SearchPageTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void EveryPageLinksToTheSixPages()
        {
            // The three arrays are read by the same index: page file, link button suffix and
            // expected title. The search page's link is named SearchCatalog, although its file is
            // Default.
            string[] pages = { "Default", "AddCatalog", "MoveStorage", "SetStorage", "SetCategory", "SetMaybeMaker" };
            string[] links = { "SearchCatalog", "AddCatalog", "MoveStorage", "SetStorage", "SetCategory", "SetMaybeMaker" };
            string[] titles = { "カタログ検索", "カタログ追加", "保管場所の移動", "保管場所の設定", "カテゴリの設定", "メーカー候補の設定" };
            // Administration is tested as a page to link from, but it is not one of the link
            // targets.
            foreach (string from in pages.Append("Administration"))
            {
                Form form = site.Open(from + ".aspx");
                for (int i = 0; i < pages.Length; i++)
                    Assert.Matches("<title>\\s*" + titles[i] + "\\s*</title>", form.PostBack("LinkButton" + links[i], "", pages[i] + ".aspx").Html);
            }
        }

        [Fact]
        public void SimpleSearchFindsByNameMakerAndKeywordAndClears()
        {
            string no = site.AddCatalog("S1-Name", "S1-Maker", "S1-Key");
            site.AddCatalog("S1-Other", "Someone");
            foreach (string text in new[] { "S1-Name", "S1-Maker", "S1-Key" })
            {
                Form result = site.Search(text);
                // Each row is cut right after "|S1-Key" (7 characters) to drop the varying
                // columns. Only the S1 catalog may match.
                Assert.Equal(new[] { "|" + no + "|S1-Name|S1-Maker|S1-Key" }, result.Rows("GridViewCatalog").Select(r => r.Substring(0, r.IndexOf("|S1-Key") + 7)));
                Assert.Contains("<a href=\"http://" + no + "\">" + no + "</a>", result.Html);
                Assert.Equal("", result.Click("ButtonSimpleClear").Fields["TextBoxCatalogNameMakerKeyword"]);
            }
            // The search page shows this path text literally, with no number filled in.
            Assert.Contains("ファイルの保管場所は「c:\\+\"カタログNo.\"」です。", site.Open("Default.aspx").Html);
        }

        [Fact]
        public void DetailSearchNarrowsByEachField()
        {
            site.AddStorage("S2-Shelf");
            site.AddStorage("S2-Other");
            string first = site.AddCatalog("S2-First", "S2-Maker", "S2-Red", "S2-Shelf", true, "S2-Note");
            string second = site.AddCatalog("S2-Second", "S2-Maker", "S2-Blue", "S2-Other");
            // The local function reopens the search page each time, switches to detail mode and
            // fixes the maker, so only the two S2 catalogs can match.
            Form Detail() => site.Open("Default.aspx").Click("ButtonChangeDetailSearch").Set("TextBoxMaker", "S2-Maker");
            Assert.Equal(2, Detail().Click("ButtonDetailSearch").Rows("GridViewCatalog").Count);
            // Each tuple adds one field and names the single catalog expected. Second matches part
            // of a name. Protect 1 finds the protected catalog, and 0 the other one.
            foreach (var (field, value, no) in new[] { ("TextBoxCatalogNo", first, first), ("TextBoxCatalogName", "Second", second),
                ("TextBoxKeyword", "Red", first), ("DropDownListStorage", "S2-Shelf", first), ("DropDownListProtect", "1", first),
                ("DropDownListProtect", "0", second), ("TextBoxNote", "S2-Note", first) })
            {
                Form result = Detail().Set(field, value).Click("ButtonDetailSearch");
                Assert.Equal(new[] { no }, result.Rows("GridViewCatalog").Select(r => r.Split('|')[1]));
            }
            // The maker is now picked from the drop-down list instead of typed.
            Form picked = Detail().Set("TextBoxMaker", "").Set("DropDownListMaker", "S2-Maker").Click("ButtonDetailSearch");
            Assert.Equal(2, picked.Rows("GridViewCatalog").Count);
            Form cleared = picked.Click("ButtonDetailClear");
            // A select with no selected option reads as its first option, so "" here means the
            // lists were reset.
            Assert.Equal(new[] { "", "", "" }, new[] { "TextBoxMaker", "DropDownListMaker", "DropDownListProtect" }.Select(f => cleared.Fields[f]));
            // The simple search box only appears once the page is switched back to simple mode.
            Assert.Contains("TextBoxCatalogNameMakerKeyword", cleared.Click("ButtonChangeSimpleSearch").Fields.Keys);
        }

        [Fact]
        public void MaybeMakerLinkSearchesAgainWithTheLikelyMaker()
        {
            site.AddCatalog("S3-Catalog", "S3-Real");
            site.Open("SetMaybeMaker.aspx").Set("TextBoxMaker", "S3-Typo").Set("TextBoxMaybeMaker", "S3-Real").Click("ButtonInsert");
            Form result = site.Search("S3-Typo");
            // The typed maker finds nothing, and the page offers the likely maker instead.
            Assert.Empty(result.Rows("GridViewCatalog"));
            Assert.Contains("メーカーを「S3-Real」にして再検索", result.Html);
            // The link fills the box with S3-Real and searches again.
            Form again = result.PostBack("LinkButtonMaybeMaker");
            Assert.Equal("S3-Real", again.Fields["TextBoxCatalogNameMakerKeyword"]);
            Assert.Contains("S3-Catalog", again.Rows("GridViewCatalog").Single());
        }

        [Fact]
        public void EditAndUpdateChangesTheRow()
        {
            string no = site.AddCatalog("S4-Before", "S4-Maker");
            // The GridView names its first data row ctl02, after the header row ctl01.
            Form editing = site.Search("S4-Maker").Click("GridViewCatalog$ctl02$ButtonEdit");
            // As the updated row shows, ctl01 in the edit row is the name box and ctl05 is the
            // protect checkbox.
            Form updated = editing.Set("GridViewCatalog$ctl02$ctl01", "S4-After").Set("GridViewCatalog$ctl02$ctl05", "on").Click("GridViewCatalog$ctl02$ButtonUpdate");
            Assert.StartsWith("|" + no + "|S4-After|S4-Maker|||x|", updated.Rows("GridViewCatalog").Single());
            Assert.Contains("S4-After", site.Search("S4-Maker").Rows("GridViewCatalog").Single());
        }

        [Fact]
        public void DeleteIsRefusedForAProtectedCatalogAndDoneForAnother()
        {
            site.AddCatalog("S5-A-Kept", "S5-Maker", protect: true);
            site.AddCatalog("S5-B-Gone", "S5-Maker");
            Form result = site.Search("S5-Maker");
            // Both clicks post from the same result page, so row ctl03 is still S5-B-Gone when it
            // is deleted. Row ctl02 is protected and is kept.
            result.Click("GridViewCatalog$ctl02$ButtonDelete");
            result.Click("GridViewCatalog$ctl03$ButtonDelete");
            Assert.Contains("S5-A-Kept", site.Search("S5-Maker").Rows("GridViewCatalog").Single());
        }

        [Fact]
        public void PagingAndSortingSearchAgain()
        {
            for (int i = 10; i < 31; i++) site.AddCatalog("S6-" + i, "S6-Maker");
            Form result = site.Search("S6-Maker");
            // Twenty-one catalogs match, and the first page shows 20 of them.
            Assert.Equal(20, result.Rows("GridViewCatalog").Count);
            // The second page holds only the 21st, S6-30.
            Assert.Contains("S6-30", result.PostBack("GridViewCatalog", "Page$2").Rows("GridViewCatalog").Single());
            // The second sort on the same column reverses the order, so S6-30 comes first.
            Form sorted = result.PostBack("GridViewCatalog", "Sort$CatalogName").PostBack("GridViewCatalog", "Sort$CatalogName");
            Assert.Contains("S6-30", sorted.Rows("GridViewCatalog").First());
        }
    }
}
