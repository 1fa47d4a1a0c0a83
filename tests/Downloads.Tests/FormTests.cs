using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace downloads
{
    public class FormTests : IDisposable
    {
        private readonly Form1 form = new Form1();
        private readonly string log = Path.GetTempFileName();

        public FormTests()
        {
            File.Delete(SettingsFile);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            File.Delete(log);
            File.Delete(SettingsFile);
        }

        private static string SettingsFile => My.MyProject.Application.Info.DirectoryPath + "\\ZendevexDL_settings";

        private static string Line(string ip, string request, int status = 200, string agent = "Mozilla/5.0")
        {
            return ip + " - - [14/Dec/2026:10:00:00 +0000] \"" + request + " HTTP/1.1\" " + status + " 512 \"-\" \"" + agent + "\"";
        }

        private string Analyse(params string[] lines)
        {
            File.WriteAllText(log, string.Join("\n", lines) + "\n");
            form.OpenFileDialog1.FileName = log;
            form.run();
            return form.RichTextBox1.Text;
        }

        [Fact]
        public void Start_ShowsTheSavedListWithNamesOnlyChosen()
        {
            File.WriteAllText(SettingsFile, "mp3 ogg");
            using var started = new Form1();
            started.Show();
            Application.DoEvents();
            Assert.Equal("mp3 ogg", started.TextBox1.Text);
            Assert.Equal("names only", started.ComboBox1.Text);
            Assert.Same(started.Button1, started.ActiveControl);
        }

        [Fact]
        public void Analyse_ListsDownloadsCategoriesAndSubGroupsMostFirst()
        {
            var text = Analyse(Line("1.1.1.1", "GET /files/Pack.ZIP"), Line("2.2.2.2", "GET /files/app.exe"),
                Line("3.3.3.3", "GET /files/app.exe"), Line("4.4.4.4", "GET /docs/read.pdf"));
            Assert.StartsWith("Analysing " + log + "\n", text);
            Assert.Contains("ALL DOWNLOADS\n\n2\tapp.exe\n1\tPack.ZIP\n1\tread.pdf\n", text);
            Assert.Contains("CATEGORIES\n\n2\t.exe\n1\t.zip\n1\t.pdf\n4\tTOTAL\n", text);
            Assert.Contains("SUB GROUPS\n\n2\t.EXE\n2\tapp.exe\n\n\n1\t.ZIP\n1\tPack.ZIP\n\n\n1\t.PDF\n1\tread.pdf\n", text);
        }

        [Fact]
        public void ReRun_AnalysesTheSameFileWithTheOptionsAsTheyAreNow()
        {
            Analyse(Line("1.1.1.1", "GET /files/app.exe", agent: "Googlebot/2.1"));
            form.CheckBox1.Checked = false;
            form.Button4.PerformClick();
            Assert.Contains("ALL DOWNLOADS\n\n1\tapp.exe\n", form.RichTextBox1.Text);
        }

        [Fact]
        public void SaveThenLoad_BringsBackTheList_AndLoadWithoutAFileGivesTheDefault()
        {
            form.TextBox1.Text = "mp3 ogg";
            form.Button2.PerformClick();
            form.TextBox1.Text = "changed";
            form.Button5.PerformClick();
            Assert.Equal("mp3 ogg", form.TextBox1.Text);
            File.Delete(SettingsFile);
            form.Button5.PerformClick();
            Assert.Equal("exe zip lha prg mp3 flac pdf docx rtf", form.TextBox1.Text);
        }

        [Fact]
        public void Find_SelectsTheNextMatchInAnyCase_WrapsToTheStart_AndKeepsTheSelectionWhenNothingIsFound()
        {
            form.RichTextBox1.Text = "alpha beta ALPHA gamma";
            form.TextBox2.Text = "Alpha";
            form.Button3.PerformClick();
            Assert.Equal(11, form.RichTextBox1.SelectionStart);
            Assert.Equal("ALPHA", form.RichTextBox1.SelectedText);
            form.Button3.PerformClick();
            Assert.Equal(0, form.RichTextBox1.SelectionStart);
            form.TextBox2.Text = "delta";
            form.Button3.PerformClick();
            Assert.Equal("alpha", form.RichTextBox1.SelectedText);
        }

        [Fact]
        public void CategoriesAndDoubleClickingAnExtension_SelectTheirHeadings()
        {
            var text = Analyse(Line("1.1.1.1", "GET /files/pack.zip"));
            form.Button6.PerformClick();
            Assert.Equal("\nCATEGORIES\n", form.RichTextBox1.SelectedText);
            form.TextBox1.Select(form.TextBox1.Text.IndexOf("zip"), 3);
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form.TextBox1, new object[] { EventArgs.Empty });
            Assert.Equal(text.IndexOf("1\t.ZIP") + 1, form.RichTextBox1.SelectionStart);
            Assert.Equal("\t.ZIP", form.RichTextBox1.SelectedText);
        }

        [Fact]
        public void OnlyGetRequestsCount_UnderTheNormalisedExtensionList()
        {
            form.TextBox1.Text = "  EXE   .zip ";
            var text = Analyse(Line("1.1.1.1", "GET /files/App.EXE"), Line("2.2.2.2", "HEAD /files/app.exe"),
                Line("3.3.3.3", "POST /files/pack.zip"), Line("4.4.4.4", "GET /files/pack.zip"));
            Assert.Equal("EXE .zip", form.TextBox1.Text);
            Assert.Contains("CATEGORIES\n\n1\t.exe\n1\t.zip\n2\tTOTAL\n", text);
        }

        [Fact]
        public void Filters_DropAndCountTheirLines_AndUncheckedLetThemThrough()
        {
            string[] lines =
            {
                Line("1.1.1.1", "GET /a.exe"), Line("1.1.1.1", "GET /a.exe"), Line("2.2.2.2", "GET /a.exe"),
                Line("2.2.2.2", "GET /a.exe"), Line("3.3.3.3", "GET /a.exe", agent: "Googlebot/2.1"),
                Line("4.4.4.4", "GET /a.exe", agent: "ExampleCrawler"), Line("5.5.5.5", "GET /a.exe", agent: "Web Spider"),
                Line("6.6.6.6", "GET /a.exe", 404), Line("7.7.7.7", "GET /a.exe", 503)
            };
            var text = Analyse(lines);
            Assert.Contains("Ignored bot results: 3\nIgnored duplicate results: 2\nIgnored error results: 2\n" +
                            "Removed results totally: 7\n", text);
            Assert.Contains("ALL DOWNLOADS\n\n2\ta.exe\n", text);
            form.CheckBox1.Checked = false;
            form.CheckBox2.Checked = false;
            form.CheckBox3.Checked = false;
            text = Analyse(lines);
            Assert.DoesNotContain("Ignored", text);
            Assert.Contains("ALL DOWNLOADS\n\n9\ta.exe\n", text);
            form.CheckBox1.Checked = true;
            text = Analyse(Line("3.3.3.3", "GET /a.exe", agent: "Googlebot/2.1") + "\r");
            Assert.Contains("Ignored bot results: 1\n", text);
        }

        [Fact]
        public void OnlyContaining_KeepsJustTheLinesHoldingThatText()
        {
            form.TextBox3.Text = "/Music/";
            var text = Analyse(Line("1.1.1.1", "GET /music/song.mp3"), Line("2.2.2.2", "GET /files/app.exe"));
            Assert.Contains("ALL DOWNLOADS\n\n1\tsong.mp3\n\n", text);
        }

        [Fact]
        public void PathModes_GiveHttpAddresses_WwwAddedWhereMissing()
        {
            string[] lines = { Line("1.1.1.1", "GET http://example.com/files/app.exe"), Line("2.2.2.2", "GET http://www.example.com/pack.zip") };
            form.ComboBox1.SelectedIndex = 1;
            Assert.Contains("1\thttp://example.com/files/app.exe\n1\thttp://www.example.com/pack.zip\n", Analyse(lines));
            form.ComboBox1.SelectedIndex = 2;
            Assert.Contains("1\thttp://www.example.com/files/app.exe\n1\thttp://www.example.com/pack.zip\n", Analyse(lines));
        }

        [Fact]
        public void MoreThan3000DifferentFiles_AreAllCounted()
        {
            var text = Analyse(Enumerable.Range(0, 3002).Select(i => Line("1.1.1.1", "GET /f" + i + ".zip")).ToArray());
            Assert.Contains("\n1\tf3001.zip\n", text);
            Assert.Contains("3002\t.zip\n", text);
        }
    }
}
