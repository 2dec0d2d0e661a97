/*
 * These tests drive the administration page through the shared Site. For each table, the exported
 * CSV is checked for its download file name and its rows, then the table is cleared, the CSV is
 * imported back, and the export must come out identical. An import with no file, or with a row
 * that fails, must leave the table as it was. The stats export must list the events the search
 * pages wrote, with the client address and host. Data from other tests stays in the same site, so
 * every value carries its own prefix, such as X1-.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace CatalogManager.Tests
{
    [Collection("site")]
    public class AdministrationTests
    {
        private readonly Site site;

        public AdministrationTests(Site site)
        {
            this.site = site;
        }

        /// <summary>
        /// Export returns the raw response body, which here is the CSV and not a page, and Send
        /// records its Content-Disposition in site.Disposition.
        /// </summary>
        private string Export(string key)
        {
            return site.Open("Administration.aspx").Click("Button" + key + "Export").Html;
        }

        [Fact]
        public void ShowsTheTitleVersionAndCopyright()
        {
            Assert.Contains("<span id=\"LabelInfo\">CatalogManager 1.0.0.0 Copyright © CatalogManager</span>", site.Open("Administration.aspx").Html);
        }

        [Fact]
        public void EachTableExportsClearsAndImportsItsRowsBack()
        {
            // The double quotes in the place name check that the CSV doubles quotes inside a
            // quoted field.
            site.AddStorage("X1 \"Shelf\"");
            site.Open("SetCategory.aspx").Set("TextBoxCategory", "X1-Cat").Click("ButtonInsert");
            site.Open("SetMaybeMaker.aspx").Set("TextBoxMaker", "X1-Typo").Set("TextBoxMaybeMaker", "X1-Maker").Click("ButtonInsert");
            string no = site.AddCatalog("X1-Name", "X1-Maker", "X1-Key", "X1 \"Shelf\"", true, "X1 \"quoted\", note");
            foreach (var (key, file, row) in new[] { ("Catalog", "catalog", "\"" + no + "\",\"X1-Name\",\"X1-Maker\",\"X1-Key\",\"X1 \"\"Shelf\"\"\",\""),
                ("Storage", "storage", "\"X1 \"\"Shelf\"\"\""), ("Category", "category", "\"X1-Cat\""), ("MaybeMaker", "maybe_maker", "\"X1-Typo\",\"X1-Maker\""),
                ("Stats", "stats", "\"AddCatalog\",\"127.0.0.1\",\"localhost\",\"") })
            {
                string csv = Export(key);
                // The file name is the prefix, an underscore, eight digits, an underscore, six
                // digits, and .csv.
                Assert.Matches("^attachment; filename = " + file + "_\\d{8}_\\d{6}\\.csv$", site.Disposition);
                Assert.Contains(row, csv);
                site.Open("Administration.aspx").Click("Button" + key + "Clear");
                // A cleared table exports an empty string, with no header line.
                Assert.Equal("", Export(key));
                site.Open("Administration.aspx").Upload("Button" + key + "Import", "FileUpload" + key, csv);
                // The round trip must reproduce the export byte for byte.
                Assert.Equal(csv, Export(key));
            }
            // After the round trip, the catalog line must still have two date columns, each
            // containing a space, then True for the protect flag, then the note with its comma and
            // doubled quotes.
            Assert.Matches("^\"" + no + "\",\"X1-Name\",\"X1-Maker\",\"X1-Key\",\"X1 \"\"Shelf\"\"\",\"[^\"]+ [^\"]+\",\"[^\"]+ [^\"]+\",\"True\",\"X1 \"\"quoted\"\", note\"$",
                Regex.Match(Export("Catalog"), "^\"" + no + "\",.*$", RegexOptions.Multiline).Value.TrimEnd());
            // In the search grid, the protect checkbox shows as x and the quotes are shown
            // unescaped.
            Assert.Contains("|X1-Name|X1-Maker|X1-Key|X1 \"Shelf\"|x|X1 \"quoted\", note|", site.Search("X1-Name").Rows("GridViewCatalog")[0]);
        }

        [Fact]
        public void ImportWithNoFileOrWithARowThatFailsChangesNothing()
        {
            site.AddStorage("X2-Shelf");
            string before = Export("Storage");
            // A null csv sends the file part with an empty file name, as a browser does when no
            // file is chosen.
            site.Open("Administration.aspx").Upload("ButtonStorageImport", "FileUploadStorage", null);
            Assert.Equal(before, Export("Storage"));
            // The second line has two columns where a storage row has one, so the whole import
            // fails, and X2-New is not kept either.
            site.Open("Administration.aspx").Upload("ButtonStorageImport", "FileUploadStorage", "\"X2-New\"\n\"X2-A\",\"X2-B\"\n");
            Assert.Equal(before, Export("Storage"));
            Assert.Contains("X2-Shelf", before);
        }

        [Fact]
        public void TheStatsExportShowsTheEventsThatThePagesWrote()
        {
            site.Search("X3-Anything");
            site.Open("Default.aspx").Click("ButtonChangeDetailSearch").Click("ButtonDetailSearch");
            // Client is shared by every test, so the header is removed in finally. With it set,
            // both the address and the host are expected as unknown.
            site.Client.DefaultRequestHeaders.Add("Client-IP", "unknown");
            try
            {
                site.Search("X3-Anything");
            }
            finally
            {
                site.Client.DefaultRequestHeaders.Remove("Client-IP");
            }
            string stats = Export("Stats");
            // The line of the first simple search must be followed directly by a line that starts
            // with a number and holds DetailSearch.
            Assert.Matches("\"SimpleSearch\",\"127.0.0.1\",\"localhost\",\"[^\"]+\"\\r?\\n\"\\d+\",\"DetailSearch\"", stats);
            Assert.Contains("\"SimpleSearch\",\"unknown\",\"unknown\",", stats);
        }
    }
}
