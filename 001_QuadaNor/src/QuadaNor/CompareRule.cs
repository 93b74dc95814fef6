/*
 * Holds the comparison flags and rule lists in one static instance that the rest of the program
 * reads through getInstance. Load replaces that instance with one read by BinaryFormatter from the
 * file named in the static filename, and Save writes the current instance back to that file.
 * Because filename is static it is not stored in the file; callers point it at the rule file they
 * want before calling Load or Save.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace QuadaNor
{
    /// <summary>
    /// BinaryFormatter needs this attribute; every instance field, the rule lists included, goes
    /// into the file, while the static fields do not.
    /// </summary>
    [Serializable]
    class CompareRule
    {
        /// <summary>
        /// Load assigns a new object here instead of updating this one, so anything that took the
        /// reference earlier keeps the old rules.
        /// </summary>
        public static CompareRule _compareRule = new CompareRule();
        /// <summary>
        /// Starts as Rule.nfb beside the executable; ExtenAsscosiateRules.CheckFileTypeName points
        /// it at a file under Rules before loading.
        /// </summary>
        public static string filename = Application.StartupPath +"\\Rule.nfb";

        private Boolean haveTabs = false;
        private int tabEqualSpaceNum;
        private String fileTypeName;
        private String fileTypeAssociation;
        private Boolean compareWithRules = false;
        public String fileAssociateName = "";

        private Boolean preblankIgnore = false;
        private Boolean sufblankIgnore = false;
        private Boolean blankIgnoreLine = false;
        private Boolean ignoreCaps = false;
        private Boolean ignoreBlank_Middle = false;
        private Boolean ignoreBlankLine = false;
        private Boolean ignoreEnter = false;
        
        public Boolean PreBlankIgnore
        {
            get { return preblankIgnore; }
            set { preblankIgnore = value; }
        }
        public Boolean SufBlankIgnore
        {
            get { return sufblankIgnore; }
            set { sufblankIgnore = value; }
        }
        public Boolean BlankIgnoreLine
        {
            get { return blankIgnoreLine; }
            set { blankIgnoreLine = value; }
        }
        public Boolean IgnoreCaps
        {
            get { return ignoreCaps; }
            set { ignoreCaps = value; }
        }
        public Boolean IgnoreBlank_Middle
        {
            get { return ignoreBlank_Middle; }
            set { ignoreBlank_Middle = value; }
        }
        public Boolean IgnoreBlankLine
        {
            get { return ignoreBlankLine; }
            set { ignoreBlankLine = value; }
        }
        public Boolean IgnoreEnter
        {
            get { return ignoreEnter; }
            set { ignoreEnter = value; }
        }

        public Boolean HaveTabs
        {
            get { return haveTabs; }
            set { haveTabs = value; }
        }

        public int TabEqualSpaceNum
        {
            get { return tabEqualSpaceNum; }
            set { tabEqualSpaceNum = value; }
        }

        public string FileTypeName
        {
            get { return fileTypeName; }
            set { fileTypeName = value; }
        }

        public string FileTypeAssociation
        {
            get { return fileTypeAssociation; }
            set { fileTypeAssociation = value; }
        }

        public Boolean CompareWithRules
        {
            get { return compareWithRules; }
            set { compareWithRules = value; }
        }

        /// <summary>
        /// 从文件中读取规则设定
        /// </summary>
        public static void Load()
        {
            // A missing file leaves the current instance in place; errors while opening or
            // deserializing are not caught here and reach the caller.
            if (new FileInfo(filename).Exists == true)//若不为空
            {
                using (Stream stream = new FileStream(filename, FileMode.Open))
                {
                    
                    object obj = new BinaryFormatter().Deserialize(stream);
                    _compareRule = (CompareRule)obj;
                }
            }
        }

        /// <summary>
        /// 将忽略规则保存到文件中去
        /// </summary>
        public static void Save()
        {
            // Any existing file is deleted and a new one created, so the file holds only the
            // current instance.
            if (new FileInfo(filename).Exists == true) new FileInfo(filename).Delete();
            using (Stream stream = new FileStream(filename, FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, _compareRule);
            }
        }

        #region SeperateChar Region

        /// <summary>
        /// Flat lists: CheckIgnoreText reads SeperateChar_* and columnRang_* entries in pairs, so
        /// their counts need to be even.
        /// </summary>
        public List<string> SeperateChar_Text = new List<string>();
        public List<string> SeperateCharAtEnd_Text = new List<string>();
        public List<string> Regex_Text = new List<string>();

        public List<int> columnRang_Text = new List<int>();
        public  List<int> pageHeader_Text = new List<int>();
        

        public List<string> SeperateChar_String = new List<string>();
        public List<string> SeperateCharAtEnd_String = new List<string>();
        public List<string> Regex_String = new List<string>();
        
        public List<int> columnRang_String = new List<int>();
        public List<int> pageHeader_String = new List<int>();

        #endregion

        public CompareRule()
        {
            
        }

        /// <summary>
        /// Returns whichever instance is current at the moment of the call.
        /// </summary>
        public static CompareRule getInstance()
        {
            return _compareRule;
        }

        
    }
}
