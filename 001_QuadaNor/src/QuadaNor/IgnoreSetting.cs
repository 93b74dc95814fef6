/*
 * Lets the user define one text-matching rule in one of four categories chosen by radio buttons,
 * and hands the resulting rule text to the owning FileCompareSet. Picking a category swaps the
 * input controls inside groupBox2. The handler first removes the controls of the category still
 * recorded in status, then lays out and adds its own controls, then records the new status.
 * CheckOkButton re-evaluates the inputs on every relevant edit, enables OK only when they form a
 * valid rule, and copies the texts into fields that RollBackText later formats. OK adds that text
 * to one of the owner's two lists and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace QuadaNor
{
    public partial class IgnoreSetting : Form
    {
        /// <summary>
        /// RegexS is listed first, so it is the value status holds before any category is picked.
        /// The first check in the Load handler therefore tests the empty regex box, and the form
        /// starts with OK disabled.
        /// </summary>
        public enum Status
        {
            RegexS, charSeperateS, columnRangS, pageHeaderS
        }
        /// <summary>
        /// These copies of the input texts are refreshed by each CheckOkButton call, and
        /// RollBackText formats them, so they reflect the inputs as of the last check.
        /// </summary>
        private string StartChar = "";
        private string EndChar = "";
        private string RegexText = "";
        private string FromRow = "";
        private string ToRow = "";
       
        public Status status;
        public IgnoreSetting()
        {
            InitializeComponent();
        }
        #region RemoveControls
        /// <summary>
        /// Clears groupBox2 of the controls that belong to the category currently in status.
        /// Callers run this before overwriting status, so it removes the previous category's
        /// controls. Removing a control that is not in the group has no effect, so the first call,
        /// made while status still holds its default, is harmless.
        /// </summary>
        private void RemoveControls()
        {
            if (status == Status.charSeperateS)
            {
                this.groupBox2.Controls.Remove(this.endChar);
                this.groupBox2.Controls.Remove(this.label2);
                this.groupBox2.Controls.Remove(this.OverAtLineEnd);
                this.groupBox2.Controls.Remove(this.startChar);
                this.groupBox2.Controls.Remove(this.label1);
                // Resets the checkbox so a line-end choice does not carry over into the next
                // category. Once the Load handler has attached its event, this reset also triggers
                // a CheckOkButton under the old status.
                OverAtLineEnd.Checked = false;
            }
            if (status == Status.RegexS)
            {
                this.groupBox2.Controls.Remove(this.button1);
                this.groupBox2.Controls.Remove(this.regexText);
                this.groupBox2.Controls.Remove(this.label4);
            }
            if (status == Status.columnRangS)
            {
                this.groupBox2.Controls.Remove(this.endColumn);
                this.groupBox2.Controls.Remove(this.startColumn);
                this.groupBox2.Controls.Remove(this.label6);
                this.groupBox2.Controls.Remove(this.label5);
                OverAtLineEnd.Checked = false;
            }
            if (status == Status.pageHeaderS)
            {
                this.groupBox2.Controls.Remove(this.perPageHeadLine);
                this.groupBox2.Controls.Remove(this.label7);
            }
        }
        #endregion
        //选择条件
        #region SelectCondition
        private void charSeperate_CheckedChanged(object sender, EventArgs e)
        {
            // This handler also runs when the button becomes unchecked; then the layout block is
            // skipped and only the removal and the status update take place.
            RemoveControls();
            if (this.charSeperate.Checked)
            {
                //
                // label1
                //
                this.label1.AutoSize = true;
                this.label1.Location = new System.Drawing.Point(45, 22);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(65, 12);
                this.label1.TabIndex = 0;
                this.label1.Text = "起始字符：";
                //
                // startChar
                //
                this.startChar.Location = new System.Drawing.Point(116, 18);
                this.startChar.Name = "startChar";
                this.startChar.Size = new System.Drawing.Size(100, 21);
                this.startChar.TabIndex = 1;
                //
                // OverAtLineEnd
                //
                this.OverAtLineEnd.AutoSize = true;
                this.OverAtLineEnd.Location = new System.Drawing.Point(14, 100);
                this.OverAtLineEnd.Name = "OverAtLineEnd";
                this.OverAtLineEnd.Size = new System.Drawing.Size(84, 16);
                this.OverAtLineEnd.TabIndex = 2;
                this.OverAtLineEnd.Text = "在行尾结束";
                this.OverAtLineEnd.UseVisualStyleBackColor = true;
                //
                // label2
                //
                this.label2.AutoSize = true;
                this.label2.Location = new System.Drawing.Point(45, 48);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(65, 12);
                this.label2.TabIndex = 3;
                this.label2.Text = "结束字符：";
                //
                // endChar
                //
                this.endChar.Location = new System.Drawing.Point(116, 46);
                this.endChar.Name = "endChar";
                this.endChar.Size = new System.Drawing.Size(100, 21);
                this.endChar.TabIndex = 4;
                // 
                // groupBox2
                //
                this.groupBox2.Controls.Add(this.endChar);
                this.groupBox2.Controls.Add(this.label2);
                this.groupBox2.Controls.Add(this.OverAtLineEnd);
                this.groupBox2.Controls.Add(this.startChar);
                this.groupBox2.Controls.Add(this.label1);                
            }
            // status is set after the layout so that the next RemoveControls call knows which
            // controls to take away. CheckOkButton then re-evaluates OK against the rule of the
            // new category.
            status = Status.charSeperateS;
            CheckOkButton();
        }
        private void Regex_CheckedChanged(object sender, EventArgs e)
        {
            RemoveControls();
            if(this.Regex_Check.Checked)
            {
                //
                // label4
                //
                this.label4.AutoSize = true;
                this.label4.Location = new System.Drawing.Point(24, 24);
                this.label4.Name = "label4";
                this.label4.Size = new System.Drawing.Size(77, 12);
                this.label4.TabIndex = 0;
                this.label4.Text = "正则表达式：";
                //
                // regexText
                //
                this.regexText.Location = new System.Drawing.Point(26, 46);
                this.regexText.Name = "regexText";
                this.regexText.Size = new System.Drawing.Size(187, 21);
                this.regexText.TabIndex = 1;
                //
                // button1
                //
                this.button1.Location = new System.Drawing.Point(26, 85);
                this.button1.Name = "button1";
                this.button1.Size = new System.Drawing.Size(101, 23);
                this.button1.TabIndex = 2;
                this.button1.Text = "示　　例";
                this.button1.UseVisualStyleBackColor = true;
                //
                // GroupBox2
                //
                this.groupBox2.Controls.Add(this.button1);
                this.groupBox2.Controls.Add(this.regexText);
                this.groupBox2.Controls.Add(this.label4);
                
            }
            status = Status.RegexS;
            CheckOkButton();
        }
        private void columnRang_CheckedChanged(object sender, EventArgs e)
        {
            RemoveControls();
            if(this.columnRang.Checked)
            {                
                //
                // label5
                //
                this.label5.AutoSize = true;
                this.label5.Location = new System.Drawing.Point(50, 38);
                this.label5.Name = "label5";
                this.label5.Size = new System.Drawing.Size(53, 12);
                this.label5.TabIndex = 0;
                this.label5.Text = "起始行：";
                //
                // label6
                //
                this.label6.AutoSize = true;
                this.label6.Location = new System.Drawing.Point(50, 70);
                this.label6.Name = "label6";
                this.label6.Size = new System.Drawing.Size(53, 12);
                this.label6.TabIndex = 1;
                this.label6.Text = "结束行：";
                //
                // startColumn
                //
                this.startColumn.Location = new System.Drawing.Point(100, 35);
                this.startColumn.Name = "startColumn";
                this.startColumn.Size = new System.Drawing.Size(61, 21);
                this.startColumn.TabIndex = 2;
                //
                // endColumn
                //
                this.endColumn.Location = new System.Drawing.Point(100, 67);
                this.endColumn.Name = "endColumn";
                this.endColumn.Size = new System.Drawing.Size(61, 21);
                this.endColumn.TabIndex = 3;
                //
                // groupBox2
                //
                this.groupBox2.Controls.Add(this.endColumn);
                this.groupBox2.Controls.Add(this.startColumn);
                this.groupBox2.Controls.Add(this.label6);
                this.groupBox2.Controls.Add(this.label5);
            }
            status = Status.columnRangS;
            CheckOkButton();
        }
        private void pageHeader_CheckedChanged(object sender, EventArgs e)
        {
            RemoveControls();
            if (this.pageHeader.Checked)
            {
                //
                // label7
                //
                this.label7.AutoSize = true;
                this.label7.Location = new System.Drawing.Point(63, 35);
                this.label7.Name = "label7";
                this.label7.Size = new System.Drawing.Size(65, 12);
                this.label7.TabIndex = 0;
                this.label7.Text = "每页页首行";
                //
                // perPageHeadLine
                //
                this.perPageHeadLine.Location = new System.Drawing.Point(15, 31);
                this.perPageHeadLine.Name = "perPageHeadLine";
                this.perPageHeadLine.Size = new System.Drawing.Size(37, 21);
                this.perPageHeadLine.TabIndex = 1;
                //
                // groupBox2
                //
                this.groupBox2.Controls.Add(this.perPageHeadLine);
                this.groupBox2.Controls.Add(this.label7);
            }
            status = Status.pageHeaderS;
            CheckOkButton();
        }
        #endregion
        private void IgnoreSetting_Load(object sender, EventArgs e)
        {
            // Runs one check before the input handlers are attached, so OK reflects the initial
            // empty inputs. From then on, each edit to the character boxes, the line-end checkbox,
            // the regex box or a row box re-runs the check.
            CheckOkButton();            
            this.startChar.TextChanged += new EventHandler(startChar_TextChange);
            this.endChar.TextChanged += new EventHandler(endChar_TextChange);
            this.OverAtLineEnd.CheckedChanged += new EventHandler(OverAtLineEnd_CheckedChanged);
            this.regexText.TextChanged +=new EventHandler(regexText_TextChanged);
            this.startColumn.TextChanged += new EventHandler(startColumn_TextChanged);
            this.endColumn.TextChanged += new EventHandler(endColumn_TextChanged);
        }
        /// <summary>
        /// Reads every input box whatever the category, so the cached fields stay current even for
        /// boxes not shown. It then sets OK.Enabled by the rule of the active category.
        /// </summary>
        private void CheckOkButton()
        {
            StartChar = this.startChar.Text;
            EndChar = this.endChar.Text;
            RegexText = this.regexText.Text;
            FromRow = this.startColumn.Text;
            ToRow = this.endColumn.Text;
            if (status == Status.charSeperateS)
            {
                // A start character is required, and the span must be closed either by an end
                // character or by the line-end checkbox. Example: start "[" with an empty end box
                // and the box unchecked disables OK; checking the box enables it.
                if (StartChar != "" && (EndChar != "" || this.OverAtLineEnd.Checked))
                {
                    this.OK.Enabled = true;
                }
                else
                {
                    this.OK.Enabled = false;
                }
            }
            if (status == Status.RegexS)
            {
                // Any non-empty text passes; the pattern is not compiled or tested here.
                if (RegexText != "")
                {
                    this.OK.Enabled = true;
                }
                else
                {
                    this.OK.Enabled = false;
                }
            }
            if (status == Status.columnRangS)
            {
                // An empty end row gets past this gate only when the checkbox is checked, and it
                // then fails the digit test below, so OK stays disabled.
                if (FromRow != "" && (ToRow != "" || this.OverAtLineEnd.Checked))
                {
                    // && stops at the first failed match, so int.TryParse is reached only with two
                    // digit strings. Rows are compared as numbers, not as text. Example: "5" to
                    // "12" passes even though "5" sorts after "12" as text; "12" to "5" fails.
                    int fromRowNum, toRowNum;
                    // Example: "99999999999" matches the digit pattern but is larger than int
                    // allows, so TryParse fails and OK stays disabled.
                    if (Regex.IsMatch(FromRow, @"^\d+$") && Regex.IsMatch(ToRow, @"^\d+$") && int.TryParse(FromRow, out fromRowNum) && int.TryParse(ToRow, out toRowNum) && fromRowNum <= toRowNum)
                    {
                        this.OK.Enabled = true;
                    }
                    else
                    {
                        this.OK.Enabled = false;
                    }
                }
                else
                {
                    this.OK.Enabled = false;
                }
            }

        }
        /// <summary>
        /// The six handlers below all re-run CheckOkButton, so every relevant edit keeps OK's state
        /// and the cached texts current.
        /// </summary>
        private void startChar_TextChange(object sender, EventArgs e)
        {
            CheckOkButton();
        }
        private void endChar_TextChange(object sender, EventArgs e)
        {
            CheckOkButton();
        }
        private void OverAtLineEnd_CheckedChanged(object sender, EventArgs e)
        {
            CheckOkButton();
        }
        private void regexText_TextChanged(object sender,EventArgs e)
        {
            CheckOkButton();
        }
        private void endColumn_TextChanged(object sender, EventArgs e)
        {
            CheckOkButton();
        }
        private void startColumn_TextChanged(object sender, EventArgs e)
        {
            CheckOkButton();
        }
        //确定，取消,
        #region OK,Cancel
        private void OK_Click(object sender, EventArgs e)
        {            
            // The form must be shown with a FileCompareSet as its Owner; any other owner type
            // fails this cast. The owner's IsIgnoreText flag picks which of its two lists receives
            // the new rule.
            FileCompareSet fileCompareSet = (FileCompareSet)Owner;           
            if (fileCompareSet.IsIgnoreText)
            {
                fileCompareSet.IgnoreTextBox.Items.Add(RollBackText());
            }
            else
            {
                fileCompareSet.ImportantStringBox.Items.Add(RollBackText());
            }
            // When the owner is in its "Edit" state, the rule has just been appended as a new
            // item. The owner's after-edit method is then called for the same list that received
            // it.
            if (fileCompareSet.status == "Edit")
            {
                if (fileCompareSet.IsIgnoreText)
                {
                    fileCompareSet.AfterEditTextOperation();
                }
                else
                {
                    fileCompareSet.AfterEditStringOperation();
                }
            }
            this.Close();
        }
        //返回用String对象添加规则
        private string RollBackText()
        {
            // Builds the line shown in the owner's list from the cached fields, and every
            // non-empty result ends with "\n". Example: start "[" with no end character gives "从 [
            // 到 行尾 的文本\n".
            string str = "";
            if (status == Status.charSeperateS)
            {
                if (EndChar != "")
                {
                    str = "从 " + StartChar + " 到 " + EndChar + " 的文本" + "\n";
                }
                else
                {
                    str = "从 " + StartChar + " 到 行尾 的文本" + "\n";
                }
                return str;
            }
            if (status == Status.RegexS)
            {
                str = "符合 " + RegexText + " 的文本" + "\n";
                return str;
            }
            if (status == Status.columnRangS)
            {
                // This branch reads the row boxes directly instead of the cached FromRow and
                // ToRow. Both hold the same text after the last CheckOkButton, because each edit
                // to those boxes triggers a check.
                str = "从第 " + this.startColumn.Text + " 行到第 " + this.endColumn.Text + " 行" + "\n";
                return str;
            }
            // The page-header category produces an empty string.
            if (status == Status.pageHeaderS)
            {
                return str;
            }
            return str;
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the owner's lists.
            this.Close();
        }
        #endregion
        
    }
}
