/*
 * Writes a difference result as an XML report in the Rules folder beside the program, then turns
 * it into a numbered HTML page in the Report folder through an XSL stylesheet. A constructor
 * stores either the two-way span list and both files or the three-way status lists and three
 * files, and creates the Association.xml registry if it is missing. WriteRep then writes
 * Report.xml or Report_3.xml and keeps the first two file names. TransformToHtml looks up or
 * registers that file pair in the registry to choose the page number, and GetReportFilePath
 * returns the page written. A pair already registered, in either order, reuses its number, so its
 * new page replaces the old one.
 */
using System;
using System.Windows.Forms;
using DifferenceEngine;
using System.IO;
using System.Collections;
using System.Xml;
using System.Xml.Xsl;

namespace QuadaNor
{
    class Report
    {
        private DiffList_TextFile source;
        private DiffList_TextFile destination;
        private DiffList_TextFile parents;
        private DiffList_TextFile ancestor;
        private DiffList_TextFile child;
        /// <summary>
        /// Two-way input: DiffResultSpan entries in file order, read only by the two-argument
        /// WriteRep.
        /// </summary>
        private ArrayList Rep_2 = new ArrayList();
        /// <summary>
        /// Three-way input: per-row status strings, written as P_AStatus from this list and
        /// A_CStatus from ChildUpdate; row m of each list goes with line m of the three files.
        /// </summary>
        private ArrayList ParentLastUpdate = new ArrayList();
        private ArrayList ChildUpdate = new ArrayList();
        private string FileName1=""; private string FileName2=""; private string ReportPath = "";
        /// <summary>
        /// Registry ID of an already registered file pair, set by CheckXMLRepeatItem; 0 means no
        /// match, which works because registered IDs start at 1.
        /// </summary>
        private int coverNum = 0;
        /// <summary>
        /// Only this constructor sets source and destination, which the two-argument WriteRep
        /// reads; parents, ancestor and child stay null.
        /// </summary>
        public Report(ArrayList rep, DiffList_TextFile Source, DiffList_TextFile Destination)
        {
            Rep_2 = rep; source = Source; destination = Destination;
            // The registry is created only when missing, so IDs recorded by earlier runs are kept.
            if (!File.Exists(Application.StartupPath + "\\Rules\\Association.xml"))
            {
                WriteXMLFrame();
            }
        }
        /// <summary>
        /// Three-way constructor. Like the two-way one, it creates Association.xml if it is absent.
        /// </summary>
        public Report(ArrayList parentLastUpdate, ArrayList childUpdate, DiffList_TextFile Parents, DiffList_TextFile Ancestor, DiffList_TextFile Child)
        {
            // Only this constructor sets parents, ancestor and child, which the three-argument
            // WriteRep reads; source and destination stay null.
            ParentLastUpdate = parentLastUpdate;
            ChildUpdate = childUpdate;
            parents = Parents;
            ancestor = Ancestor;
            child = Child;
            if (!File.Exists(Application.StartupPath + "\\Rules\\Association.xml"))
            {
                WriteXMLFrame();
            }
        }


