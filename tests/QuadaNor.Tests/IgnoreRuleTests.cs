/*
 * Builds CheckIgnoreText instances against a temporary CompareRule and checks how regex, section
 * and important-string rules change a line or choose the ignored line numbers. It also drives the
 * IgnoreSetting and FileCompareSet dialogs to check input validation and how saved row ranges land
 * in the shared CompareRule. Each test that swaps CompareRule._compareRule puts the previous
 * instance back in a finally block, so tests in the shared collection don't inherit each other's
 * rules.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DifferenceEngine;
using QuadaNor;
using Xunit;

namespace QuadaNor.Tests
{
    /// <summary>
    /// The ignore and important-string rules as the compare applies them (CheckIgnoreText) and
    /// as the settings dialog stores them.
    /// </summary>
    [Collection("QuadaNor")]
    public class IgnoreRuleTests
    {
        /// <summary>
        /// Swaps in a fresh CompareRule, lets the caller fill it and builds the checker while that
        /// rule is current. The old rule is put back even if set throws, so the returned checker is
        /// used after the previous rule has been restored.
        /// </summary>
        private static CheckIgnoreText WithRule(System.Action<CompareRule> set)
        {
            CompareRule old = CompareRule._compareRule;
            CompareRule._compareRule = new CompareRule();
            try
            {
                set(CompareRule._compareRule);
                return new CheckIgnoreText();
            }
            finally
            {
                CompareRule._compareRule = old;
            }
        }

        [Fact]
        public void RegexRule_RemovesTheMatchFromTheLine()
        {
            CheckIgnoreText check = WithRule(cr => cr.Regex_Text.Add(@"\d+"));

            // The \d+ pattern removes only "42", so the spaces and the semicolon stay: "x = 42;"
            // becomes "x = ;".
            Assert.Equal("x = ;", check.TransForm("x = 42;"));
        }

        [Fact]
        public void Section_IgnoresItsLinesUpToTheClosingMarker()
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "a", "/* start", "end */", "b" });
            CheckIgnoreText check = WithRule(cr => cr.SeperateChar_Text.AddRange(new[] { "/*", "*/" }));

            Assert.Equal(new List<int> { 1, 2 }, check.CheckText(new DiffList_TextFile(file)));
        }

        [Fact]
        public void ImportantStrings_KeepEverySpanOnTheLine()
        {
            // With IgnoreCaps on, text outside the quoted spans is lowercased while A and B inside
            // them keep their case. The second span checks that more than one span per line is
            // kept.
            CheckIgnoreText check = WithRule(cr => { cr.IgnoreCaps = true; cr.SeperateChar_String.AddRange(new[] { "\"", "\"" }); });

            Assert.Equal("x \"A\" y \"B\" zz", check.TransForm("X \"A\" Y \"B\" ZZ"));
        }

        [Fact]
        public void RuleDialog_EnablesOkOnlyForTheChosenKindsValidInput()
        {
            using (IgnoreSetting dialog = new IgnoreSetting())
            {
                dialog.Show();
                dialog.Regex_Check.Checked = true;
                dialog.regexText.Text = "a+";
                Assert.True(dialog.OK.Enabled);
                dialog.charSeperate.Checked = true;
                // Turning on character separation without filling it makes the input invalid even
                // though the regex is still valid, so OK needs every checked kind to be valid.
                Assert.False(dialog.OK.Enabled);
                // A row number too large for an int is refused, not a crash.
                dialog.columnRang.Checked = true;
                dialog.startColumn.Text = "1";
                dialog.endColumn.Text = "99999999999";
                Assert.False(dialog.OK.Enabled);
            }
        }

        [Fact]
        public void SettingsDialog_SavesARuleThatSharesAValueWithAnother()
        {
            CompareRule old = CompareRule._compareRule;
            CompareRule._compareRule = new CompareRule();
            try
            {
                using (FileCompareSet dialog = new FileCompareSet())
                {
                    // The two items describe rows 1 to 5 and rows 5 to 9. The expected 1, 5, 5, 9
                    // shows the ranges are flattened into start and end pairs, with the shared 5
                    // kept twice.
                    dialog.IgnoreTextBox.Items.Add("从第 1 行到第 5 行");
                    dialog.IgnoreTextBox.Items.Add("从第 5 行到第 9 行");
                    // SerializableIgnorText is non-public, so it is called through reflection. Its
                    // result is read back through CompareRule.getInstance, which here returns the
                    // fresh instance.
                    typeof(FileCompareSet).GetMethod("SerializableIgnorText", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null);
                }
                Assert.Equal(new List<int> { 1, 5, 5, 9 }, CompareRule.getInstance().columnRang_Text);
            }
            finally
            {
                CompareRule._compareRule = old;
            }
        }
    }
}
