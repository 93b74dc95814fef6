/*
 * Runs a settings dialog that moves comparison options between the process-wide singletons
 * CompareRule, FileColorSet and SomeElseSet and the controls on four tabs. On Load, each
 * singleton's Load is called and its values are pushed into checkboxes, list boxes, colour list
 * views and combo boxes. On OK, the Serializable* and SaveSetting methods copy the controls back
 * into the singletons, and then each singleton's Save is called. Rule lists are shown as display
 * strings built from fixed Chinese marker phrases, and the Get* parsers recover the parts from
 * those strings, so the display format and the parsers must change together. The delete buttons
 * edit the singleton lists at once, while list box contents are merged into them only when OK
 * runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace QuadaNor {
    /// <summary>
    /// Its fields marked public (status, IsIgnoreText, selectText, the parsed parts and the two
    /// rule list boxes) can be read by other classes. The IgnoreSetting dialogs it opens receive
    /// this form as their owner.
    /// </summary>
    public class FileCompareSet : Form {
        /// <summary>
        /// Set to "New" by the new buttons and to "Edit" by the edit buttons, just before an
        /// IgnoreSetting dialog is shown. No other value is assigned in this class.
        /// </summary>
        public string status;
        /// <summary>
        /// Together with endChar, regexText, startRow and endRow, this is a scratch output of the
        /// Get* parsers. Each parse overwrites it and callers read it straight afterwards, so a
        /// parse of the current text must come before every read.
        /// </summary>
        public string startChar;
        public string endChar;
        public string regexText;
        public int startRow;
        public int endRow;
        private Panel panel1;
        private Button Cancel;
        private Button OK;
        private Button help;
        public TabControl Rules;
        public TabPage Normal;
        private GroupBox groupBox2;
        private Label label2;
        private Label label3;
        private TextBox suffixName;
        private TextBox AssociateFormat;
        public TabPage IgnoreCase;
        private GroupBox groupBox5;
        public ListBox ImportantStringBox;
        private Button deleteString;
        private Button editString;
        private Button newString;
        private GroupBox groupBox1;
        public ListBox IgnoreTextBox;
        private Button deleteText;
        private Button editText;
        private Button newText;
        private CheckBox IgnoreEnter;
        private CheckBox IgnoreBlank_Middle;
        private CheckBox IgnoreCaps;
        private CheckBox IgnoreBlankLine;
        private CheckBox IgnorePreBlank;
        public TabPage ColorSet;
        private ListView TwoColorlistView;
        private Button BackgroundColor;
        private Button FontColor;
        private ComboBox DefinedColorset;
        private Label label7;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private ListView ThreeColorlistView;
        private ComboBox DefinedColorset_3;
        private Button FontSet_3;
        private Label label1;
        private Button FontColor_3;
        private Button BackgroundColor_3;
        private ColorDialog colorDialog1;
        private FontDialog fontDialog1;
        private Button FontSet;
        public TabPage SomeSet;
        private GroupBox groupBox4;
        private RadioButton similarCharCompare;
        private RadioButton disPerCharCompare;
        private TrackBar similarRule;
        private GroupBox groupBox8;
        private Label label8;
        private TextBox TabsNum;
        private Label label6;
        private RadioButton TabsAndSpaces;
        private RadioButton OnlySpaces;
        private GroupBox groupBox3;
        private RadioButton intellectiveCompare;
        private RadioButton fastCompare;
        private GroupBox groupBox9;
        private ComboBox CharacterSet;
        private CheckBox IgnoreSufBlank;
        private RadioButton ManualCharact;
        private RadioButton AutoRecognize;

        /// <summary>
        /// Text of the list box item last taken for edit or delete. It is reassigned from
        /// SelectedItem each time, so after a removal it still holds the removed item's text.
        /// </summary>
        public string selectText = "";
        /// <summary>
        /// True when the dialog was opened from the ignore-text buttons and false when opened from
        /// the important-string buttons. The edit handlers set it before checking the selection, so
        /// it changes even when no dialog opens.
        /// </summary>
        public bool IsIgnoreText = false;

        /// <summary>
        /// Colour target shared by both colour list views. It starts as a detached item, so colour
        /// buttons pressed before any list click change nothing visible. A click on either list
        /// replaces it, and the two-way and three-way colour buttons then all act on whichever list
        /// was clicked last.
        /// </summary>
        ListViewItem lvi = new ListViewItem();
        /// <summary>
        /// Designer container, disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the controls. Stored settings are filled in later by the Load event handler,
        /// so fields read before the form loads still hold designer defaults.
        /// </summary>
        public FileCompareSet() {
            InitializeComponent();
        }
        /// <summary>
        /// Reads the start text of an "up to line end" rule, taking the text between the last "从 "
        /// and the last " 到 ". Example: "从 a 到 行尾 的文本\n" has "从 " at 0 and " 到 " at 3, so it takes
        /// Substring(2, 1), which is "a". If either marker is absent, the computed start or length
        /// is off and Substring throws.
        /// </summary>
        private void GetSeperate_AtEndText(string selectText) {

            int index = selectText.LastIndexOf("从 ");
            int index1 = selectText.LastIndexOf(" 到 ");

            this.startChar = selectText.Substring(index + 2, index1 - index - 2);
        }

        /// <summary>
        /// Splits a "from X to Y" rule. Example: "从 a 到 b 的文本\n" gives " 到 " at 3 and " 的文本" at 7,
        /// so startChar = Substring(2, 1) = "a" and endChar = Substring(6, 1) = "b". Because the
        /// last " 到 " is used, start text that itself contains " 到 " is split at its final
        /// occurrence.
        /// </summary>
        private void GetSeperateText(string selectText) {
            int index = selectText.LastIndexOf("从 ");
            int index1 = selectText.LastIndexOf(" 到 ");
            this.startChar = selectText.Substring(index + 2, index1 - index - 2);
            int index2 = selectText.LastIndexOf(" 到 ");
            int index3 = selectText.LastIndexOf(" 的文本");
            this.endChar = selectText.Substring(index2 + 3, index3 - index2 - 3);
        }
        /// <summary>
        /// Takes the pattern between the last "符合 " and the last " 的文本". Example: "符合 x 的文本\n" has
        /// "符合 " at 0 and " 的文本" at 4, so it takes Substring(3, 1), which is "x". The pattern is
        /// returned as written and is not checked as a regular expression here.
        /// </summary>
        private void GetRegexText(string selectText) {
            int index = selectText.LastIndexOf("符合 ");
            int index1 = selectText.LastIndexOf(" 的文本");
            this.regexText = selectText.Substring(index + 3, index1 - index - 3);
        }
        /// <summary>
        /// Parses a row-range rule. Example: "从第 3 行到第 7 行\n" gives "从第 " at 0, " 行到第 " at 4 and
        /// the last " 行" at 10. So startRow = int.Parse(Substring(3, 1)) = 3 and endRow =
        /// int.Parse(Substring(9, 1)) = 7. Non-digit text between the markers makes int.Parse throw
        /// FormatException.
        /// </summary>
        private void GetFromRowToRow(string selectText) {
            int index = selectText.LastIndexOf("从第 ");
            int index1 = selectText.LastIndexOf(" 行到第 ");
            string startRowStr = selectText.Substring(index + 3, index1 - index - 3);
            startRow = int.Parse(startRowStr);

            int index2 = selectText.LastIndexOf(" 行到第 ");
            // LastIndexOf finds the " 行" that closes the end number, after the one inside " 行到第 ".
            // The end text must therefore not contain " 行" itself.
            int index3 = selectText.LastIndexOf(" 行");
            string endRowStr = selectText.Substring(index2 + 5, index3 - index2 - 5);
            endRow = int.Parse(endRowStr);
        }

        /// <summary>
        /// Mirrors the six whitespace and case checkboxes into CompareRule. Each pair of branches
        /// assigns both true and false, so every flag ends up equal to its box, whatever value it
        /// held before.
        /// </summary>
        private void SerializableNormal() {
            if (this.IgnorePreBlank.Checked) {
                CompareRule.getInstance().PreBlankIgnore = true;
            } else {
                CompareRule.getInstance().PreBlankIgnore = false;
            }
            if (this.IgnoreSufBlank.Checked) {
                CompareRule.getInstance().SufBlankIgnore = true;
            } else {
                CompareRule.getInstance().SufBlankIgnore = false;
            }
            if (this.IgnoreBlankLine.Checked) {
                CompareRule.getInstance().BlankIgnoreLine = true;
            } else {
                CompareRule.getInstance().BlankIgnoreLine = false;
            }
            if (this.IgnoreCaps.Checked) {
                CompareRule.getInstance().IgnoreCaps = true;
            } else {
                CompareRule.getInstance().IgnoreCaps = false;
            }
            if (this.IgnoreBlank_Middle.Checked) {
                CompareRule.getInstance().IgnoreBlank_Middle = true;
            } else {
                CompareRule.getInstance().IgnoreBlank_Middle = false;
            }
            if (this.IgnoreEnter.Checked) {
                CompareRule.getInstance().IgnoreEnter = true;
            } else {
                CompareRule.getInstance().IgnoreEnter = false;
            }
        }
        /// <summary>
        /// Whether the flat list (start, end, start, end, ...) already holds the pair.
        /// </summary>
        private static bool HasPair<T>(List<T> list, T start, T end) {
            // Steps two at a time and compares with Equals, so int pairs match by value. With an
            // odd count, the trailing unpaired element is never compared.
            for (int i = 0; i + 1 < list.Count; i += 2) {
                if (list[i].Equals(start) && list[i + 1].Equals(end)) return true;
            }
            return false;
        }
        /// <summary>
        /// Classifies each IgnoreTextBox item by its marker phrases and appends the parsed parts to
        /// the matching CompareRule list. It only appends entries that are not already there and
        /// never removes any, so rules dropped from the box stay in CompareRule unless a delete or
        /// edit handler removed them.
        /// </summary>
        private void SerializableIgnorText() {
            for (int i = 0; i < IgnoreTextBox.Items.Count; i++) {//忽略项文本

                string text = IgnoreTextBox.Items[i].ToString();
                // A row-range item such as "从第 3 行到第 7 行" contains "从" and "到" but not "文本", so it
                // never enters this separator branch.
                if (text.IndexOf("从") != -1 && text.IndexOf("到") != -1 && text.IndexOf("文本") != -1) {//分割字符标识
                    // The phrase "到 行尾 的文本" is what marks an up-to-line-end rule. Without it, the
                    // item is taken to be a start/end separator pair.
                    if (text.IndexOf("到 行尾 的文本") == -1) {//到行尾没有的话必定是分割字符
                        GetSeperateText(text);
                        // Each list is flat: even indexes hold starts and odd indexes hold ends.
                        if (!HasPair(CompareRule.getInstance().SeperateChar_Text, this.startChar, this.endChar)) {//防止添加后重加
                            CompareRule.getInstance().SeperateChar_Text.AddRange(new string[] { this.startChar, this.endChar });
                        }
                    } else {
                        GetSeperate_AtEndText(text);

                        // Duplicates are detected by start text alone, and each entry is stored as
                        // the pair (start, "行尾"), so the list stays flat like the other pair
                        // lists.
                        if (!CompareRule.getInstance().SeperateCharAtEnd_Text.Contains(this.startChar)) {
                            CompareRule.getInstance().SeperateCharAtEnd_Text.AddRange(new string[] { this.startChar, "行尾" });
                        }
                    }
                }
                // The three marker checks are separate ifs rather than else-ifs, so an item whose
                // text holds the markers of more than one kind is parsed by each matching branch.
                if (text.IndexOf("符合") != -1 && text.IndexOf("文本") != -1) {//正则表达式标识
                    GetRegexText(text);
                    if (!CompareRule.getInstance().Regex_Text.Contains(this.regexText)) {
                        CompareRule.getInstance().Regex_Text.Add(this.regexText);
                    }
                }
                // Row-range rules are stored as int pairs, so a duplicate check on the same
                // numbers skips a rule that is already present even if its display text differed.
                if (text.IndexOf("从第") != -1 && text.IndexOf("行到第") != -1 && text.IndexOf("行") != -1) {//范围比较标识
                    GetFromRowToRow(text);
                    if (!HasPair(CompareRule.getInstance().columnRang_Text, this.startRow, this.endRow)) {
                        CompareRule.getInstance().columnRang_Text.AddRange(new int[] { this.startRow, this.endRow });
                    }
                }
            }
        }
        /// <summary>
        /// Does the same as SerializableIgnorText for ImportantStringBox, writing into the *_String
        /// lists instead of the *_Text lists. It keeps the same rules: append only, duplicate
        /// check, flat pairs.
        /// </summary>
        private void SerializableImportantString() {
            for (int i = 0; i < ImportantStringBox.Items.Count; i++) {//重要字符串
                string text = ImportantStringBox.Items[i].ToString();
                if (text.IndexOf("从") != -1 && text.IndexOf("到") != -1 && text.IndexOf("文本") != -1) {//分割字符标识

                    // Same line-end test as for ignore text. Items loaded from
                    // SeperateCharAtEnd_String still carry the line-end phrase, even though the
                    // important-string dialogs disable that option.
                    if (text.IndexOf("到 行尾 的文本") == -1) {//到行尾没有的话必定是分割字符
                        GetSeperateText(text);
                        if (!HasPair(CompareRule.getInstance().SeperateChar_String, this.startChar, this.endChar)) {//防止添加后重加
                            CompareRule.getInstance().SeperateChar_String.AddRange(new string[] { this.startChar, this.endChar });
                        }
                    } else {
                        GetSeperate_AtEndText(text);
                        if (!CompareRule.getInstance().SeperateCharAtEnd_String.Contains(this.startChar)) {
                            CompareRule.getInstance().SeperateCharAtEnd_String.AddRange(new string[] { this.startChar, "行尾" });
                        }
                    }
                }
                if (text.IndexOf("符合") != -1 && text.IndexOf("文本") != -1) {//正则表达式标识
                    GetRegexText(text);
                    if (!CompareRule.getInstance().Regex_String.Contains(this.regexText)) {
                        CompareRule.getInstance().Regex_String.Add(this.regexText);
                    }
                }
                if (text.IndexOf("从第") != -1 && text.IndexOf("行到第") != -1 && text.IndexOf("行") != -1) {//范围比较标识
                    GetFromRowToRow(text);
                    if (!HasPair(CompareRule.getInstance().columnRang_String, this.startRow, this.endRow)) {
                        CompareRule.getInstance().columnRang_String.AddRange(new int[] { this.startRow, this.endRow });
                    }
                }
            }
        }
        /// <summary>
        /// An empty or non-numeric tab width keeps the stored one.
        /// </summary>
        private void SerializableTabsNum() {
            // If neither radio button is checked, HaveTabs keeps its stored value.
            if (this.OnlySpaces.Checked) {
                CompareRule.getInstance().HaveTabs = false;
            }
            if (this.TabsAndSpaces.Checked) {
                CompareRule.getInstance().HaveTabs = true;
            }
            int tabsNum;
            // The width is parsed even while TabsNum is disabled, so a number typed earlier is
            // still saved when only spaces are selected.
            if (int.TryParse(this.TabsNum.Text, out tabsNum)) CompareRule.getInstance().TabEqualSpaceNum = tabsNum;
        }
        /// <summary>
        /// Copies both text boxes as typed. An empty box stores an empty string rather than keeping
        /// the old value.
        /// </summary>
        private void SerializableFileType() {
            CompareRule.getInstance().FileTypeName = suffixName.Text;
            CompareRule.getInstance().FileTypeAssociation = AssociateFormat.Text;
        }
        /// <summary>
        /// True means the rule-based comparison option is selected. The fast option is the only
        /// other radio button in the group, so false means fast.
        /// </summary>
        private void SerializableIsCpWithRules() {
            CompareRule.getInstance().CompareWithRules = intellectiveCompare.Checked;
        }
        /// <summary>
        /// Copies the per-character comparison choice, the track bar value and the auto-recognize
        /// flag. The encoding is mapped only when CharacterSet.Text exactly equals one of its six
        /// list entries; any other typed text leaves SelectedEncoding unchanged.
        /// </summary>
        private void SerializableSomeElseSet() {
            SomeElseSet.getInstance().PerCharCompare = similarCharCompare.Checked;
            SomeElseSet.getInstance().Semblance = similarRule.Value;
            SomeElseSet.getInstance().IsAutoRecognize = AutoRecognize.Checked;
            // "ANSI" maps to Encoding.ASCII. SomeElseLoad maps it back by checking for the
            // encoding name "US-ASCII".
            if (CharacterSet.Text == "ANSI") {
                SomeElseSet.getInstance().SelectedEncoding = Encoding.ASCII;
            }
            if (CharacterSet.Text == "Unicode") {
                SomeElseSet.getInstance().SelectedEncoding = Encoding.Unicode;
            }
            if (CharacterSet.Text == "UTF-8") {
                SomeElseSet.getInstance().SelectedEncoding = Encoding.UTF8;
            }
            if (CharacterSet.Text == "BigEndianUnicode") {
                SomeElseSet.getInstance().SelectedEncoding = Encoding.BigEndianUnicode;

            }
            if (CharacterSet.Text == "Default") {
                SomeElseSet.getInstance().SelectedEncoding = Encoding.Default;
            }
            if (CharacterSet.Text == "GB2312") {
                SomeElseSet.getInstance().SelectedEncoding = Encoding.GetEncoding("GB2312");
            }
        }
        /// <summary>
        /// The steps run in order: rule flags, tab width, ignore and important lists, file type,
        /// compare mode, colours, other settings, and then the three Save calls. All copying into
        /// the singletons happens before any Save, so an exception in an earlier step means nothing
        /// is written to disk.
        /// </summary>
        private void OK_Click(object sender, System.EventArgs e) {
            // The empty catch swallows any exception from these steps. The remaining steps are
            // skipped and the form still closes.
            try {
                SerializableNormal();
                SerializableTabsNum();
                SerializableIgnorText();
                SerializableImportantString();
                SerializableFileType();
                SerializableIsCpWithRules();
                // Copies the colour list views into FileColorSet's user properties.
                // FileColorSet.Save further down then writes them.
                SaveSetting();
                SerializableSomeElseSet();
                SomeElseSet.Save();
                CompareRule.Save();
                FileColorSet.Save();
            } catch {
            }
            // Runs whether or not the try block completed.
            this.Close();
        }

        /// <summary>
        /// Closes without saving, but entries already removed by the delete buttons were taken out
        /// of the in-memory CompareRule lists at once and stay removed.
        /// </summary>
        private void Cancel_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Loads rules, then colours, then other settings. An exception in an earlier call skips
        /// the later ones because they share one try block, and the empty catch leaves the rest of
        /// the controls at their designer values.
        /// </summary>
        private void FileCompareSet_Load(object sender, System.EventArgs e) {
            try {
                CompareRuleLoad();
                ColorSetLoad();
                SomeElseLoad();
            } catch {

            }
        }
        /// <summary>
        /// Rebuilds IgnoreTextBox from CompareRule in a fixed order: line-end rules, separator
        /// pairs, regex patterns, row ranges. Each display string uses the exact marker phrases the
        /// Get* parsers search for, and the two must stay in step or edit and delete will not find
        /// their entries.
        /// </summary>
        private void IgnoreRuleLoad() {
            if (CompareRule.getInstance().SeperateCharAtEnd_Text.Count != 0) {//分割到行尾
                // Steps by two over (start, "行尾") pairs and shows only the start, because the end
                // half is always that same fixed text.
                for (int i = 0; i < CompareRule.getInstance().SeperateCharAtEnd_Text.Count; i += 2) {
                    string showString = "从 " + CompareRule.getInstance().SeperateCharAtEnd_Text[i] + " 到 行尾 的文本\n";
                    IgnoreTextBox.Items.Add(showString);
                }
            }
            if (CompareRule.getInstance().SeperateChar_Text.Count != 0) {//分割字符
                for (int i = 0; i < CompareRule.getInstance().SeperateChar_Text.Count; i += 2) {
                    // Reads i + 1, so an odd count in SeperateChar_Text would throw
                    // ArgumentOutOfRangeException here.
                    string showString = "从 " + CompareRule.getInstance().SeperateChar_Text[i] + " 到 " + CompareRule.getInstance().SeperateChar_Text[i + 1] + " 的文本\n";
                    IgnoreTextBox.Items.Add(showString);
                }
            }
            if (CompareRule.getInstance().Regex_Text.Count != 0) {//正则表达式
                for (int i = 0; i < CompareRule.getInstance().Regex_Text.Count; i++) {
                    string showString = "符合 " + CompareRule.getInstance().Regex_Text[i] + " 的文本\n";
                    IgnoreTextBox.Items.Add(showString);
                }
            }
            if (CompareRule.getInstance().columnRang_Text.Count != 0) {//取消列
                for (int i = 0; i < CompareRule.getInstance().columnRang_Text.Count; i += 2) {
                    // Example: the pair (3, 7) is shown as "从第 3 行到第 7 行\n", which GetFromRowToRow
                    // parses back to 3 and 7.
                    string showString = "从第 " + CompareRule.getInstance().columnRang_Text[i] + " 行到第 " + CompareRule.getInstance().columnRang_Text[i + 1] + " 行\n";
                    IgnoreTextBox.Items.Add(showString);
                }
            }
        }
        /// <summary>
        /// Same as IgnoreRuleLoad, but reads the *_String lists into ImportantStringBox, in the
        /// same order and display format.
        /// </summary>
        private void ImportantLoad() {

            if (CompareRule.getInstance().SeperateCharAtEnd_String.Count != 0) {//分割到行尾
                for (int i = 0; i < CompareRule.getInstance().SeperateCharAtEnd_String.Count; i += 2) {
                    string showString = "从 " + CompareRule.getInstance().SeperateCharAtEnd_String[i] + " 到 行尾 的文本\n";
                    ImportantStringBox.Items.Add(showString);
                }
            }
            if (CompareRule.getInstance().SeperateChar_String.Count != 0) {//分割字符
                for (int i = 0; i < CompareRule.getInstance().SeperateChar_String.Count; i += 2) {
                    string showString = "从 " + CompareRule.getInstance().SeperateChar_String[i] + " 到 " + CompareRule.getInstance().SeperateChar_String[i + 1] + " 的文本\n";
                    ImportantStringBox.Items.Add(showString);
                }
            }
            if (CompareRule.getInstance().Regex_String.Count != 0) {//正则表达式
                for (int i = 0; i < CompareRule.getInstance().Regex_String.Count; i++) {
                    string showString = "符合 " + CompareRule.getInstance().Regex_String[i] + " 的文本\n";
                    ImportantStringBox.Items.Add(showString);
                }
            }
            if (CompareRule.getInstance().columnRang_String.Count != 0) {//取消列
                for (int i = 0; i < CompareRule.getInstance().columnRang_String.Count; i += 2) {
                    string showString = "从第 " + CompareRule.getInstance().columnRang_String[i] + " 行到第 " + CompareRule.getInstance().columnRang_String[i + 1] + " 行\n";
                    ImportantStringBox.Items.Add(showString);
                }
            }
        }
        /// <summary>
        /// Checking TabsAndSpaces raises its CheckedChanged handler, which enables TabsNum. The
        /// OnlySpaces branch disables it explicitly as well. The stored width is shown in either
        /// case.
        /// </summary>
        private void TabsNumLoad() {
            if (CompareRule.getInstance().HaveTabs) {
                TabsAndSpaces.Checked = true;
            }
            if (!CompareRule.getInstance().HaveTabs) {
                OnlySpaces.Checked = true;
                TabsNum.Enabled = false;
            }
            TabsNum.Text = CompareRule.getInstance().TabEqualSpaceNum.ToString();
        }
        private void FileTypeLoad() {
            suffixName.Text = CompareRule.getInstance().FileTypeName;
            AssociateFormat.Text = CompareRule.getInstance().FileTypeAssociation;
        }
        /// <summary>
        /// CompareRule.Load must run before any getInstance read so that the controls show the
        /// stored values. The checkboxes are only ever set to true here, which works because a
        /// newly built form starts with them unchecked.
        /// </summary>
        private void CompareRuleLoad() {
            CompareRule.Load();
            if (CompareRule.getInstance().PreBlankIgnore) {
                IgnorePreBlank.Checked = true;
            }
            if (CompareRule.getInstance().SufBlankIgnore) {
                IgnoreSufBlank.Checked = true;
            }
            if (CompareRule.getInstance().BlankIgnoreLine) {
                IgnoreBlankLine.Checked = true;
            }
            if (CompareRule.getInstance().IgnoreCaps) {
                IgnoreCaps.Checked = true;
            }
            if (CompareRule.getInstance().IgnoreBlank_Middle) {
                IgnoreBlank_Middle.Checked = true;
            }
            if (CompareRule.getInstance().IgnoreEnter) {
                IgnoreEnter.Checked = true;
            }
            // Exactly one of the two compare-mode radio buttons is checked, overriding the
            // designer default.
            if (CompareRule.getInstance().CompareWithRules) {
                intellectiveCompare.Checked = true;
            } else {
                fastCompare.Checked = true;
            }
            FileTypeLoad();
            IgnoreRuleLoad();
            ImportantLoad();
            TabsNumLoad();
        }
        /// <summary>
        /// Calls SomeElseSet.Load and then fills the controls. Setting AutoRecognize.Checked raises
        /// its handler, which enables or disables CharacterSet to match.
        /// </summary>
        private void SomeElseLoad() {
            SomeElseSet.Load();
            if (SomeElseSet.getInstance().PerCharCompare) {
                similarCharCompare.Checked = true;
            } else {
                disPerCharCompare.Checked = true;
            }
            // TrackBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. The
            // designer leaves these at their defaults, so a stored Semblance outside that range
            // aborts the rest of this method inside the Load try block.
            similarRule.Value = SomeElseSet.getInstance().Semblance;
            AutoRecognize.Checked = SomeElseSet.getInstance().IsAutoRecognize;
            // The checks are separate ifs, so a later match overwrites an earlier one. If none
            // match, CharacterSet keeps its designer text "GB2312".
            if (SomeElseSet.getInstance().SelectedEncoding.EncodingName == "US-ASCII") {
                CharacterSet.Text = "ANSI";
            }
            if (SomeElseSet.getInstance().SelectedEncoding.EncodingName == "Unicode") {
                CharacterSet.Text = "Unicode";
            }
            if (SomeElseSet.getInstance().SelectedEncoding.BodyName == Encoding.UTF8.BodyName) {
                CharacterSet.Text = "UTF-8";
            }
            if (SomeElseSet.getInstance().SelectedEncoding.BodyName == Encoding.BigEndianUnicode.BodyName) {
                CharacterSet.Text = "BigEndianUnicode";
            }
            // Compares against the runtime type name of the encoding object, not against an
            // encoding name.
            if (SomeElseSet.getInstance().SelectedEncoding.ToString() == "System.Text.DBCSCodePageEncoding") {
                CharacterSet.Text = "Default";
            }
            // Compares references: it matches only if GetEncoding returns the same instance that
            // SomeElseSet holds.
            if (SomeElseSet.getInstance().SelectedEncoding == Encoding.GetEncoding("GB2312")) {
                CharacterSet.Text = "GB2312";
            }
        }
        //两方不同颜色系统默认
        private void TwoCompareSystemDefault() {
            TwoColorlistView.Items[0].ForeColor = FileColorSet.getInstance().FontColor_Nochange2Default;
            TwoColorlistView.Items[1].ForeColor = FileColorSet.getInstance().FontColor_Delete2Default;
            TwoColorlistView.Items[2].ForeColor = FileColorSet.getInstance().FontColor_Add2Default;
            TwoColorlistView.Items[3].ForeColor = FileColorSet.getInstance().FontColor_Replace2Default;
            TwoColorlistView.Items[4].ForeColor = FileColorSet.getInstance().FontColor_None2Default;
            TwoColorlistView.Items[5].ForeColor = FileColorSet.getInstance().FontColor_Ignore2Default;
            TwoColorlistView.Items[6].ForeColor = FileColorSet.getInstance().FontColor_Selected2Default;
            TwoColorlistView.Items[7].ForeColor = FileColorSet.getInstance().FontColor_CharCompareDefault2;
            TwoColorlistView.Items[0].BackColor = FileColorSet.getInstance().BackgroundColor_Nochange2Default;
            TwoColorlistView.Items[1].BackColor = FileColorSet.getInstance().BackgroundColor_Delete2Default;
            TwoColorlistView.Items[2].BackColor = FileColorSet.getInstance().BackgroundColor_Add2Default;
            TwoColorlistView.Items[3].BackColor = FileColorSet.getInstance().BackgroundColor_Replace2Default;
            TwoColorlistView.Items[4].BackColor = FileColorSet.getInstance().BackgroundColor_None2Default;
            TwoColorlistView.Items[5].BackColor = FileColorSet.getInstance().BackgroundColor_Ignore2Default;
            TwoColorlistView.Items[6].BackColor = FileColorSet.getInstance().BackgroundColor_Selected2Default;
            TwoColorlistView.Items[7].BackColor = FileColorSet.getInstance().BackgroundColor_CharCompareDefault2;
            TwoColorlistView.Font = FileColorSet.getInstance().FontSet2Defult;
        }
        /// <summary>
        /// The three-way list has no ignored row: index 5 is the selected colour, and 6 and 7 hold
        /// the two middle-file cases (same as left but differing from right, and the reverse).
        /// </summary>
        private void ThreeCompareSystemDefault() {
            ThreeColorlistView.Items[0].ForeColor = FileColorSet.getInstance().FontColor_Nochange3Default;
            ThreeColorlistView.Items[1].ForeColor = FileColorSet.getInstance().FontColor_Delete3Default;
            ThreeColorlistView.Items[2].ForeColor = FileColorSet.getInstance().FontColor_Add3Default;
            ThreeColorlistView.Items[3].ForeColor = FileColorSet.getInstance().FontColor_Replace3Default;
            ThreeColorlistView.Items[4].ForeColor = FileColorSet.getInstance().FontColor_None3Default;
            ThreeColorlistView.Items[5].ForeColor = FileColorSet.getInstance().FontColor_Selected3Default;
            ThreeColorlistView.Items[6].ForeColor = FileColorSet.getInstance().FontColor_SameLeftDiffRight3Default;
            ThreeColorlistView.Items[7].ForeColor = FileColorSet.getInstance().FontColor_SameRightDiffLeft3Default;
            ThreeColorlistView.Items[0].BackColor = FileColorSet.getInstance().BackgroundColor_Nochange3Default;
            ThreeColorlistView.Items[1].BackColor = FileColorSet.getInstance().BackgroundColor_Delete3Default;
            ThreeColorlistView.Items[2].BackColor = FileColorSet.getInstance().BackgroundColor_Add3Default;
            ThreeColorlistView.Items[3].BackColor = FileColorSet.getInstance().BackgroundColor_Replace3Default;
            ThreeColorlistView.Items[4].BackColor = FileColorSet.getInstance().BackgroundColor_None3Default;
            ThreeColorlistView.Items[5].BackColor = FileColorSet.getInstance().BackgroundColor_Selected3Default;
            ThreeColorlistView.Items[6].BackColor = FileColorSet.getInstance().BackgroundColor_SameLeftDiffRight3Default;
            ThreeColorlistView.Items[7].BackColor = FileColorSet.getInstance().BackgroundColor_SameRightDiffLeft3Default;
            ThreeColorlistView.Font = FileColorSet.getInstance().FontSet3Defult;
        }
        //用户自定义
        private void TwoCompareUserDefine() {
            TwoColorlistView.Items[0].ForeColor = FileColorSet.getInstance().FontColor_Nochange2;
            TwoColorlistView.Items[1].ForeColor = FileColorSet.getInstance().FontColor_Delete2;
            TwoColorlistView.Items[2].ForeColor = FileColorSet.getInstance().FontColor_Add2;
            TwoColorlistView.Items[3].ForeColor = FileColorSet.getInstance().FontColor_Replace2;
            TwoColorlistView.Items[4].ForeColor = FileColorSet.getInstance().FontColor_None2;
            TwoColorlistView.Items[5].ForeColor = FileColorSet.getInstance().FontColor_Ignore2;
            TwoColorlistView.Items[6].ForeColor = FileColorSet.getInstance().FontColor_Selected2;
            TwoColorlistView.Items[7].ForeColor = FileColorSet.getInstance().FontColor_CharCompare2;
            TwoColorlistView.Items[0].BackColor = FileColorSet.getInstance().BackgroundColor_Nochange2;
            TwoColorlistView.Items[1].BackColor = FileColorSet.getInstance().BackgroundColor_Delete2;
            TwoColorlistView.Items[2].BackColor = FileColorSet.getInstance().BackgroundColor_Add2;
            TwoColorlistView.Items[3].BackColor = FileColorSet.getInstance().BackgroundColor_Replace2;
            TwoColorlistView.Items[4].BackColor = FileColorSet.getInstance().BackgroundColor_None2;
            TwoColorlistView.Items[5].BackColor = FileColorSet.getInstance().BackgroundColor_Ignore2;
            TwoColorlistView.Items[6].BackColor = FileColorSet.getInstance().BackgroundColor_Selected2;
            TwoColorlistView.Items[7].BackColor = FileColorSet.getInstance().BackgroundColor_CharCompare2;
            TwoColorlistView.Font = FileColorSet.getInstance().FontSet2;
        }
        /// <summary>
        /// Mirrors ThreeCompareSystemDefault's indexes, reading the user properties that
        /// ThreeCompareSaveSetting writes.
        /// </summary>
        private void ThreeCompareUserDefine() {
            ThreeColorlistView.Items[0].ForeColor = FileColorSet.getInstance().FontColor_Nochange3;
            ThreeColorlistView.Items[1].ForeColor = FileColorSet.getInstance().FontColor_Delete3;
            ThreeColorlistView.Items[2].ForeColor = FileColorSet.getInstance().FontColor_Add3;
            ThreeColorlistView.Items[3].ForeColor = FileColorSet.getInstance().FontColor_Replace3;
            ThreeColorlistView.Items[4].ForeColor = FileColorSet.getInstance().FontColor_None3;
            ThreeColorlistView.Items[5].ForeColor = FileColorSet.getInstance().FontColor_Selected3;
            ThreeColorlistView.Items[6].ForeColor = FileColorSet.getInstance().FontColor_SameLeftDiffRight3;
            ThreeColorlistView.Items[7].ForeColor = FileColorSet.getInstance().FontColor_SameRightDiffLeft3;
            ThreeColorlistView.Items[0].BackColor = FileColorSet.getInstance().BackgroundColor_Nochange3;
            ThreeColorlistView.Items[1].BackColor = FileColorSet.getInstance().BackgroundColor_Delete3;
            ThreeColorlistView.Items[2].BackColor = FileColorSet.getInstance().BackgroundColor_Add3;
            ThreeColorlistView.Items[3].BackColor = FileColorSet.getInstance().BackgroundColor_Replace3;
            ThreeColorlistView.Items[4].BackColor = FileColorSet.getInstance().BackgroundColor_None3;
            ThreeColorlistView.Items[5].BackColor = FileColorSet.getInstance().BackgroundColor_Selected3;
            ThreeColorlistView.Items[6].BackColor = FileColorSet.getInstance().BackgroundColor_SameLeftDiffRight3;
            ThreeColorlistView.Items[7].BackColor = FileColorSet.getInstance().BackgroundColor_SameRightDiffLeft3;
            ThreeColorlistView.Font = FileColorSet.getInstance().FontSet3;
        }
        /// <summary>
        /// Shows the saved user colours and fonts in both list views.
        /// </summary>
        private void UserDefine() {
            TwoCompareUserDefine();
            ThreeCompareUserDefine();
        }
        /// <summary>
        /// Shows the built-in colours and fonts in both list views. The user properties in
        /// FileColorSet are not changed.
        /// </summary>
        private void SystemDefault() {
            TwoCompareSystemDefault();
            ThreeCompareSystemDefault();
        }
        /// <summary>
        /// The user colours are shown when Rules\FileColorSet.nfb (where FileColorSet saves them)
        /// exists, else the built-in defaults. FileColorSet.Load is called either way.
        /// </summary>
        public void ColorSetLoad() {
            FileColorSet.Load();
            if (System.IO.File.Exists(Application.StartupPath + @"\Rules\FileColorSet.nfb")) {
                UserDefine();
            } else {
                SystemDefault();
            }
        }


        /**************此处开始是忽略项文本*****************/
        private void newText_Click(object sender, System.EventArgs e) {
            this.IsIgnoreText = true;
            this.status = "New";
            IgnoreSetting ig = new IgnoreSetting();
            ig.Text = "忽略文本";
            ig.ShowDialog(this);
        }

        /// <summary>
        /// With no selection it only shows a message. Otherwise it parses the selected item,
        /// pre-fills the dialog and disables the options of the other rule kinds, so the edit keeps
        /// the rule's kind.
        /// </summary>
        private void editText_Click(object sender, System.EventArgs e) {
            this.IsIgnoreText = true;
            if (IgnoreTextBox.SelectedIndex == -1) {
                MessageBox.Show("请选择您要编辑的规则!");
            } else {
                this.status = "Edit";
                IgnoreSetting ig = new IgnoreSetting();
                selectText = IgnoreTextBox.SelectedItem.ToString();

                // The line-end branch and the separator branch exclude each other through the "行尾"
                // test. The regex and row-range branches are checked on their own markers.
                if (selectText.IndexOf("行尾") != -1) {
                    GetSeperate_AtEndText(selectText);
                    ig.startChar.Text = this.startChar;
                    ig.OverAtLineEnd.Checked = true;
                    ig.OK.Enabled = true;
                    ig.Regex_Check.Enabled = false;
                    ig.columnRang.Enabled = false;
                    ig.pageHeader.Enabled = false;
                }
                if (selectText.IndexOf("从") != -1 && selectText.IndexOf("到") != -1 && selectText.IndexOf("文本") != -1 && selectText.IndexOf("行尾") == -1) {
                    GetSeperateText(selectText);
                    ig.startChar.Text = this.startChar;
                    ig.endChar.Text = this.endChar;
                    ig.OverAtLineEnd.Checked = false;
                    ig.OK.Enabled = true;
                    ig.Regex_Check.Enabled = false;
                    ig.columnRang.Enabled = false;
                    ig.pageHeader.Enabled = false;
                }
                if (selectText.IndexOf("符合") != -1 && selectText.IndexOf("文本") != -1) {
                    GetRegexText(selectText);
                    ig.regexText.Text = this.regexText;
                    ig.OK.Enabled = true;
                    ig.charSeperate.Enabled = false;
                    ig.columnRang.Enabled = false;
                    ig.pageHeader.Enabled = false;
                }
                // A row-range item fills the column boxes and leaves only its own option enabled,
                // as the other branches do for their kinds.
                if (selectText.IndexOf("从第") != -1 && selectText.IndexOf("行到第") != -1 && selectText.IndexOf("行") != -1) {
                    GetFromRowToRow(selectText);
                    ig.startColumn.Text = this.startRow.ToString();
                    ig.endColumn.Text = this.endRow.ToString();
                    ig.OK.Enabled = true;
                    ig.charSeperate.Enabled = false;
                    ig.Regex_Check.Enabled = false;
                    ig.pageHeader.Enabled = false;
                }
                ig.Text = "忽略文本";
                ig.ShowDialog(this);
            }
        }
        /// <summary>
        /// Removes the selected IgnoreTextBox item and its matching entries from the CompareRule
        /// *_Text lists. An item must be selected, because a null SelectedItem makes ToString throw
        /// NullReferenceException.
        /// </summary>
        public void AfterEditTextOperation() {
            selectText = IgnoreTextBox.SelectedItem.ToString();
            // ListBox.Items.Remove removes the first item equal to the text, which is the selected
            // one unless an identical string appears earlier.
            IgnoreTextBox.Items.Remove(selectText);
            if (selectText.IndexOf("行尾") != -1) {
                GetSeperate_AtEndText(selectText);
                // The bound Count - 1 keeps i + 1 inside the list when the pair is removed with
                // RemoveRange(i, 2).
                for (int i = 0; i < CompareRule.getInstance().SeperateCharAtEnd_Text.Count - 1; i += 2) {
                    if (CompareRule.getInstance().SeperateCharAtEnd_Text[i] == this.startChar) {
                        CompareRule.getInstance().SeperateCharAtEnd_Text.RemoveRange(i, 2);
                    }
                }
            }
            if (selectText.IndexOf("从") != -1 && selectText.IndexOf("到") != -1 && selectText.IndexOf("文本") != -1 && selectText.IndexOf("行尾") == -1) {
                GetSeperateText(selectText);
                for (int i = 0; i < CompareRule.getInstance().SeperateChar_Text.Count - 1; i += 2) {
                    if (CompareRule.getInstance().SeperateChar_Text[i] == this.startChar && CompareRule.getInstance().SeperateChar_Text[i + 1] == this.endChar) {
                        CompareRule.getInstance().SeperateChar_Text.RemoveRange(i, 2);
                    }
                }
            }
            if (selectText.IndexOf("符合") != -1 && selectText.IndexOf("文本") != -1) {
                GetRegexText(selectText);
                for (int i = 0; i < CompareRule.getInstance().Regex_Text.Count; i++) {
                    if (CompareRule.getInstance().Regex_Text[i] == this.regexText) {
                        CompareRule.getInstance().Regex_Text.RemoveAt(i);
                    }
                }
            }
            if (selectText.IndexOf("从第") != -1 && selectText.IndexOf("行到第") != -1 && selectText.IndexOf("行") != -1) {
                // The range is parsed again on each pass; the values do not change between passes
                // because selectText is fixed.
                for (int i = 0; i < CompareRule.getInstance().columnRang_Text.Count - 1; i += 2) {
                    GetFromRowToRow(selectText);
                    if (CompareRule.getInstance().columnRang_Text[i] == this.startRow && CompareRule.getInstance().columnRang_Text[i + 1] == this.endRow) {
                        CompareRule.getInstance().columnRang_Text.RemoveRange(i, 2);
                    }
                }
            }
        }
        /**************此处结束忽略项文本*****************/



        /**************此处开始重要字符串*****************/
        public void AfterEditStringOperation() {
            selectText = ImportantStringBox.SelectedItem.ToString();
            ImportantStringBox.Items.Remove(selectText);
            if (selectText.IndexOf("行尾") != -1) {
                GetSeperate_AtEndText(selectText);
                for (int i = 0; i < CompareRule.getInstance().SeperateCharAtEnd_String.Count - 1; i += 2) {
                    if (CompareRule.getInstance().SeperateCharAtEnd_String[i] == this.startChar) {
                        CompareRule.getInstance().SeperateCharAtEnd_String.RemoveRange(i, 2);
                    }
                }
            }
            if (selectText.IndexOf("从") != -1 && selectText.IndexOf("到") != -1 && selectText.IndexOf("文本") != -1 && selectText.IndexOf("行尾") == -1) {
                GetSeperateText(selectText);
                for (int i = 0; i < CompareRule.getInstance().SeperateChar_String.Count - 1; i += 2) {
                    if (CompareRule.getInstance().SeperateChar_String[i] == this.startChar && CompareRule.getInstance().SeperateChar_String[i + 1] == this.endChar) {
                        CompareRule.getInstance().SeperateChar_String.RemoveRange(i, 2);
                    }
                }
            }
            if (selectText.IndexOf("符合") != -1 && selectText.IndexOf("文本") != -1) {
                GetRegexText(selectText);
                for (int i = 0; i < CompareRule.getInstance().Regex_String.Count; i++) {
                    if (CompareRule.getInstance().Regex_String[i] == this.regexText) {
                        CompareRule.getInstance().Regex_String.RemoveAt(i);
                    }
                }
            }
            if (selectText.IndexOf("从第") != -1 && selectText.IndexOf("行到第") != -1 && selectText.IndexOf("行") != -1) {
                for (int i = 0; i < CompareRule.getInstance().columnRang_String.Count - 1; i += 2) {
                    GetFromRowToRow(selectText);
                    if (CompareRule.getInstance().columnRang_String[i] == this.startRow && CompareRule.getInstance().columnRang_String[i + 1] == this.endRow) {
                        CompareRule.getInstance().columnRang_String.RemoveRange(i, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Returns quietly when nothing is selected. Otherwise it removes the item from the box and
        /// every matching entry from the CompareRule *_Text lists at once, not at OK. It shows a
        /// message for each removed entry, so an item with no stored match is removed silently.
        /// </summary>
        private void deleteText_Click(object sender, System.EventArgs e) {
            if (IgnoreTextBox.SelectedIndex == -1) {
                return;
            }
            selectText = IgnoreTextBox.SelectedItem.ToString();
            IgnoreTextBox.Items.Remove(selectText);
            if (selectText.IndexOf("行尾") != -1) {
                GetSeperate_AtEndText(selectText);
                for (int i = 0; i < CompareRule.getInstance().SeperateCharAtEnd_Text.Count - 1; i += 2) {
                    if (CompareRule.getInstance().SeperateCharAtEnd_Text[i] == this.startChar) {
                        CompareRule.getInstance().SeperateCharAtEnd_Text.RemoveRange(i, 2);
                        // Shown once per matching pair removed, so duplicates would produce
                        // several messages.
                        MessageBox.Show("删除成功!");
                    }
                }
            }
            if (selectText.IndexOf("从") != -1 && selectText.IndexOf("到") != -1 && selectText.IndexOf("文本") != -1 && selectText.IndexOf("行尾") == -1) {
                GetSeperateText(selectText);
                for (int i = 0; i < CompareRule.getInstance().SeperateChar_Text.Count - 1; i += 2) {
                    if (CompareRule.getInstance().SeperateChar_Text[i] == this.startChar && CompareRule.getInstance().SeperateChar_Text[i + 1] == this.endChar) {
                        CompareRule.getInstance().SeperateChar_Text.RemoveRange(i, 2);
                        MessageBox.Show("删除成功!");
                    }
                }
            }
            if (selectText.IndexOf("符合") != -1 && selectText.IndexOf("文本") != -1) {
                GetRegexText(selectText);
                for (int i = 0; i < CompareRule.getInstance().Regex_Text.Count; i++) {
                    if (CompareRule.getInstance().Regex_Text[i] == this.regexText) {
                        CompareRule.getInstance().Regex_Text.RemoveAt(i);
                        MessageBox.Show("删除成功!");
                    }
                }
            }
            if (selectText.IndexOf("从第") != -1 && selectText.IndexOf("行到第") != -1 && selectText.IndexOf("行") != -1) {
                // Parsed once before the loop, unlike the edit path, which parses on each pass.
                GetFromRowToRow(selectText);
                for (int i = 0; i < CompareRule.getInstance().columnRang_Text.Count - 1; i += 2) {
                    if (CompareRule.getInstance().columnRang_Text[i] == this.startRow && CompareRule.getInstance().columnRang_Text[i + 1] == this.endRow) {
                        CompareRule.getInstance().columnRang_Text.RemoveRange(i, 2);
                        MessageBox.Show("删除成功!");
                    }
                }
            }
        }
        /**************此处结束忽略项文本*****************/


        /**************此处开始颜色设置保存********************/
        private void TwoCompareSaveSetting() {
            FileColorSet.getInstance().FontColor_Nochange2 = TwoColorlistView.Items[0].ForeColor;
            FileColorSet.getInstance().BackgroundColor_Nochange2 = TwoColorlistView.Items[0].BackColor;

            FileColorSet.getInstance().FontColor_Delete2 = TwoColorlistView.Items[1].ForeColor;
            FileColorSet.getInstance().BackgroundColor_Delete2 = TwoColorlistView.Items[1].BackColor;

            FileColorSet.getInstance().FontColor_Add2 = TwoColorlistView.Items[2].ForeColor;
            FileColorSet.getInstance().BackgroundColor_Add2 = TwoColorlistView.Items[2].BackColor;

            FileColorSet.getInstance().FontColor_Replace2 = TwoColorlistView.Items[3].ForeColor;
            FileColorSet.getInstance().BackgroundColor_Replace2 = TwoColorlistView.Items[3].BackColor;

            FileColorSet.getInstance().FontColor_None2 = TwoColorlistView.Items[4].ForeColor;
            FileColorSet.getInstance().BackgroundColor_None2 = TwoColorlistView.Items[4].BackColor;

            FileColorSet.getInstance().FontColor_Ignore2 = TwoColorlistView.Items[5].ForeColor;
            FileColorSet.getInstance().BackgroundColor_Ignore2 = TwoColorlistView.Items[5].BackColor;

            FileColorSet.getInstance().FontColor_Selected2 = TwoColorlistView.Items[6].ForeColor;
            FileColorSet.getInstance().BackgroundColor_Selected2 = TwoColorlistView.Items[6].BackColor;

            FileColorSet.getInstance().FontColor_CharCompare2 = TwoColorlistView.Items[7].ForeColor;
            FileColorSet.getInstance().BackgroundColor_CharCompare2 = TwoColorlistView.Items[7].BackColor;

            FileColorSet.getInstance().FontSet2 = TwoColorlistView.Font;

        }
        /// <summary>
        /// Uses the three-way indexes, where 5 is the selected colour and 6 and 7 are the
        /// middle-file cases. The view font is saved as FontSet3.
        /// </summary>
        private void ThreeCompareSaveSetting() {
            FileColorSet.getInstance().FontColor_Nochange3 = ThreeColorlistView.Items[0].ForeColor;
            FileColorSet.getInstance().BackgroundColor_Nochange3 = ThreeColorlistView.Items[0].BackColor;

            FileColorSet.getInstance().FontColor_Delete3 = ThreeColorlistView.Items[1].ForeColor;
            FileColorSet.getInstance().BackgroundColor_Delete3 = ThreeColorlistView.Items[1].BackColor;

            FileColorSet.getInstance().FontColor_Add3 = ThreeColorlistView.Items[2].ForeColor;
            FileColorSet.getInstance().BackgroundColor_Add3 = ThreeColorlistView.Items[2].BackColor;

            FileColorSet.getInstance().FontColor_Replace3 = ThreeColorlistView.Items[3].ForeColor;
            FileColorSet.getInstance().BackgroundColor_Replace3 = ThreeColorlistView.Items[3].BackColor;

            FileColorSet.getInstance().FontColor_None3 = ThreeColorlistView.Items[4].ForeColor;
            FileColorSet.getInstance().BackgroundColor_None3 = ThreeColorlistView.Items[4].BackColor;

            FileColorSet.getInstance().FontColor_Selected3 = ThreeColorlistView.Items[5].ForeColor;
            FileColorSet.getInstance().BackgroundColor_Selected3 = ThreeColorlistView.Items[5].BackColor;

            FileColorSet.getInstance().FontColor_SameLeftDiffRight3 = ThreeColorlistView.Items[6].ForeColor;
            FileColorSet.getInstance().BackgroundColor_SameLeftDiffRight3 = ThreeColorlistView.Items[6].BackColor;

            FileColorSet.getInstance().FontColor_SameRightDiffLeft3 = ThreeColorlistView.Items[7].ForeColor;
            FileColorSet.getInstance().BackgroundColor_SameRightDiffLeft3 = ThreeColorlistView.Items[7].BackColor;

            FileColorSet.getInstance().FontSet3 = ThreeColorlistView.Font;
        }
        /// <summary>
        /// Called by OK_Click after the rule methods and before FileColorSet.Save, so the saved
        /// file gets the current view colours.
        /// </summary>
        private void SaveSetting() {
            TwoCompareSaveSetting();
            ThreeCompareSaveSetting();
        }

        /**************此处结束颜色设置保存********************/


        private void FontColor_Click(object sender, System.EventArgs e) {
            if (colorDialog1.ShowDialog() == DialogResult.OK) {
                lvi.ForeColor = colorDialog1.Color;
                lvi.Selected = false;
            }
        }

        private void BackgroundColor_Click(object sender, System.EventArgs e) {
            if (colorDialog1.ShowDialog() == DialogResult.OK) {
                lvi.BackColor = colorDialog1.Color;
                lvi.Selected = false;
            }
        }

        /// <summary>
        /// Writes the chosen font to FileColorSet right away and also to the view. The OK path then
        /// copies the view font to FontSet2 again, so both routes agree.
        /// </summary>
        private void FontSet_Click(object sender, System.EventArgs e) {
            if (fontDialog1.ShowDialog() == DialogResult.OK) {
                lvi.Selected = false;
                FileColorSet.getInstance().FontSet2 = fontDialog1.Font;
                TwoColorlistView.Font = fontDialog1.Font;
            }
        }

        /// <summary>
        /// SelectedItems[0] throws when the click selected nothing, and the empty catch then leaves
        /// lvi unchanged. Clearing the preset combo text shows that the colours no longer follow a
        /// preset.
        /// </summary>
        private void TwoColorlistView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            try {
                lvi = TwoColorlistView.SelectedItems[0];
                DefinedColorset.Text = ""; //文本设为空
            } catch {
            }
        }

        /// <summary>
        /// Only the "默认" entry is acted on: it reloads the two-way built-in defaults into the view.
        /// These are saved as user colours on OK.
        /// </summary>
        private void DefinedColorset_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (DefinedColorset.Text == "默认") {
                TwoCompareSystemDefault();
            } else {

            }
        }
        /// <summary>
        /// Same as FontColor_Click. Both handlers target lvi, so the effect depends on which list
        /// was clicked last, not on the button's group.
        /// </summary>
        private void FontColor_3_Click(object sender, System.EventArgs e) {
            if (colorDialog1.ShowDialog() == DialogResult.OK) {

                lvi.ForeColor = colorDialog1.Color;
                lvi.Selected = false;
            }
        }

        /// <summary>
        /// Same as the two-way click handler, but clears the three-way preset combo.
        /// </summary>
        private void ThreeColorlistView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            try {
                lvi = ThreeColorlistView.SelectedItems[0];
                DefinedColorset_3.Text = ""; //文本设为空
            } catch {
            }
        }

        /// <summary>
        /// Same as BackgroundColor_Click, acting on the shared lvi.
        /// </summary>
        private void BackgroundColor_3_Click(object sender, System.EventArgs e) {
            if (colorDialog1.ShowDialog() == DialogResult.OK) {
                lvi.BackColor = colorDialog1.Color;
                lvi.Selected = false;
            }
        }

        /// <summary>
        /// Writes FontSet3 right away and sets the three-way view font.
        /// </summary>
        private void FontSet_3_Click(object sender, System.EventArgs e) {
            if (fontDialog1.ShowDialog() == DialogResult.OK) {
                lvi.Selected = false;
                FileColorSet.getInstance().FontSet3 = fontDialog1.Font;
                ThreeColorlistView.Font = fontDialog1.Font;
            }
        }

        /// <summary>
        /// "默认" reloads the three-way built-in defaults into the view.
        /// </summary>
        private void DefinedColorset_3_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (DefinedColorset_3.Text == "默认") {
                ThreeCompareSystemDefault();
            } else {

            }
        }

        /// <summary>
        /// For important strings, the dialog opens with the line-end, regex, column-range and
        /// page-header options disabled. IsIgnoreText is false and status is "New".
        /// </summary>
        private void newString_Click(object sender, System.EventArgs e) {
            this.IsIgnoreText = false;
            this.status = "New";
            IgnoreSetting ig = new IgnoreSetting();
            ig.Text = "忽略文本";
            ig.OverAtLineEnd.Enabled = false;//因为是重要字符串所以不需要勾选
            ig.OK.Enabled = true;
            ig.Regex_Check.Enabled = false;
            ig.columnRang.Enabled = false;
            ig.pageHeader.Enabled = false;
            ig.ShowDialog(this);
        }

        /// <summary>
        /// Mirrors editText_Click for ImportantStringBox, but disables the line-end option whatever
        /// the item's kind, even when the item is itself a line-end rule.
        /// </summary>
        private void editString_Click(object sender, System.EventArgs e) {
            this.IsIgnoreText = false;
            if (ImportantStringBox.SelectedIndex == -1) {
                MessageBox.Show("请选择您要编辑的规则!");
            } else {
                this.status = "Edit";
                IgnoreSetting ig = new IgnoreSetting();
                ig.OverAtLineEnd.Enabled = false;
                selectText = ImportantStringBox.SelectedItem.ToString();

                if (selectText.IndexOf("行尾") != -1) {
                    GetSeperate_AtEndText(selectText);
                    ig.startChar.Text = this.startChar;
                    ig.OverAtLineEnd.Checked = true;
                    ig.OK.Enabled = true;
                    ig.Regex_Check.Enabled = false;
                    ig.columnRang.Enabled = false;
                    ig.pageHeader.Enabled = false;
                }
                if (selectText.IndexOf("从") != -1 && selectText.IndexOf("到") != -1 && selectText.IndexOf("文本") != -1 && selectText.IndexOf("行尾") == -1) {
                    GetSeperateText(selectText);
                    ig.startChar.Text = this.startChar;
                    ig.endChar.Text = this.endChar;
                    ig.OverAtLineEnd.Checked = false;
                    ig.OK.Enabled = true;
                    ig.Regex_Check.Enabled = false;
                    ig.columnRang.Enabled = false;
                    ig.pageHeader.Enabled = false;
                }
                if (selectText.IndexOf("符合") != -1 && selectText.IndexOf("文本") != -1) {
                    GetRegexText(selectText);
                    ig.regexText.Text = this.regexText;
                    ig.OK.Enabled = true;
                    ig.charSeperate.Enabled = false;
                    ig.columnRang.Enabled = false;
                    ig.pageHeader.Enabled = false;
                }
                if (selectText.IndexOf("从第") != -1 && selectText.IndexOf("行到第") != -1 && selectText.IndexOf("行") != -1) {
                    GetFromRowToRow(selectText);
                    ig.startColumn.Text = this.startRow.ToString();
                    ig.endColumn.Text = this.endRow.ToString();
                    ig.OK.Enabled = true;
                    ig.charSeperate.Enabled = false;
                    ig.Regex_Check.Enabled = false;
                    ig.pageHeader.Enabled = false;
                }
                ig.Text = "忽略文本";
                ig.ShowDialog(this);
            }
        }

        /// <summary>
        /// Mirrors deleteText_Click on ImportantStringBox and the *_String lists. Removal takes
        /// effect at once, with a message for each matching entry removed.
        /// </summary>
        private void deleteString_Click(object sender, System.EventArgs e) {
            if (ImportantStringBox.SelectedIndex == -1) {
                return;
            }
            selectText = ImportantStringBox.SelectedItem.ToString();
            ImportantStringBox.Items.Remove(selectText);
            if (selectText.IndexOf("行尾") != -1) {
                GetSeperate_AtEndText(selectText);
                for (int i = 0; i < CompareRule.getInstance().SeperateCharAtEnd_String.Count - 1; i += 2) {
                    if (CompareRule.getInstance().SeperateCharAtEnd_String[i] == this.startChar) {
                        CompareRule.getInstance().SeperateCharAtEnd_String.RemoveRange(i, 2);
                        MessageBox.Show("删除成功!");
                    }
                }
            }
            if (selectText.IndexOf("从") != -1 && selectText.IndexOf("到") != -1 && selectText.IndexOf("文本") != -1 && selectText.IndexOf("行尾") == -1) {
                GetSeperateText(selectText);
                for (int i = 0; i < CompareRule.getInstance().SeperateChar_String.Count - 1; i += 2) {
                    if (CompareRule.getInstance().SeperateChar_String[i] == this.startChar && CompareRule.getInstance().SeperateChar_String[i + 1] == this.endChar) {
                        CompareRule.getInstance().SeperateChar_String.RemoveRange(i, 2);
                        MessageBox.Show("删除成功!");
                    }
                }
            }
            if (selectText.IndexOf("符合") != -1 && selectText.IndexOf("文本") != -1) {
                GetRegexText(selectText);
                for (int i = 0; i < CompareRule.getInstance().Regex_String.Count; i++) {
                    if (CompareRule.getInstance().Regex_String[i] == this.regexText) {
                        CompareRule.getInstance().Regex_String.RemoveAt(i);
                        MessageBox.Show("删除成功!");
                    }
                }
            }
            if (selectText.IndexOf("从第") != -1 && selectText.IndexOf("行到第") != -1 && selectText.IndexOf("行") != -1) {
                GetFromRowToRow(selectText);
                for (int i = 0; i < CompareRule.getInstance().columnRang_String.Count - 1; i += 2) {
                    if (CompareRule.getInstance().columnRang_String[i] == this.startRow && CompareRule.getInstance().columnRang_String[i + 1] == this.endRow) {
                        CompareRule.getInstance().columnRang_String.RemoveRange(i, 2);
                        MessageBox.Show("删除成功!");
                    }
                }
            }
        }

        /// <summary>
        /// Enables the tab-width box only when tabs count as whitespace.
        /// </summary>
        private void TabsAndSpaces_CheckedChanged(object sender, System.EventArgs e) {
            if (TabsAndSpaces.Checked) {
                TabsNum.Enabled = true;
            }
        }

        /// <summary>
        /// Disables the tab-width box when only spaces count. Its text is still parsed on OK.
        /// </summary>
        private void OnlySpaces_CheckedChanged(object sender, System.EventArgs e) {
            if (OnlySpaces.Checked) {
                TabsNum.Enabled = false;
            }
        }

        /// <summary>
        /// Manual encoding choice is possible only while auto-recognize is off. The handler also
        /// runs when SomeElseLoad sets the checkbox.
        /// </summary>
        private void AutoRecognize_CheckedChanged(object sender, System.EventArgs e) {
            if (AutoRecognize.Checked) {
                CharacterSet.Enabled = false;
            } else {
                CharacterSet.Enabled = true;
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Disposes the designer container, then lets Form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls. The order of the ListViewItems here sets the row indexes used by
        /// the colour load and save methods. The CharacterSet entries must match the strings
        /// compared in SerializableSomeElseSet and SomeElseLoad. intellectiveCompare,
        /// similarCharCompare and ManualCharact start checked, and CharacterSet starts showing
        /// "GB2312".
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("匹配  文本  颜色");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("删除  文本  颜色");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("增加  文本  颜色");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("替换  文本  颜色");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("空白　文本　颜色");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("选中　文本　颜色");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("中间与左边相同与右边不同");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("中间与左边不同与右边相同");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("匹配  文本  颜色");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("删除  文本  颜色");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("增加  文本  颜色");
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("替换  文本  颜色");
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("空白　文本　颜色");
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("忽略  文本  颜色");
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("选中　文本　颜色");
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem("不同行相同字符颜色");
            this.panel1 = new System.Windows.Forms.Panel();
            this.help = new System.Windows.Forms.Button();
            this.Rules = new System.Windows.Forms.TabControl();
            this.Normal = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.intellectiveCompare = new System.Windows.Forms.RadioButton();
            this.fastCompare = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TabsNum = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TabsAndSpaces = new System.Windows.Forms.RadioButton();
            this.OnlySpaces = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.suffixName = new System.Windows.Forms.TextBox();
            this.AssociateFormat = new System.Windows.Forms.TextBox();
            this.IgnoreCase = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ImportantStringBox = new System.Windows.Forms.ListBox();
            this.deleteString = new System.Windows.Forms.Button();
            this.editString = new System.Windows.Forms.Button();
            this.newString = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.IgnoreSufBlank = new System.Windows.Forms.CheckBox();
            this.IgnoreTextBox = new System.Windows.Forms.ListBox();
            this.deleteText = new System.Windows.Forms.Button();
            this.editText = new System.Windows.Forms.Button();
            this.newText = new System.Windows.Forms.Button();
            this.IgnoreEnter = new System.Windows.Forms.CheckBox();
            this.IgnoreBlank_Middle = new System.Windows.Forms.CheckBox();
            this.IgnoreCaps = new System.Windows.Forms.CheckBox();
            this.IgnoreBlankLine = new System.Windows.Forms.CheckBox();
            this.IgnorePreBlank = new System.Windows.Forms.CheckBox();
            this.ColorSet = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.ThreeColorlistView = new System.Windows.Forms.ListView();
            this.DefinedColorset_3 = new System.Windows.Forms.ComboBox();
            this.FontSet_3 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.FontColor_3 = new System.Windows.Forms.Button();
            this.BackgroundColor_3 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.TwoColorlistView = new System.Windows.Forms.ListView();
            this.DefinedColorset = new System.Windows.Forms.ComboBox();
            this.FontSet = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.FontColor = new System.Windows.Forms.Button();
            this.BackgroundColor = new System.Windows.Forms.Button();
            this.SomeSet = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.ManualCharact = new System.Windows.Forms.RadioButton();
            this.AutoRecognize = new System.Windows.Forms.RadioButton();
            this.CharacterSet = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.similarCharCompare = new System.Windows.Forms.RadioButton();
            this.disPerCharCompare = new System.Windows.Forms.RadioButton();
            this.similarRule = new System.Windows.Forms.TrackBar();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.panel1.SuspendLayout();
            this.Rules.SuspendLayout();
            this.Normal.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.IgnoreCase.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ColorSet.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SomeSet.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.similarRule)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.help);
            this.panel1.Controls.Add(this.Rules);
            this.panel1.Controls.Add(this.OK);
            this.panel1.Controls.Add(this.Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(412, 446);
            this.panel1.TabIndex = 0;
            // 
            // help
            // 
            this.help.Location = new System.Drawing.Point(22, 413);
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(75, 23);
            this.help.TabIndex = 1;
            this.help.Text = "帮  助";
            this.help.UseVisualStyleBackColor = true;
            // 
            // Rules
            // 
            this.Rules.Controls.Add(this.Normal);
            this.Rules.Controls.Add(this.IgnoreCase);
            this.Rules.Controls.Add(this.ColorSet);
            this.Rules.Controls.Add(this.SomeSet);
            this.Rules.Dock = System.Windows.Forms.DockStyle.Top;
            this.Rules.Location = new System.Drawing.Point(0, 0);
            this.Rules.Name = "Rules";
            this.Rules.SelectedIndex = 0;
            this.Rules.Size = new System.Drawing.Size(412, 407);
            this.Rules.TabIndex = 0;
            // 
            // Normal
            // 
            this.Normal.Controls.Add(this.groupBox3);
            this.Normal.Controls.Add(this.groupBox8);
            this.Normal.Controls.Add(this.groupBox2);
            this.Normal.Location = new System.Drawing.Point(4, 21);
            this.Normal.Name = "Normal";
            this.Normal.Size = new System.Drawing.Size(404, 382);
            this.Normal.TabIndex = 2;
            this.Normal.Text = "常 规";
            this.Normal.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.intellectiveCompare);
            this.groupBox3.Controls.Add(this.fastCompare);
            this.groupBox3.Location = new System.Drawing.Point(29, 275);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(344, 74);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "对比速度";
            // 
            // intellectiveCompare
            // 
            this.intellectiveCompare.AutoSize = true;
            this.intellectiveCompare.Checked = true;
            this.intellectiveCompare.Location = new System.Drawing.Point(180, 36);
            this.intellectiveCompare.Name = "intellectiveCompare";
            this.intellectiveCompare.Size = new System.Drawing.Size(143, 16);
            this.intellectiveCompare.TabIndex = 2;
            this.intellectiveCompare.TabStop = true;
            this.intellectiveCompare.Text = "智能对比(带比较规则)";
            this.intellectiveCompare.UseVisualStyleBackColor = true;
            // 
            // fastCompare
            // 
            this.fastCompare.AutoSize = true;
            this.fastCompare.Location = new System.Drawing.Point(25, 36);
            this.fastCompare.Name = "fastCompare";
            this.fastCompare.Size = new System.Drawing.Size(107, 16);
            this.fastCompare.TabIndex = 0;
            this.fastCompare.TabStop = true;
            this.fastCompare.Text = "快速(基本)比较";
            this.fastCompare.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label8);
            this.groupBox8.Controls.Add(this.TabsNum);
            this.groupBox8.Controls.Add(this.label6);
            this.groupBox8.Controls.Add(this.TabsAndSpaces);
            this.groupBox8.Controls.Add(this.OnlySpaces);
            this.groupBox8.Location = new System.Drawing.Point(29, 126);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(344, 117);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "空白包括";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(205, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "个字符位置";
            // 
            // TabsNum
            // 
            this.TabsNum.Location = new System.Drawing.Point(144, 78);
            this.TabsNum.Name = "TabsNum";
            this.TabsNum.Size = new System.Drawing.Size(44, 21);
            this.TabsNum.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(51, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "Tabs制表符占";
            // 
            // TabsAndSpaces
            // 
            this.TabsAndSpaces.AutoSize = true;
            this.TabsAndSpaces.Location = new System.Drawing.Point(16, 52);
            this.TabsAndSpaces.Name = "TabsAndSpaces";
            this.TabsAndSpaces.Size = new System.Drawing.Size(119, 16);
            this.TabsAndSpaces.TabIndex = 1;
            this.TabsAndSpaces.TabStop = true;
            this.TabsAndSpaces.Text = "Tabs制表符和空格";
            this.TabsAndSpaces.UseVisualStyleBackColor = true;
            this.TabsAndSpaces.CheckedChanged += new System.EventHandler(this.TabsAndSpaces_CheckedChanged);
            // 
            // OnlySpaces
            // 
            this.OnlySpaces.AutoSize = true;
            this.OnlySpaces.Location = new System.Drawing.Point(16, 20);
            this.OnlySpaces.Name = "OnlySpaces";
            this.OnlySpaces.Size = new System.Drawing.Size(59, 16);
            this.OnlySpaces.TabIndex = 0;
            this.OnlySpaces.TabStop = true;
            this.OnlySpaces.Text = "仅空格";
            this.OnlySpaces.UseVisualStyleBackColor = true;
            this.OnlySpaces.CheckedChanged += new System.EventHandler(this.OnlySpaces_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.suffixName);
            this.groupBox2.Controls.Add(this.AssociateFormat);
            this.groupBox2.Location = new System.Drawing.Point(29, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(344, 93);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "对比文件类型";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "名称：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "关联格式：";
            // 
            // suffixName
            // 
            this.suffixName.Location = new System.Drawing.Point(96, 25);
            this.suffixName.Name = "suffixName";
            this.suffixName.Size = new System.Drawing.Size(227, 21);
            this.suffixName.TabIndex = 2;
            // 
            // AssociateFormat
            // 
            this.AssociateFormat.Location = new System.Drawing.Point(96, 60);
            this.AssociateFormat.Name = "AssociateFormat";
            this.AssociateFormat.Size = new System.Drawing.Size(227, 21);
            this.AssociateFormat.TabIndex = 3;
            // 
            // IgnoreCase
            // 
            this.IgnoreCase.Controls.Add(this.groupBox5);
            this.IgnoreCase.Controls.Add(this.groupBox1);
            this.IgnoreCase.Location = new System.Drawing.Point(4, 21);
            this.IgnoreCase.Name = "IgnoreCase";
            this.IgnoreCase.Padding = new System.Windows.Forms.Padding(3);
            this.IgnoreCase.Size = new System.Drawing.Size(404, 382);
            this.IgnoreCase.TabIndex = 0;
            this.IgnoreCase.Text = "比较规则选项";
            this.IgnoreCase.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ImportantStringBox);
            this.groupBox5.Controls.Add(this.deleteString);
            this.groupBox5.Controls.Add(this.editString);
            this.groupBox5.Controls.Add(this.newString);
            this.groupBox5.Location = new System.Drawing.Point(25, 210);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(357, 148);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "字符串文法";
            // 
            // ImportantStringBox
            // 
            this.ImportantStringBox.FormattingEnabled = true;
            this.ImportantStringBox.HorizontalScrollbar = true;
            this.ImportantStringBox.ItemHeight = 12;
            this.ImportantStringBox.Location = new System.Drawing.Point(9, 20);
            this.ImportantStringBox.Name = "ImportantStringBox";
            this.ImportantStringBox.Size = new System.Drawing.Size(257, 112);
            this.ImportantStringBox.TabIndex = 10;
            // 
            // deleteString
            // 
            this.deleteString.Location = new System.Drawing.Point(279, 103);
            this.deleteString.Name = "deleteString";
            this.deleteString.Size = new System.Drawing.Size(62, 23);
            this.deleteString.TabIndex = 9;
            this.deleteString.Text = "删除";
            this.deleteString.UseVisualStyleBackColor = true;
            this.deleteString.Click += new System.EventHandler(this.deleteString_Click);
            // 
            // editString
            // 
            this.editString.Location = new System.Drawing.Point(279, 67);
            this.editString.Name = "editString";
            this.editString.Size = new System.Drawing.Size(62, 23);
            this.editString.TabIndex = 8;
            this.editString.Text = "编辑";
            this.editString.UseVisualStyleBackColor = true;
            this.editString.Click += new System.EventHandler(this.editString_Click);
            // 
            // newString
            // 
            this.newString.Location = new System.Drawing.Point(279, 33);
            this.newString.Name = "newString";
            this.newString.Size = new System.Drawing.Size(62, 23);
            this.newString.TabIndex = 7;
            this.newString.Text = "新建";
            this.newString.UseVisualStyleBackColor = true;
            this.newString.Click += new System.EventHandler(this.newString_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.IgnoreSufBlank);
            this.groupBox1.Controls.Add(this.IgnoreTextBox);
            this.groupBox1.Controls.Add(this.deleteText);
            this.groupBox1.Controls.Add(this.editText);
            this.groupBox1.Controls.Add(this.newText);
            this.groupBox1.Controls.Add(this.IgnoreEnter);
            this.groupBox1.Controls.Add(this.IgnoreBlank_Middle);
            this.groupBox1.Controls.Add(this.IgnoreCaps);
            this.groupBox1.Controls.Add(this.IgnoreBlankLine);
            this.groupBox1.Controls.Add(this.IgnorePreBlank);
            this.groupBox1.Location = new System.Drawing.Point(25, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(357, 174);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "忽略项文本";
            // 
            // IgnoreSufBlank
            // 
            this.IgnoreSufBlank.AutoSize = true;
            this.IgnoreSufBlank.Location = new System.Drawing.Point(124, 20);
            this.IgnoreSufBlank.Name = "IgnoreSufBlank";
            this.IgnoreSufBlank.Size = new System.Drawing.Size(96, 16);
            this.IgnoreSufBlank.TabIndex = 10;
            this.IgnoreSufBlank.Text = "忽略空格(后)";
            this.IgnoreSufBlank.UseVisualStyleBackColor = true;
            // 
            // IgnoreTextBox
            // 
            this.IgnoreTextBox.FormattingEnabled = true;
            this.IgnoreTextBox.HorizontalScrollbar = true;
            this.IgnoreTextBox.ItemHeight = 12;
            this.IgnoreTextBox.Location = new System.Drawing.Point(9, 80);
            this.IgnoreTextBox.Name = "IgnoreTextBox";
            this.IgnoreTextBox.Size = new System.Drawing.Size(257, 88);
            this.IgnoreTextBox.TabIndex = 9;
            // 
            // deleteText
            // 
            this.deleteText.Location = new System.Drawing.Point(279, 140);
            this.deleteText.Name = "deleteText";
            this.deleteText.Size = new System.Drawing.Size(62, 23);
            this.deleteText.TabIndex = 8;
            this.deleteText.Text = "删除";
            this.deleteText.UseVisualStyleBackColor = true;
            this.deleteText.Click += new System.EventHandler(this.deleteText_Click);
            // 
            // editText
            // 
            this.editText.Location = new System.Drawing.Point(279, 107);
            this.editText.Name = "editText";
            this.editText.Size = new System.Drawing.Size(62, 23);
            this.editText.TabIndex = 7;
            this.editText.Text = "编辑";
            this.editText.UseVisualStyleBackColor = true;
            this.editText.Click += new System.EventHandler(this.editText_Click);
            // 
            // newText
            // 
            this.newText.Location = new System.Drawing.Point(279, 73);
            this.newText.Name = "newText";
            this.newText.Size = new System.Drawing.Size(62, 23);
            this.newText.TabIndex = 6;
            this.newText.Text = "新建";
            this.newText.UseVisualStyleBackColor = true;
            this.newText.Click += new System.EventHandler(this.newText_Click);
            // 
            // IgnoreEnter
            // 
            this.IgnoreEnter.AutoSize = true;
            this.IgnoreEnter.Location = new System.Drawing.Point(124, 53);
            this.IgnoreEnter.Name = "IgnoreEnter";
            this.IgnoreEnter.Size = new System.Drawing.Size(84, 16);
            this.IgnoreEnter.TabIndex = 4;
            this.IgnoreEnter.Text = "忽略换行符";
            this.IgnoreEnter.UseVisualStyleBackColor = true;
            // 
            // IgnoreBlank_Middle
            // 
            this.IgnoreBlank_Middle.AutoSize = true;
            this.IgnoreBlank_Middle.Location = new System.Drawing.Point(243, 20);
            this.IgnoreBlank_Middle.Name = "IgnoreBlank_Middle";
            this.IgnoreBlank_Middle.Size = new System.Drawing.Size(108, 16);
            this.IgnoreBlank_Middle.TabIndex = 3;
            this.IgnoreBlank_Middle.Text = "忽略空格(中间)";
            this.IgnoreBlank_Middle.UseVisualStyleBackColor = true;
            // 
            // IgnoreCaps
            // 
            this.IgnoreCaps.AutoSize = true;
            this.IgnoreCaps.Location = new System.Drawing.Point(9, 53);
            this.IgnoreCaps.Name = "IgnoreCaps";
            this.IgnoreCaps.Size = new System.Drawing.Size(84, 16);
            this.IgnoreCaps.TabIndex = 2;
            this.IgnoreCaps.Text = "忽略大小写";
            this.IgnoreCaps.UseVisualStyleBackColor = true;
            // 
            // IgnoreBlankLine
            // 
            this.IgnoreBlankLine.AutoSize = true;
            this.IgnoreBlankLine.Location = new System.Drawing.Point(243, 51);
            this.IgnoreBlankLine.Name = "IgnoreBlankLine";
            this.IgnoreBlankLine.Size = new System.Drawing.Size(84, 16);
            this.IgnoreBlankLine.TabIndex = 1;
            this.IgnoreBlankLine.Text = "忽略空白行";
            this.IgnoreBlankLine.UseVisualStyleBackColor = true;
            // 
            // IgnorePreBlank
            // 
            this.IgnorePreBlank.AutoSize = true;
            this.IgnorePreBlank.Location = new System.Drawing.Point(9, 20);
            this.IgnorePreBlank.Name = "IgnorePreBlank";
            this.IgnorePreBlank.Size = new System.Drawing.Size(96, 16);
            this.IgnorePreBlank.TabIndex = 0;
            this.IgnorePreBlank.Text = "忽略空格(前)";
            this.IgnorePreBlank.UseVisualStyleBackColor = true;
            // 
            // ColorSet
            // 
            this.ColorSet.Controls.Add(this.groupBox7);
            this.ColorSet.Controls.Add(this.groupBox6);
            this.ColorSet.Location = new System.Drawing.Point(4, 21);
            this.ColorSet.Name = "ColorSet";
            this.ColorSet.Padding = new System.Windows.Forms.Padding(3);
            this.ColorSet.Size = new System.Drawing.Size(404, 382);
            this.ColorSet.TabIndex = 1;
            this.ColorSet.Text = "颜色设置";
            this.ColorSet.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.ThreeColorlistView);
            this.groupBox7.Controls.Add(this.DefinedColorset_3);
            this.groupBox7.Controls.Add(this.FontSet_3);
            this.groupBox7.Controls.Add(this.label1);
            this.groupBox7.Controls.Add(this.FontColor_3);
            this.groupBox7.Controls.Add(this.BackgroundColor_3);
            this.groupBox7.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox7.Location = new System.Drawing.Point(18, 195);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(371, 179);
            this.groupBox7.TabIndex = 11;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "三方文件对比颜色设置";
            // 
            // ThreeColorlistView
            // 
            this.ThreeColorlistView.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ThreeColorlistView.FullRowSelect = true;
            this.ThreeColorlistView.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            this.ThreeColorlistView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8});
            this.ThreeColorlistView.Location = new System.Drawing.Point(17, 20);
            this.ThreeColorlistView.MultiSelect = false;
            this.ThreeColorlistView.Name = "ThreeColorlistView";
            this.ThreeColorlistView.Size = new System.Drawing.Size(171, 144);
            this.ThreeColorlistView.TabIndex = 0;
            this.ThreeColorlistView.UseCompatibleStateImageBehavior = false;
            this.ThreeColorlistView.View = System.Windows.Forms.View.List;
            this.ThreeColorlistView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ThreeColorlistView_MouseClick);
            // 
            // DefinedColorset_3
            // 
            this.DefinedColorset_3.FormattingEnabled = true;
            this.DefinedColorset_3.Items.AddRange(new object[] {
            "默认",
            "典型"});
            this.DefinedColorset_3.Location = new System.Drawing.Point(272, 126);
            this.DefinedColorset_3.Name = "DefinedColorset_3";
            this.DefinedColorset_3.Size = new System.Drawing.Size(93, 20);
            this.DefinedColorset_3.TabIndex = 9;
            this.DefinedColorset_3.SelectedIndexChanged += new System.EventHandler(this.DefinedColorset_3_SelectedIndexChanged);
            // 
            // FontSet_3
            // 
            this.FontSet_3.Location = new System.Drawing.Point(204, 124);
            this.FontSet_3.Name = "FontSet_3";
            this.FontSet_3.Size = new System.Drawing.Size(55, 23);
            this.FontSet_3.TabIndex = 3;
            this.FontSet_3.Text = "字　体";
            this.FontSet_3.UseVisualStyleBackColor = true;
            this.FontSet_3.Click += new System.EventHandler(this.FontSet_3_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(274, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "预置配色方案:";
            // 
            // FontColor_3
            // 
            this.FontColor_3.Location = new System.Drawing.Point(204, 20);
            this.FontColor_3.Name = "FontColor_3";
            this.FontColor_3.Size = new System.Drawing.Size(55, 23);
            this.FontColor_3.TabIndex = 1;
            this.FontColor_3.Text = "前景色";
            this.FontColor_3.UseVisualStyleBackColor = true;
            this.FontColor_3.Click += new System.EventHandler(this.FontColor_3_Click);
            // 
            // BackgroundColor_3
            // 
            this.BackgroundColor_3.Location = new System.Drawing.Point(204, 69);
            this.BackgroundColor_3.Name = "BackgroundColor_3";
            this.BackgroundColor_3.Size = new System.Drawing.Size(55, 23);
            this.BackgroundColor_3.TabIndex = 2;
            this.BackgroundColor_3.Text = "背景色";
            this.BackgroundColor_3.UseVisualStyleBackColor = true;
            this.BackgroundColor_3.Click += new System.EventHandler(this.BackgroundColor_3_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.TwoColorlistView);
            this.groupBox6.Controls.Add(this.DefinedColorset);
            this.groupBox6.Controls.Add(this.FontSet);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.FontColor);
            this.groupBox6.Controls.Add(this.BackgroundColor);
            this.groupBox6.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox6.Location = new System.Drawing.Point(18, 10);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(371, 179);
            this.groupBox6.TabIndex = 10;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "两方文件对比颜色设置";
            // 
            // TwoColorlistView
            // 
            this.TwoColorlistView.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.TwoColorlistView.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TwoColorlistView.FullRowSelect = true;
            this.TwoColorlistView.GridLines = true;
            this.TwoColorlistView.HideSelection = false;
            listViewItem9.StateImageIndex = 0;
            this.TwoColorlistView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16});
            this.TwoColorlistView.Location = new System.Drawing.Point(17, 20);
            this.TwoColorlistView.MultiSelect = false;
            this.TwoColorlistView.Name = "TwoColorlistView";
            this.TwoColorlistView.Size = new System.Drawing.Size(171, 144);
            this.TwoColorlistView.TabIndex = 0;
            this.TwoColorlistView.UseCompatibleStateImageBehavior = false;
            this.TwoColorlistView.View = System.Windows.Forms.View.List;
            this.TwoColorlistView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TwoColorlistView_MouseClick);
            // 
            // DefinedColorset
            // 
            this.DefinedColorset.FormattingEnabled = true;
            this.DefinedColorset.Items.AddRange(new object[] {
            "默认",
            "典型"});
            this.DefinedColorset.Location = new System.Drawing.Point(272, 126);
            this.DefinedColorset.Name = "DefinedColorset";
            this.DefinedColorset.Size = new System.Drawing.Size(93, 20);
            this.DefinedColorset.TabIndex = 9;
            this.DefinedColorset.SelectedIndexChanged += new System.EventHandler(this.DefinedColorset_SelectedIndexChanged);
            // 
            // FontSet
            // 
            this.FontSet.Location = new System.Drawing.Point(204, 124);
            this.FontSet.Name = "FontSet";
            this.FontSet.Size = new System.Drawing.Size(55, 23);
            this.FontSet.TabIndex = 3;
            this.FontSet.Text = "字　体";
            this.FontSet.UseVisualStyleBackColor = true;
            this.FontSet.Click += new System.EventHandler(this.FontSet_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(274, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "预置配色方案:";
            // 
            // FontColor
            // 
            this.FontColor.Location = new System.Drawing.Point(204, 20);
            this.FontColor.Name = "FontColor";
            this.FontColor.Size = new System.Drawing.Size(55, 23);
            this.FontColor.TabIndex = 1;
            this.FontColor.Text = "前景色";
            this.FontColor.UseVisualStyleBackColor = true;
            this.FontColor.Click += new System.EventHandler(this.FontColor_Click);
            // 
            // BackgroundColor
            // 
            this.BackgroundColor.Location = new System.Drawing.Point(204, 69);
            this.BackgroundColor.Name = "BackgroundColor";
            this.BackgroundColor.Size = new System.Drawing.Size(55, 23);
            this.BackgroundColor.TabIndex = 2;
            this.BackgroundColor.Text = "背景色";
            this.BackgroundColor.UseVisualStyleBackColor = true;
            this.BackgroundColor.Click += new System.EventHandler(this.BackgroundColor_Click);
            // 
            // SomeSet
            // 
            this.SomeSet.Controls.Add(this.groupBox9);
            this.SomeSet.Controls.Add(this.groupBox4);
            this.SomeSet.Location = new System.Drawing.Point(4, 21);
            this.SomeSet.Name = "SomeSet";
            this.SomeSet.Padding = new System.Windows.Forms.Padding(3);
            this.SomeSet.Size = new System.Drawing.Size(404, 382);
            this.SomeSet.TabIndex = 3;
            this.SomeSet.Text = "相关设置";
            this.SomeSet.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.ManualCharact);
            this.groupBox9.Controls.Add(this.AutoRecognize);
            this.groupBox9.Controls.Add(this.CharacterSet);
            this.groupBox9.Location = new System.Drawing.Point(25, 194);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(350, 102);
            this.groupBox9.TabIndex = 12;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "字符编码";
            // 
            // ManualCharact
            // 
            this.ManualCharact.Checked = true;
            this.ManualCharact.Location = new System.Drawing.Point(17, 64);
            this.ManualCharact.Name = "ManualCharact";
            this.ManualCharact.Size = new System.Drawing.Size(95, 16);
            this.ManualCharact.TabIndex = 1;
            this.ManualCharact.TabStop = true;
            this.ManualCharact.Text = "选择编码";
            this.ManualCharact.UseVisualStyleBackColor = true;
            // 
            // AutoRecognize
            // 
            this.AutoRecognize.Location = new System.Drawing.Point(16, 29);
            this.AutoRecognize.Name = "AutoRecognize";
            this.AutoRecognize.Size = new System.Drawing.Size(95, 16);
            this.AutoRecognize.TabIndex = 0;
            this.AutoRecognize.Text = "自动识别";
            this.AutoRecognize.UseVisualStyleBackColor = true;
            this.AutoRecognize.CheckedChanged += new System.EventHandler(this.AutoRecognize_CheckedChanged);
            // 
            // CharacterSet
            // 
            this.CharacterSet.FormattingEnabled = true;
            this.CharacterSet.Items.AddRange(new object[] {
            "ANSI",
            "Unicode",
            "UTF-8",
            "BigEndianUnicode",
            "Default",
            "GB2312"});
            this.CharacterSet.Location = new System.Drawing.Point(124, 60);
            this.CharacterSet.Name = "CharacterSet";
            this.CharacterSet.Size = new System.Drawing.Size(214, 20);
            this.CharacterSet.TabIndex = 0;
            this.CharacterSet.Text = "GB2312";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.similarCharCompare);
            this.groupBox4.Controls.Add(this.disPerCharCompare);
            this.groupBox4.Controls.Add(this.similarRule);
            this.groupBox4.Location = new System.Drawing.Point(25, 29);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(355, 129);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "逐行字符对比";
            // 
            // similarCharCompare
            // 
            this.similarCharCompare.AutoSize = true;
            this.similarCharCompare.Checked = true;
            this.similarCharCompare.Location = new System.Drawing.Point(17, 78);
            this.similarCharCompare.Name = "similarCharCompare";
            this.similarCharCompare.Size = new System.Drawing.Size(83, 16);
            this.similarCharCompare.TabIndex = 3;
            this.similarCharCompare.TabStop = true;
            this.similarCharCompare.Text = "相似度对比";
            this.similarCharCompare.UseVisualStyleBackColor = true;
            // 
            // disPerCharCompare
            // 
            this.disPerCharCompare.AutoSize = true;
            this.disPerCharCompare.Location = new System.Drawing.Point(16, 30);
            this.disPerCharCompare.Name = "disPerCharCompare";
            this.disPerCharCompare.Size = new System.Drawing.Size(59, 16);
            this.disPerCharCompare.TabIndex = 2;
            this.disPerCharCompare.TabStop = true;
            this.disPerCharCompare.Text = "不对比";
            this.disPerCharCompare.UseVisualStyleBackColor = true;
            // 
            // similarRule
            // 
            this.similarRule.LargeChange = 1;
            this.similarRule.Location = new System.Drawing.Point(124, 63);
            this.similarRule.Name = "similarRule";
            this.similarRule.Size = new System.Drawing.Size(214, 45);
            this.similarRule.TabIndex = 1;
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(240, 413);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 0;
            this.OK.Text = "确　定";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(325, 413);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "取　消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // colorDialog1
            // 
            this.colorDialog1.SolidColorOnly = true;
            // 
            // FileCompareSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 446);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FileCompareSet";
            this.ShowInTaskbar = false;
            this.Text = "文件对比设置";
            this.Load += new System.EventHandler(this.FileCompareSet_Load);
            this.panel1.ResumeLayout(false);
            this.Rules.ResumeLayout(false);
            this.Normal.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.IgnoreCase.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ColorSet.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.SomeSet.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.similarRule)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