        #region 替换xml文档
        /// <summary>
        /// Writes one FileCode element per displayed row, numbering rows from 1 across all spans,
        /// with each text prefixed by the row number and a colon and ended by a newline. A
        /// DeleteSource row has an empty destination side and an AddDestination row an empty source
        /// side. NoChange and Replace rows pair source line SourceIndex + i with destination line
        /// DestIndex + i. Spans with any other status add nothing. Report.xml is overwritten on
        /// each call.
        /// </summary>
        public void WriteRep(string FileName1, string FileName2)
        {
            this.FileName1 = FileName1; this.FileName2 = FileName2;
            XmlWriterSettings setting = new XmlWriterSettings();
            setting.Indent = true; setting.IndentChars = "    ";
            using (XmlWriter writer = XmlWriter.Create(Application.StartupPath + "\\Rules\\Report.xml", setting))
            {
                // The stylesheet instruction names twoCompare.xsl relatively, so a viewer opening
                // Report.xml resolves it in the same Rules folder.
                string sttproperty = "type='text/xsl' href='twoCompare.xsl'";
                writer.WriteProcessingInstruction("xml-stylesheet", sttproperty);
                writer.WriteStartElement("Compare");

                writer.WriteElementString("tilte", "两方文件对比报告");
                writer.WriteStartElement("FileName");
                writer.WriteElementString("File1", FileName1);
                writer.WriteElementString("File2", FileName2);
                writer.WriteEndElement();
                writer.WriteStartElement("FileCodes");
                int num = 1;

                foreach (DiffResultSpan drs in Rep_2)
                {
                    switch (drs.Status)
                    {
                        // Example: a NoChange span of length 2 followed by a DeleteSource span of
                        // length 1 yields rows 1 and 2 with both texts, and row 3 with only "3: "
                        // and a newline on the destination side.
                        case DiffResultSpanStatus.DeleteSource:
                            for (int i = 0; i < drs.Length; i++)
                            {
                                writer.WriteStartElement("FileCode");
                                string text1 = num + ": " + source.GetByIndex(drs.SourceIndex + i).Line + "\n";
                                writer.WriteElementString("Text1", text1);
                                string text2 = num + ": " + "\n";
                                writer.WriteElementString("Text2", text2);
                                writer.WriteElementString("Status", "DeleteSource");
                                writer.WriteEndElement();
                                num++;
                            }
                            break;
                        case DiffResultSpanStatus.NoChange:
                            for (int i = 0; i < drs.Length; i++)
                            {
                                writer.WriteStartElement("FileCode");
                                string text1 = num + ": " + source.GetByIndex(drs.SourceIndex + i).Line + "\n";
                                writer.WriteElementString("Text1", text1);
                                string text2 = num + ": " + destination.GetByIndex(drs.DestIndex + i).Line + "\n";
                                writer.WriteElementString("Text2", text2);
                                writer.WriteElementString("Status", "NoChange");
                                writer.WriteEndElement();
                                num++;
                            }
                            break;
                        case DiffResultSpanStatus.AddDestination:
                            for (int i = 0; i < drs.Length; i++)
                            {
                                writer.WriteStartElement("FileCode");
                                string text1 = num + ": " + "\n";
                                writer.WriteElementString("Text1", text1);
                                string text2 = num + ": " + destination.GetByIndex(drs.DestIndex + i).Line + "\n";
                                writer.WriteElementString("Text2", text2);
                                writer.WriteElementString("Status", "AddDestination");
                                writer.WriteEndElement();
                                num++;
                            }
                            break;
                        // Replace reads drs.Length lines from both sides, so both files need that
                        // many lines from their start indices.
                        case DiffResultSpanStatus.Replace:
                            for (int i = 0; i < drs.Length; i++)
                            {
                                writer.WriteStartElement("FileCode");
                                string text1 = num + ": " + source.GetByIndex(drs.SourceIndex + i).Line + "\n";
                                writer.WriteElementString("Text1", text1);
                                string text2 = num + ": " + destination.GetByIndex(drs.DestIndex + i).Line + "\n";
                                writer.WriteElementString("Text2", text2);
                                writer.WriteElementString("Status", "Replace");
                                writer.WriteEndElement();
                                num++;
                            }
                            break;
                        default: break;
                    }
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Flush();
            }
        }

        /// <summary>
        /// Like the two-way overload, this one stores the first two file names in fields, and a
        /// later TransformToHtml registers the pair under those names.
        /// </summary>
        public void WriteRep(string FileName1, string FileName2, string FileName3)
        {
            // Only the first two names are kept for the registry, so the third file plays no part
            // in choosing the page number.
            this.FileName1 = FileName1; this.FileName2 = FileName2;
            XmlWriterSettings setting = new XmlWriterSettings();
            setting.Indent = true; setting.IndentChars = "    ";
            using (XmlWriter writer = XmlWriter.Create(Application.StartupPath + "\\Rules\\Report_3.xml", setting))
            {
                string sttproperty = "type='text/xsl' href='ThreeCompare.xsl'";
                writer.WriteProcessingInstruction("xml-stylesheet", sttproperty);
                writer.WriteStartElement("Compare");

                writer.WriteElementString("tilte", "三方文件对比报告");
                writer.WriteStartElement("FileName");
                writer.WriteElementString("File1", FileName1);
                writer.WriteElementString("File2", FileName2);
                writer.WriteElementString("File3", FileName3);
                writer.WriteEndElement();
                writer.WriteStartElement("FileCodes");
                

                // Row m takes line m of parents, ancestor and child and entry m of both status
                // lists, so all five must hold at least ParentLastUpdate.Count items; unlike the
                // two-way report, the texts carry no row number.
                for (int m = 0; m <= ParentLastUpdate.Count - 1; m++)
                {
                   
                    writer.WriteStartElement("FileCode");
                    string text1 = parents.GetByIndex(m).Line + "\n";
                    writer.WriteElementString("Text1", text1);
                    string text2 = ancestor.GetByIndex(m).Line + "\n";
                    writer.WriteElementString("Text2", text2);
                    string text3 = child.GetByIndex(m).Line + "\n";
                    writer.WriteElementString("Text3", text3);
                    writer.WriteStartElement("Status");
                    // The sixteen tests below each name a distinct status pair, so at most one
                    // writes, and it copies the two statuses into P_AStatus and A_CStatus; a pair
                    // not listed leaves the Status element empty.
                    if ((string)ParentLastUpdate[m] == "AddDestination" && (string)ChildUpdate[m] == "DeleteSource")
                    {
                        writer.WriteElementString("P_AStatus", "AddDestination");
                        writer.WriteElementString("A_CStatus", "DeleteSource");
                    }
                     if ((string)ParentLastUpdate[m] == "NoChange" && (string)ChildUpdate[m] == "DeleteSource")
                    {
                        writer.WriteElementString("P_AStatus", "NoChange");
                        writer.WriteElementString("A_CStatus", "DeleteSource");
                    } 
                    if ((string)ParentLastUpdate[m] == "AddDestination" && (string)ChildUpdate[m] == "NoChange")
                    {
                        writer.WriteElementString("P_AStatus", "AddDestination");
                        writer.WriteElementString("A_CStatus", "NoChange");
                    }
                    if ((string)ParentLastUpdate[m] == "Replace" && (string)ChildUpdate[m] == "Replace")
                    {
                        writer.WriteElementString("P_AStatus", "Replace");
                        writer.WriteElementString("A_CStatus", "Replace");
                    }
                    if ((string)ParentLastUpdate[m] == "DeleteSource" && (string)ChildUpdate[m] == "DeleteSource")
                    {
                        writer.WriteElementString("P_AStatus", "DeleteSource");
                        writer.WriteElementString("A_CStatus", "DeleteSource");
                    }
                    if ((string)ParentLastUpdate[m] == "AddFromChild" && (string)ChildUpdate[m] == "AddDestination")
                    {
                        writer.WriteElementString("P_AStatus", "AddFromChild");
                        writer.WriteElementString("A_CStatus", "AddDestination");
                    }
                    if ((string)ParentLastUpdate[m] == "AddDestination" && (string)ChildUpdate[m] == "AddDestination")
                    {
                        writer.WriteElementString("P_AStatus", "AddDestination");
                        writer.WriteElementString("A_CStatus", "AddDestination");
                    }
                    if ((string)ParentLastUpdate[m] == "NoChange" && (string)ChildUpdate[m] == "NoChange")
                    {
                        writer.WriteElementString("P_AStatus", "NoChange");
                        writer.WriteElementString("A_CStatus", "NoChange");
                    }
                    if ((string)ParentLastUpdate[m] == "NoChange" && (string)ChildUpdate[m] == "Replace")
                    {
                        writer.WriteElementString("P_AStatus", "NoChange");
                        writer.WriteElementString("A_CStatus", "Replace");
                    }
                    if ((string)ParentLastUpdate[m] == "Replace" && (string)ChildUpdate[m] == "NoChange")
                    {
                        writer.WriteElementString("P_AStatus", "Replace");
                        writer.WriteElementString("A_CStatus", "NoChange");
                    }
                    if ((string)ParentLastUpdate[m] == "AddDestination" && (string)ChildUpdate[m] == "Replace")
                    {
                        writer.WriteElementString("P_AStatus", "AddDestination");
                        writer.WriteElementString("A_CStatus", "Replace");
                    }
                    if ((string)ParentLastUpdate[m] == "Replace" && (string)ChildUpdate[m] == "DeleteSource")
                    {
                        writer.WriteElementString("P_AStatus", "Replace");
                        writer.WriteElementString("A_CStatus", "DeleteSource");
                    }
                    if ((string)ParentLastUpdate[m] == "DeleteSource" && (string)ChildUpdate[m] == "Replace")
                    {
                        writer.WriteElementString("P_AStatus", "DeleteSource");
                        writer.WriteElementString("A_CStatus", "Replace");
                    }
                    if ((string)ParentLastUpdate[m] == "Replace" && (string)ChildUpdate[m] == "AddDestination")
                    {
                        writer.WriteElementString("P_AStatus", "Replace");
                        writer.WriteElementString("A_CStatus", "AddDestination");
                    }

                    if ((string)ParentLastUpdate[m] == "DeleteSource" && (string)ChildUpdate[m] == "FromParentsAdd")
                    {
                        writer.WriteElementString("P_AStatus", "DeleteSource");
                        writer.WriteElementString("A_CStatus", "FromParentsAdd");
                    }
                    if ((string)ParentLastUpdate[m] == "DeleteSource" && (string)ChildUpdate[m] == "AddDestination")
                    {
                        writer.WriteElementString("P_AStatus", "DeleteSource");
                        writer.WriteElementString("A_CStatus", "AddDestination");
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// xsl and xml are file names in the Rules folder beside the program; the page is written
        /// to the Report folder beside it.
        /// </summary>
        public void TransformToHtml(string xsl, string xml)
        {
            // The stylesheet is loaded first, so a missing or invalid XSL file throws before the
            // registry is changed.
            xsl = Application.StartupPath + "\\Rules\\" + xsl;
            xml = Application.StartupPath + "\\Rules\\" + xml;
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(xsl);
            // The candidate ID is one more than the last registered one. WriteXMLAssociation
            // stores it only if the pair is new; otherwise it sets the field coverNum to the
            // pair's existing ID. Example: with ID 1 for (a, b) and ID 2 for (c, d), comparing (b,
            // a) yields candidate 3 but writes page 1.html and adds no entry, while (e, f) is
            // stored as 3 and gives 3.html.
            int id = LoadXMLAssociationID();
            // This local coverNum hides the field of the same name; the field is read below as
            // this.coverNum.
            int coverNum = id + 1;
            WriteXMLAssociation(coverNum);
            string reportDir = Path.Combine(Application.StartupPath, "Report");
            if(!Directory.Exists(reportDir)){ Directory.CreateDirectory(reportDir); }
            string filename;
            if (this.coverNum == 0)
            {
                filename = coverNum.ToString();
                ReportPath = Path.Combine(reportDir, filename + ".html");
                
            }
            else
            {
                filename = this.coverNum.ToString();
                ReportPath = Path.Combine(reportDir, filename + ".html");
                // The field is reset so the next call starts again from no match.
                this.coverNum = 0;

            }           
            // An existing page with the same number is overwritten.
            transform.Transform(xml, ReportPath);
        }
        #endregion
        #region 对比报告
        /// <summary>
        /// Creates the registry with an Association root whose first child records the program
        /// folder; ID entries are appended after it. Only the file is created, so the Rules folder
        /// must already exist.
        /// </summary>
        private void WriteXMLFrame()
        {
            XmlWriterSettings setting = new XmlWriterSettings();
            setting.Indent = true; setting.IndentChars = "    ";
            using (XmlWriter writer = XmlWriter.Create(Application.StartupPath + "\\Rules\\Association.xml", setting))
            {
                writer.WriteStartElement("Association");
                writer.WriteElementString("AppPath", Application.StartupPath);
                writer.WriteEndElement();
                writer.Flush();
            }
        }
        /// <summary>
        /// The first child is AppPath, so more than one child means at least one ID entry; IDs are
        /// appended in rising order, so the last child holds the highest. Convert.ToInt16 throws
        /// OverflowException once an ID exceeds 32767.
        /// </summary>
        private int LoadXMLAssociationID()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Application.StartupPath+"\\Rules\\Association.xml");
            XmlElement xmlElt = xmlDoc.DocumentElement;
            int id=0;
            if (xmlElt.ChildNodes.Count > 1)
            {id = Convert.ToInt16(xmlElt.LastChild.InnerText);}
            else{ id = 0;    }
           
            return id;
        }
        //检查重复项
        private bool CheckXMLRepeatItem(XmlDocument xmlDoc)
        {
            bool match=false;
            XmlNodeList nodeList = xmlDoc.SelectNodes("Association/ID");
            foreach (XmlNode node in nodeList)
            {
                // Because && binds tighter than ||, this matches the pair in either order: (Path1,
                // Path2) equal to (FileName1, FileName2) or to (FileName2, FileName1).
                if (node.Attributes["Path1"].Value == FileName1 && node.Attributes["Path2"].Value == FileName2 || node.Attributes["Path2"].Value == FileName1 && node.Attributes["Path1"].Value == FileName2)
                {
                    coverNum = Convert.ToInt16(node.InnerText);
                    match = true;
                    break;
                }
            }
            return match;
        }
        /// <summary>
        /// Adds an ID element holding ID, with the two file names as Path1 and Path2, and saves the
        /// registry. If the pair is already present, the file is left unchanged and coverNum
        /// carries the existing ID instead.
        /// </summary>
        private void WriteXMLAssociation(int ID)
        {

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Application.StartupPath + "\\Rules\\Association.xml");
            
            if (CheckXMLRepeatItem(xmlDoc))
            {    
            }
            else
            {
                XmlElement xmlElt = xmlDoc.DocumentElement;
                XmlElement elt = xmlDoc.CreateElement("ID");
                elt.InnerText = ID.ToString();
                XmlAttribute attribute1 = elt.SetAttributeNode("Path1", "");
                attribute1.Value = FileName1;
                XmlAttribute attribute2 = elt.SetAttributeNode("Path2", "");
                attribute2.Value = FileName2;
                xmlElt.AppendChild(elt);
                xmlDoc.Save(Application.StartupPath + "\\Rules\\Association.xml");
            }
        }
        #endregion
        /// <summary>
        /// Empty until TransformToHtml has run; after that, the full path of the last page written.
        /// </summary>
        public string GetReportFilePath()
        {
            return ReportPath;
        }

    }
}
