/*
 * Maps file extensions to rule files, loads the matching rule file into CompareRule, and ticks the
 * matching entry in a toolbar split button's drop-down. The constructor builds three tables:
 * extension groups to rule file, rule name to rule file, and rule file back to rule name.
 * CheckFileTypeName sets CompareRule.filename and calls CompareRule.Load, then DoToolItemCheckMark
 * uses the third table to find the menu item's name. CheckIgnoreText objects built after that call
 * see the newly loaded rules.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuadaNor
{
    class ExtenAsscosiateRules
    {
        /// <summary>
        /// Keys are ';'-separated groups of extensions without the dot; values are rule file paths
        /// relative to the startup folder.
        /// </summary>
        public Dictionary<String, String> FileExAssoRFileDic;
        public Dictionary<String, String> RuleNameAssoRFileDic;
        /// <summary>
        /// Inverse of RuleNameAssoRFileDic. Its keys must equal the values of FileExAssoRFileDic
        /// character for character, and its values must be Names of items in the split button's
        /// drop-down.
        /// </summary>
        public Dictionary<String, String> FileAssocRulesDic;
        ToolStripSplitButton tssb;
        public ExtenAsscosiateRules(ToolStripSplitButton tssb)
        {
        InitialFileExAssocRFileDic();
        InitialRulesAssocFileDic();
        InitialFileAssocRulesDic();
        this.tssb = tssb;
        }
        
        private void InitialFileExAssocRFileDic()
        {
            FileExAssoRFileDic = new Dictionary<string, string>();
            // Extensions are lower case and no extension appears in two groups, so the order in
            // which keys are enumerated does not change which rule file is picked.
            FileExAssoRFileDic.Add("cpp;hpp;c;h;cs", "Rules\\Rule_C.nfb");
            FileExAssoRFileDic.Add("bas;frm;cls;vbp;ctl;vbs", "Rules\\Rule_Vb.nfb");
            FileExAssoRFileDic.Add("java;jav", "Rules\\Rule_Java.nfb");
            FileExAssoRFileDic.Add("pas;dpr", "Rules\\Rule_DephiSource.nfb");
            FileExAssoRFileDic.Add("dfm", "Rules\\Rule_DelphiForms.nfb");
            FileExAssoRFileDic.Add("htm;html", "Rules\\Rule_Html.nfb");
            FileExAssoRFileDic.Add("xml;xsl;aspx", "Rules\\Rule_Xml.nfb");
            FileExAssoRFileDic.Add("py", "Rules\\Rule_Python.nfb");
            FileExAssoRFileDic.Add("csv", "Rules\\Rule_Csv.nfb");
            FileExAssoRFileDic.Add("reg;ini", "Rules\\Rule_RegOrIni.nfb");
            FileExAssoRFileDic.Add("txt", "Rules\\Rule_Txt.nfb");
        }
 
        private void InitialRulesAssocFileDic()
        {
            RuleNameAssoRFileDic = new Dictionary<string, string>();
            RuleNameAssoRFileDic.Add("C_Rules", "Rules\\Rule_C.nfb");
            RuleNameAssoRFileDic.Add("Vb_Rules", "Rules\\Rule_Vb.nfb");
            RuleNameAssoRFileDic.Add("Java_Rules", "Rules\\Rule_Java.nfb");
            RuleNameAssoRFileDic.Add("DelphiSource_Rules", "Rules\\Rule_DephiSource.nfb");
            RuleNameAssoRFileDic.Add("DelphiForms_Rules", "Rules\\Rule_DelphiForms.nfb");
            RuleNameAssoRFileDic.Add("Html_Rules", "Rules\\Rule_Html.nfb");
            RuleNameAssoRFileDic.Add("Xml_Rules", "Rules\\Rule_Xml.nfb");
            RuleNameAssoRFileDic.Add("Python_Rules", "Rules\\Rule_Python.nfb");
            RuleNameAssoRFileDic.Add("Csv_Rules", "Rules\\Rule_Csv.nfb");
            RuleNameAssoRFileDic.Add("RegistryDump_Rules", "Rules\\Rule_RegOrIni.nfb");
            RuleNameAssoRFileDic.Add("Txt_Rules", "Rules\\Rule_Txt.nfb");
            RuleNameAssoRFileDic.Add("EverythingElse", "Rules\\Rule_EverythingElse.nfb");
        }

        private void InitialFileAssocRulesDic()
        {
            FileAssocRulesDic = new Dictionary<string, string>();
            FileAssocRulesDic.Add("Rules\\Rule_C.nfb", "C_Rules");
            FileAssocRulesDic.Add("Rules\\Rule_Vb.nfb", "Vb_Rules");
            FileAssocRulesDic.Add("Rules\\Rule_Java.nfb", "Java_Rules");
            FileAssocRulesDic.Add("Rules\\Rule_DephiSource.nfb", "DelphiSource_Rules");
            FileAssocRulesDic.Add("Rules\\Rule_DelphiForms.nfb", "DelphiForms_Rules");
            FileAssocRulesDic.Add("Rules\\Rule_Html.nfb", "Html_Rules");
            FileAssocRulesDic.Add("Rules\\Rule_Xml.nfb", "Xml_Rules");
            FileAssocRulesDic.Add("Rules\\Rule_Python.nfb", "Python_Rules");
            FileAssocRulesDic.Add("Rules\\Rule_Csv.nfb", "Csv_Rules");
            FileAssocRulesDic.Add("Rules\\Rule_RegOrIni.nfb", "RegistryDump_Rules");
            FileAssocRulesDic.Add("Rules\\Rule_Txt.nfb", "Txt_Rules");
            FileAssocRulesDic.Add("Rules\\Rule_EverythingElse.nfb", "EverythingElse");
        }

        private void DoToolItemCheckMark(String file)
        {
            String name = "";
            // On a missing key TryGetValue leaves name null.
            FileAssocRulesDic.TryGetValue(file, out name);
            // The loop casts every drop-down item to ToolStripMenuItem, so the drop-down must hold
            // only menu items; all are unchecked first, so only the item found next ends up
            // checked.
            foreach (ToolStripMenuItem tsmi in tssb.DropDownItems)
            {
                tsmi.Checked = false;
            }
            // The string indexer looks the item up by its Name, which is why the third table's
            // values are rule names.
            ToolStripMenuItem tsmitem = (ToolStripMenuItem)tssb.DropDownItems[name];
            tsmitem.Checked = true;
        }

        /// <summary>
        /// 检查文件类型及规则加载
        /// </summary>
        /// <param name="FileName"></param>
        public void CheckFileTypeName(string FileName)
        {
            String value = "";
            // Takes the text after the last dot; with no dot, LastIndexOf gives -1 and the whole
            // name is used. The match is exact and case-sensitive: main.cpp picks Rule_C.nfb,
            // while MAIN.CPP falls through to Rule_EverythingElse.nfb.
            int resultIndex = FileName.LastIndexOf(".");
            String name = FileName.Substring(resultIndex+1);
            foreach (string returnKey in FileExAssoRFileDic.Keys)
            {
                string[] splitArray = returnKey.Split(';');
                foreach (string extension in splitArray)
                {
                    if (extension == name)
                    {
                        FileExAssoRFileDic.TryGetValue(returnKey, out value);
                        // Turns the relative path from the table into a full path under the
                        // startup folder before loading.
                        CompareRule.filename = Application.StartupPath + "\\" +value;
                        CompareRule.Load();
                        DoToolItemCheckMark(value);
                        return;
                    }
                }
            }

            // Fallback for any extension that is not in the table.
            CompareRule.filename = Application.StartupPath + "\\Rules\\Rule_EverythingElse.nfb";
            CompareRule.Load();
            DoToolItemCheckMark("Rules\\Rule_EverythingElse.nfb");
            
        }

        /// <summary>
        /// True for any extension in the table and for five extra ones (resx, config, sln, csproj,
        /// doc), which CheckFileTypeName serves with the EverythingElse rules. A null name gives
        /// false. Example: a.txt gives true and b.exe gives false, with the same last-dot and case
        /// rules as above.
        /// </summary>
        public Boolean IsFileCanCompare(string FileName)
        {
            Boolean b = false;
            if (FileName == null) 
                return false;

            int resultIndex = FileName.LastIndexOf(".");
            String name = FileName.Substring(resultIndex + 1);
            foreach (string returnKey in FileExAssoRFileDic.Keys)
            {
                string[] splitArray = returnKey.Split(';');
                foreach (string extension in splitArray)
                {
                    if (extension == name)
                    {
                        b = true;
                        return b;
                    }
                }
            }

            if (name == "resx" || name =="config" || name=="sln" || name == "csproj" || name == "doc")
            {
                b = true;
            }

            return b;
        }
    }
}
