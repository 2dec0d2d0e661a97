/*
 * These tests drive the add, move and storage pages and read the results back through the simple
 * search grid. They check that an added catalog reports its number and file path, and that a
 * required field left empty adds nothing. They also check that the last used place is preselected,
 * that a move touches only the catalogs of the source place, that duplicates are listed once, and
 * that a place in use cannot be deleted.
 */
using System.Linq;
using Xunit;

namespace CatalogManager.Tests
{
    [Collection("site")]
    public class CatalogAndStorageTests
    {
        private readonly Site site;

        public CatalogAndStorageTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void AddedCatalogTellsItsNoAndIsFoundWithItsCategoriesFirst()
        {
            site.Open("SetCategory.aspx").Set("TextBoxCategory", "A1-Cat").Click("ButtonInsert");
            Form form = site.Open("AddCatalog.aspx").Set("TextBoxCatalogName", "A1-Name").Set("TextBoxMaker", "A1-Maker").Set("TextBoxKeyword", "A1-Key");
            // The category checkbox comes just before its value="A1-Cat", so the last name
            // attribute in the HTML before that text is the checkbox's name.
            string box = form.Html.Split("value=\"A1-Cat\"")[0].Split("name=\"").Last().Split('"')[0];
            Form added = form.Set(box, "A1-Cat").Click("ButtonAdd");
            string row = site.Search("A1-Maker").Rows("GridViewCatalog").Single();
            // Rows start with an empty cell, so index 1 is the catalog No.
            string no = row.Split('|')[1];
            Assert.Contains("カタログNo.「" + no + "」に追加しました。ファイルの保管場所は「c:\\/" + no + "」です。", added.Html);
            // The chosen category appears ahead of the keyword in the same cell, separated by a
            // space.
            Assert.Contains("|A1-Name|A1-Maker|A1-Cat A1-Key|", row);
        }

        [Fact]
        public void EmptyNameOrMakerAddsNothing()
        {
            // AddCatalog gives "" when the page shows no No. message.
            Assert.Equal("", site.AddCatalog("", "A2-Maker"));
            Assert.Equal("", site.AddCatalog("A2-Name", ""));
            Assert.Empty(site.Search("A2-").Rows("GridViewCatalog"));
        }

        [Fact]
        public void TheStorageUsedLastIsPickedAgain()
        {
            site.AddStorage("A3-First");
            site.AddStorage("A3-Second");
            site.AddCatalog("A3-Name", "A3-Maker", storage: "A3-Second");
            // Fields holds the value of the selected option, so this reads the preselected place.
            Assert.Equal("A3-Second", site.Open("AddCatalog.aspx").Fields["DropDownListStorage"]);
        }

        [Fact]
        public void MoveChangesThePlaceOfThatPlacesCatalogsOnly()
        {
            foreach (string place in new[] { "M-From", "M-To", "M-Else" }) site.AddStorage(place);
            site.AddCatalog("M-Moved", "M-Maker", storage: "M-From");
            site.AddCatalog("M-Stays", "M-Maker", storage: "M-Else");
            site.Open("MoveStorage.aspx").Set("DropDownListSourceStorage", "M-From").Set("DropDownListDestStorage", "M-To").Click("ButtonMove");
            // Only cell 2 (the name) and cell 5 (the place) of each row are kept and compared.
            Assert.Equal(new[] { "M-Moved|M-To", "M-Stays|M-Else" }, site.Search("M-Maker").Rows("GridViewCatalog").Select(r => string.Join("|", r.Split('|').Where((c, i) => i == 2 || i == 5))));
        }

        [Fact]
        public void APlaceAddedTwiceIsListedOnce()
        {
            site.AddStorage("P1-Place");
            // Assert.Single with a value passes only if exactly one row equals P1-Place.
            Assert.Single(site.AddStorage("P1-Place").Rows("GridViewStorage"), "P1-Place");
        }

        [Fact]
        public void APlaceInUseIsNotDeletedAndAFreeOneIs()
        {
            site.AddStorage("P2-Used");
            site.AddStorage("P2-Free");
            site.AddCatalog("P2-Name", "P2-Maker", storage: "P2-Used");
            Form refused = site.Open("SetStorage.aspx").Set("TextBoxStorage", "P2-Used").Click("ButtonDelete");
            Assert.Contains("保管場所に設定されているカタログがあるので削除できません。", refused.Html);
            // The refused page is still SetStorage, so the next delete is posted from it.
            Form deleted = refused.Set("TextBoxStorage", "P2-Free").Click("ButtonDelete");
            Assert.Equal(new[] { "P2-Used" }, deleted.Rows("GridViewStorage").Where(r => r.StartsWith("P2-")));
        }
    }
}
