/*
 * Compares two text files line by line with DifferenceEngine and shows the result as two aligned
 * tree lists of numbered, colored rows, plus a strip of block markers painted into panel2.
 * TextDiff must run first: it reloads both files, applies the ignore rules and replaces DiffLines.
 * ShowSourceAndDestination then walks DiffLines once, gives every span the same rows in both panes
 * and appends to the parallel block lists. MatchStatus and MatchRowNum hold one entry per span and
 * are summed as running totals to map a row back to its span.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using DifferenceEngine;
using CompateTreeEffect.Forms;
using System.IO;

namespace QuadaNor
{
    internal class TwoCompare : Genarate
    {
        /// <summary>
        /// Built in GetCount and DrawText from MatchStatus and MatchRowNum, so it gets the per-span
        /// lists as ShowSourceAndDestination left them at that moment.
        /// </summary>
        public FileOperation fo=null;
        public DiffList_TextFile source;              // Load Source File
        public DiffList_TextFile destination;          // Load Destination File
        public String SourceName;                   // Source File Path
        public String DestinationName;              // Destination File Path
        /// <summary>
        /// Set by ShowSourceAndDestination to one more than the number of rows drawn, because
        /// displayed numbers start at 1. Paint and Paint_MouseDown divide by it to scale rows to
        /// pixels, and the row edit methods raise or lower it by one.
        /// </summary>
        public int tlines;                          // 有效的行数
        /// <summary>
        /// Spans from DiffReport in file order. Each span's Length rows take the same rows in both
        /// panes, so a span's first row is the running sum of the Lengths before it.
        /// </summary>
        public ArrayList DiffLines = new ArrayList();
        /// <summary>
        /// Zero-based row of the first line of each Delete, Add or Replace span, ignored spans
        /// included. sourcestart, sourcelinds and sourcecolor share one index per block, as do the
        /// three dest lists. deststart always holds the same values as sourcestart, because both
        /// panes share row numbers.
        /// </summary>
        public ArrayList sourcestart = new ArrayList();       //坐标轴中差异块的开始行
        public ArrayList deststart = new ArrayList();
        /// <summary>
        /// One status name per drawn row, appended in row order.
        /// </summary>
        public ArrayList SVsDStatus = new ArrayList();
        /// <summary>
        /// One status name per span, NoChange spans included. Spans drawn as ignored are recorded
        /// as NoChange, and that is what the color lookups and IsNoChangeStatus see.
        /// </summary>
        public ArrayList MatchStatus = new ArrayList();
        /// <summary>
        /// Row count of each span, index-aligned with MatchStatus. The running total through entry
        /// i is the zero-based row where span i + 1 begins.
        /// </summary>
        public ArrayList MatchRowNum = new ArrayList();
        /// <summary>
        /// Index-aligned with sourcestart. The update methods grow, shrink, split and merge these
        /// lengths as rows are edited.
        /// </summary>
        public ArrayList sourcelinds = new ArrayList();       //坐标轴中差异的长度
        public ArrayList destlinds = new ArrayList();
        /// <summary>
        /// Strip color per block, read by Paint at the same index as the start and length.
        /// </summary>
        public ArrayList sourcecolor = new ArrayList();       //坐标轴中差异的颜色
        public ArrayList destcolor = new ArrayList();
        public ArrayList SDeleteLineIndex = new ArrayList();
        public ArrayList DDeleteLineIndex = new ArrayList();
        /// <summary>
        /// Numbered text of every Replace row, ignored ones included. It is paired by index with
        /// TextD and with the displayed number in LineNum, for the per-character comparison.
        /// </summary>
        public ArrayList TextS = new ArrayList();
        public ArrayList TextD = new ArrayList();
        public ArrayList LineNum = new ArrayList();
        /// <summary>
        /// Index into sourcestart of the block last jumped to. Starting at -1 makes the first
        /// GoNextBlock land on block 0 and the first GoPreBlock wrap to the last block.
        /// </summary>
        public int changeBlock = -1;
        public int SmarkLine;
        public int Smark;
        public int Dmark;
        public int BlockEndLine;
        public int BlockEndNum;
        /// <summary>
        /// Cleared by ShowDiff and ShowSame and set by ShowAll. When false, Paint maps the scroll
        /// position through FindLine, because folded rows no longer line up with row numbers.
        /// </summary>
        public bool bShowAll = true;
        /// <summary>
        /// Colors are struct values copied from FileColorSet.getInstance() when the instance is
        /// built, so a later change to those settings does not reach an existing instance.
        /// </summary>
        public Color NochangeFontColor = FileColorSet.getInstance().FontColor_Nochange2;
        public Color DeleteFontColor = FileColorSet.getInstance().FontColor_Delete2;
        public Color AddFontColor = FileColorSet.getInstance().FontColor_Add2;
        public Color ReplaceFontColor = FileColorSet.getInstance().FontColor_Replace2;
        public Color NoneFontColor = FileColorSet.getInstance().FontColor_None2;
        public Color IgnoreFontColor = FileColorSet.getInstance().FontColor_Ignore2;
        public Color SelectedFontColor = FileColorSet.getInstance().FontColor_Selected2;
        public Color NochangeBackColor = FileColorSet.getInstance().BackgroundColor_Nochange2;
        public Color DeleteBackColor = FileColorSet.getInstance().BackgroundColor_Delete2;
        public Color AddBackColor = FileColorSet.getInstance().BackgroundColor_Add2;
        public Color ReplaceBackColor = FileColorSet.getInstance().BackgroundColor_Replace2;
        public Color NoneBackColor = FileColorSet.getInstance().BackgroundColor_None2;
        public Color IgnoreBackColor = FileColorSet.getInstance().BackgroundColor_Ignore2;
        public Color SelectedBackColor = FileColorSet.getInstance().BackgroundColor_Selected2;
        public Color CharCompareFontColor = FileColorSet.getInstance().FontColor_CharCompare2;
        public Color CharCompareBackColor = FileColorSet.getInstance().BackgroundColor_CharCompare2;
        public Font Userfont = FileColorSet.getInstance().FontSet2;

        

        /// <summary>
        /// Only stores the two paths; nothing is read until TextDiff runs.
        /// </summary>
        public TwoCompare(String SourceName, String DestinationName)
        {
            this.SourceName = SourceName;
            this.DestinationName = DestinationName;
        }

        /// <summary>
        /// Sums Length per status over DiffLines: i for Replace, j for AddDestination and k for
        /// DeleteSource, with NoChange skipped. For spans Replace 2, Add 1, Delete 3 and NoChange 5
        /// the text is 修改行数:2; 增加行数:1; 删除行数:3. With no spans yet, all three are 0.
        /// </summary>
        public String StaticMsg()
        {
            StringBuilder stat = new StringBuilder();
            int i, j, k;
            i = j = k = 0;
            foreach (DifferenceEngine.DiffResultSpan drs in DiffLines)
            {
                switch (drs.Status)
                {
                    case DiffResultSpanStatus.DeleteSource:
                        k += drs.Length;
                        break;
                    case DiffResultSpanStatus.NoChange:
                        break;
                    case DiffResultSpanStatus.AddDestination:
                        j += drs.Length;
                        break;
                    case DiffResultSpanStatus.Replace:
                        i += drs.Length;
                        break;
                }
            }
            stat.Append("修改行数:" + i);
            stat.Append("; 增加行数:" + j);
            stat.Append("; 删除行数:" + k);
            return stat.ToString();
        }

        /// <summary>
        /// Runs the comparison and returns line counts without drawing, in the order deleted,
        /// added, replaced, which differs from StaticMsg's order. MatchStatus, MatchRowNum, TextS,
        /// TextD and LineNum are filled only by ShowSourceAndDestination, which this method does
        /// not call. So fo and MatchString get those lists as an earlier DrawText left them, or
        /// empty.
        /// </summary>
        public override int[] GetCount()
        {
            TextDiff();                      //差异性比较
            fo = new FileOperation(MatchStatus,MatchRowNum);
            if (SomeElseSet.getInstance().PerCharCompare)
            {
                MatchString(TextS, TextD,LineNum, lvSource, lvDestination, CharCompareFontColor, CharCompareBackColor);
            }
            int iddblock = 0;
            int iadeblock = 0;
            int irpblock = 0;
            foreach (DifferenceEngine.DiffResultSpan drs in DiffLines)
            {
                switch (drs.Status)
                {
                    case DiffResultSpanStatus.DeleteSource:
                        iddblock += drs.Length;
                        break;
                    case DiffResultSpanStatus.AddDestination:
                        iadeblock += drs.Length;
                        break;
                    case DiffResultSpanStatus.Replace:
                        irpblock += drs.Length;
                        break;
                }
            }
            int[] i = { iddblock, iadeblock, irpblock };
            return i;
        }

        /// <summary>
        /// Full load sequence. The diff must come before the rows are drawn, and fo must be built
        /// after ShowSourceAndDestination, because it takes MatchStatus and MatchRowNum as they are
        /// then filled. Tree events are added last, after both panes hold their nodes.
        /// </summary>
        public override void DrawText()
        {
            TextDiff();                      //差异性比较
            // CountLines sums every span's Length, which equals the total of the drs.Length values
            // passed to SetProcess span by span in ShowSourceAndDestination.
            r.SetStatusProperty(CountLines());                      //设置进度条
            r.SetLableText("正在载入中...");
            r.SetCursor(Cursors.WaitCursor);
            ShowSourceAndDestination();
            fo = new FileOperation(MatchStatus, MatchRowNum);
            r.HideStatusItem();
            // The setting is set to true just before the test, so the per-character match runs on
            // every DrawText and the setting stays true for later GetCount calls.
            SomeElseSet.getInstance().PerCharCompare = true;
            if (SomeElseSet.getInstance().PerCharCompare)
            {
                MatchString(TextS, TextD, LineNum, lvSource, lvDestination, CharCompareFontColor, CharCompareBackColor);
            }
            r.RemoveReadOnlyArrow();
            r.AdjustTreeScrollBar(lvSource);
            r.AdjustTreeScrollBar(lvDestination);
            // sourcestart.Count includes spans drawn as ignored, so the count shown covers them
            // too.
            r.SetLableText(string.Format("载入完毕 ({0} 处差异段)", sourcestart.Count));
            r.SetCursor(Cursors.Default);
            r.AddTreeEvent();
            r.panel3.Invalidate();  
            r.Cancontrol = true;
        }

        /// <summary>
        /// Removes only the tree nodes; the block lists, MatchStatus, MatchRowNum and tlines keep
        /// their values.
        /// </summary>
        public override void ClearText()
        {
            lvSource.Nodes.Clear();
            lvDestination.Nodes.Clear();
        }

        /// <summary>
        /// Total of all span lengths, which is the number of rows ShowSourceAndDestination draws in
        /// each pane.
        /// </summary>
        public int CountLines()
        {
            int lines = 0;
            foreach (DifferenceEngine.DiffResultSpan drs in DiffLines)
            {
                lines += drs.Length;
            }
            return lines;
        }


        /// <summary>
        /// Returns true only when every line from index to index + i - 1 is in IgnoreLineId. With i
        /// = 0 the loop does not run and the result is true. For index 4 and i 3, the list {4, 5,
        /// 6} gives true, while {4, 6} stops at 5 with false. IndexOf scans the list once per line,
        /// so the cost grows with i times the list size.
        /// </summary>
        public bool CheckIsIgnore(int i, int index, List<int> IgnoreLineId)
        {
            bool bResult = true;
            for(int istep=0; istep<i; istep++)
            {
                if(IgnoreLineId.IndexOf(index+istep)==-1)
                {
                    bResult = false;
                    break;
                }
            }
            return bResult;
        }
 
        /// <summary>
        /// Draws an ignored span in both panes with the ignore colors and records it as NoChange in
        /// MatchStatus. It still appends the span's length and color to the block lists, so the
        /// span keeps its strip marker and its place in block navigation; the caller has already
        /// added its start. i is the span's row count.
        /// </summary>
        public void DoIgnoreDraw(StringBuilder s, StringBuilder d, int i) //i为相差行
        {
            r.SetBackColor(lvSource, IgnoreBackColor);
            r.SetTextColor(lvSource, IgnoreFontColor);
            r.SetText(lvSource, s, ArrowTo.ToRight);
            r.SetBackColor(lvDestination, IgnoreBackColor);
            r.SetTextColor(lvDestination, IgnoreFontColor);
            r.SetText(lvDestination, d, ArrowTo.ToLeft);
            MatchStatus.Add("NoChange");
            MatchRowNum.Add(i);
            sourcelinds.Add(i);
            destlinds.Add(i);
            sourcecolor.Add(IgnoreBackColor);
            destcolor.Add(IgnoreBackColor);
        }

        /// <summary>
        /// x is the displayed 1-based line number and k the zero-based row. Both advance once per
        /// row of every span, so each span fills Length rows in both panes, with empty numbered
        /// rows on the side that has no text. For spans Delete 2 then NoChange 1, the source shows
        /// 1: a, 2: b, 3: c and the destination 1:, 2:, 3: c. sourcestart gets 0, sourcelinds gets
        /// 2, and tlines ends at 4.
        /// </summary>
        private void ShowSourceAndDestination()
        {
            int x = 1,k = 0;
            foreach (DifferenceEngine.DiffResultSpan drs in DiffLines)
            {
                switch (drs.Status)
                {
                    case DiffResultSpanStatus.DeleteSource:
                        {
                            // Recorded before the loop, so the start is the row of the span's
                            // first line.
                            sourcestart.Add(k);
                            deststart.Add(k);
                            StringBuilder s = new StringBuilder();
                            StringBuilder d = new StringBuilder();
                            int i = 0;
                            for (; i < drs.Length; i++)
                            {
                                // SourceIndex + i addresses the original source line. The
                                // destination only gets a numbered empty row, which keeps both
                                // panes aligned.
                                s.Append(x.ToString() + ": " + source.GetByIndex(drs.SourceIndex + i).Line + "\n");
                                d.Append(x.ToString() + ": \n");
                                x++;
                                k++;
                                SVsDStatus.Add("DeleteSource");
                            }
                            r.SetProcess(drs.Length);                            //设置进度条

                            // Only the source ignore list is checked, since a deleted span has
                            // lines on the source side alone. The span counts as ignored only if
                            // all i of its lines are ignored.
                            if (CheckIsIgnore(i, drs.SourceIndex, DiffEngine.IgnoreLineId_source))
                            {
                                DoIgnoreDraw(s, d, i);
                            }
                            else
                            {
                                r.SetBackColor(lvSource, DeleteBackColor);
                                r.SetTextColor(lvSource, DeleteFontColor);
                                r.SetText(lvSource, s, ArrowTo.ToRight);
                                r.SetBackColor(lvDestination, NoneBackColor);
                                r.SetTextColor(lvDestination, NoneFontColor);
                                r.SetText(lvDestination, d, ArrowTo.ToLeft);
                                MatchStatus.Add("DeleteSource");
                                MatchRowNum.Add(i);
                                sourcecolor.Add(DeleteFontColor);
                                destcolor.Add(NoneBackColor);
                                sourcelinds.Add(i);
                                destlinds.Add(i);
                            }
                            

                            break;
                        }

                    // No block entries are added, so unchanged text has no strip marker and is
                    // skipped by block navigation. MatchStatus and MatchRowNum still get an entry,
                    // so their running totals stay aligned with rows.
                    case DiffResultSpanStatus.NoChange:
                        {
                            StringBuilder s = new StringBuilder();
                            StringBuilder d = new StringBuilder();
                            int i = 0;
                            for (; i < drs.Length; i++)
                            {
                                s.Append(x.ToString() + ": " + source.GetByIndex(drs.SourceIndex + i).Line + "\n");
                                d.Append(x.ToString() + ": " + destination.GetByIndex(drs.DestIndex + i).Line + "\n");
                                x++;
                                k++;
                                SVsDStatus.Add("NoChange");
                            }
                            r.SetProcess(drs.Length);                            //设置进度条
                            r.SetBackColor(lvSource, NochangeBackColor);
                            r.SetTextColor(lvSource, NochangeFontColor);
                            r.SetText(lvSource, s, ArrowTo.None);
                            r.SetBackColor(lvDestination, NochangeBackColor);
                            r.SetTextColor(lvDestination, NochangeFontColor);
                            r.SetText(lvDestination, d, ArrowTo.None);
                            MatchStatus.Add("NoChange");
                            MatchRowNum.Add(i);
                            break; 
                        }
                    case DiffResultSpanStatus.AddDestination:
                        {
                            sourcestart.Add(k);
                            deststart.Add(k);
                            StringBuilder s = new StringBuilder();
                            StringBuilder d = new StringBuilder();
                            int i = 0;
                            for (; i < drs.Length; i++)
                            {
                                s.Append(x.ToString() + ": \n");
                                d.Append(x.ToString() + ": " + destination.GetByIndex(drs.DestIndex + i).Line + "\n");
                                x++;
                                k++;
                                SVsDStatus.Add("AddDestination");
                            }
                            r.SetProcess(drs.Length);                            //设置进度条
                            // Mirrors the delete case on the destination side, checking from
                            // DestIndex against the destination ignore list.
                            if (CheckIsIgnore(i, drs.DestIndex, DiffEngine.IgnoreLineId_dest))
                            {
                                DoIgnoreDraw(s, d, i);
                            }
                            else
                            {
                                r.SetBackColor(lvSource, NoneBackColor);
                                r.SetTextColor(lvSource, NoneFontColor);
                                r.SetText(lvSource, s, ArrowTo.ToRight);
                                r.SetTextColor(lvDestination, AddFontColor);
                                r.SetBackColor(lvDestination, AddBackColor);
                                r.SetText(lvDestination, d, ArrowTo.ToLeft); 
                                MatchStatus.Add("AddDestination");
                                MatchRowNum.Add(i);
                                sourcelinds.Add(i);
                                destlinds.Add(i);
                                sourcecolor.Add(NoneBackColor);
                                destcolor.Add(AddFontColor);
                            }
                            

                            break;
                        }
                    
                    case DiffResultSpanStatus.Replace:
                        {
                            sourcestart.Add(k);
                            deststart.Add(k);
                            StringBuilder s = new StringBuilder();
                            StringBuilder d = new StringBuilder();
                            int i = 0;
                            // Source and destination lines are paired by the same offset i from
                            // SourceIndex and DestIndex.
                            for (; i < drs.Length; i++)
                            {
                                s.Append(x.ToString() + ": " + source.GetByIndex(drs.SourceIndex + i).Line + "\n");
                                d.Append(x.ToString() + ": " + destination.GetByIndex(drs.DestIndex + i).Line + "\n");
                                
                                // Each replaced row is also kept with its displayed number for
                                // MatchString, whether or not the span ends up drawn as ignored.
                                TextS.Add(x.ToString() + ": " + source.GetByIndex(drs.SourceIndex + i).Line + "\n");
                                TextD.Add(x.ToString() + ": " + destination.GetByIndex(drs.DestIndex + i).Line + "\n");

                                LineNum.Add(x);
                                x++;
                                k++; 
                                SVsDStatus.Add("Replace");
                            }
                            r.SetProcess(drs.Length);                            //设置进度条
                            // Drawn as ignored only when the lines on both sides are all in their
                            // ignore lists.
                            if (CheckIsIgnore(i, drs.SourceIndex, DiffEngine.IgnoreLineId_source) && CheckIsIgnore(i, drs.DestIndex, DiffEngine.IgnoreLineId_dest))
                            {
                                DoIgnoreDraw(s, d, i);
                            }
                            else
                            {
                                r.SetBackColor(lvSource, ReplaceBackColor);
                                r.SetTextColor(lvSource, ReplaceFontColor);
                                r.SetText(lvSource, s, ArrowTo.ToRight);
                                r.SetBackColor(lvDestination, ReplaceBackColor);
                                r.SetTextColor(lvDestination, ReplaceFontColor);
                                r.SetText(lvDestination, d, ArrowTo.ToLeft);
                                MatchStatus.Add("Replace");
                                MatchRowNum.Add(i);
                                sourcelinds.Add(i);
                                destlinds.Add(i);
                                sourcecolor.Add(ReplaceFontColor);
                                destcolor.Add(ReplaceFontColor);
                            }
                            
                            break;
                        }
                }
            }
            // After the loop, x is one past the last displayed number; for example, it is 4 after
            // three rows.
            tlines = x;                             //有效行数
            
        }

        /// <summary>
        /// Reloads both files on each call and replaces DiffLines with the new report. The
        /// transform is assigned before CheckText and ProcessDiff run, so both work with it in
        /// place. IgnoreLineId_source and IgnoreLineId_dest are static on DiffEngine, so
        /// ShowSourceAndDestination reads the lists from the most recent TextDiff by any instance.
        /// Any exception is shown in a message box and not rethrown, and DiffLines keeps its
        /// earlier value: an empty list on a first call.
        /// </summary>
        public void TextDiff()
        {
            try
            {
                source = new DiffList_TextFile(SourceName);
                destination = new DiffList_TextFile(DestinationName);
                double time = 0.0f;
                // The ignore rules give the text each line is compared by, and the lines they leave out.
                CheckIgnoreText ignore = new CheckIgnoreText();
                source.Transform = ignore.TransForm;
                destination.Transform = ignore.TransForm;
                DiffEngine.IgnoreLineId_source = ignore.CheckText(source);
                DiffEngine.IgnoreLineId_dest = ignore.CheckText(destination);

                DiffEngine diffEngine = new DiffEngine();
                time = diffEngine.ProcessDiff(source, destination, _level);
                DiffLines = diffEngine.DiffReport();
            }
            catch (Exception ex)
            {
                String str = string.Format("{0}{1}{1}***STACK***{1}{2}", ex.Message, Environment.NewLine, "此异常由于操作系统对文件访问控制的原因，暂时不能读取历史文件");
                MessageBox.Show(str, "Compare Error");
            }
        }

        /// <summary>
        /// Paints the block strip: a white framed box, then one bar per block in two columns,
        /// source at x 4 and destination at x 22, each 14 px wide. Row r maps to y = 24 + r *
        /// (Height - 35) / tlines; multiplying before dividing keeps integer division from
        /// truncating to 0. For Height 435, tlines 201 and a block at row 50 of 10 rows, the bar
        /// starts at 24 + 20000 / 201 = 123 and is 4000 / 201 = 19 px tall.
        /// </summary>
        public override void Paint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Rectangle rect = new Rectangle(3, 4, panel2.Width - 6, panel2.Height - 8);
            e.Graphics.FillRectangle(Brushes.White, rect);
            e.Graphics.DrawRectangle(Pens.DarkGray, rect);

            int start = 0;
            int length = 0;



            if (tlines != 0 && sourcelinds.Count != 0)
            {
                for (int i = 0; i < sourcestart.Count; i++)//绘制坐标轴
                {

                    start = (int)sourcestart[i] * (panel2.Height - 35) / tlines;
                    length = (int)sourcelinds[i] * (panel2.Height - 35) / tlines;
                    // A block too short to reach one pixel is drawn 2 px tall so it stays visible.
                    // Blocks shrunk to zero rows by ReduceDifferentStart also show this way.
                    if (length == 0) length = 2;

                    e.Graphics.FillRectangle(new SolidBrush((Color)sourcecolor[i]), 4, start + 24, 14, length);

                }
                for (int i = 0; i < deststart.Count; i++)
                {
                    start = (int)deststart[i] * (panel2.Height - 35) / tlines;
                    length = (int)destlinds[i] * (panel2.Height - 35) / tlines;
                    if (length == 0) length = 2;
                    e.Graphics.FillRectangle(new SolidBrush((Color)destcolor[i]), 22, start + 24, 14, length);

                }
            }
            // Draws the view marker. ExpandTree adds 20 to the scrollbar Maximum per row it moves,
            // and here Value / 20 is likewise taken as the top row. When rows are folded, that row
            // plus 5 is turned into a line number by FindLine. The 34 x 16 box starts 4 px above
            // that row's y.
            if (tlines > 0)
            {
                int position = lvDestination.vscrollBar.Value;//滑轮的位置
                int a = 0;

                a = position / 20;
                if (!bShowAll) { a = a + 5; a = FindLine(a); }

                int tstart = a * (panel2.Height - 35) / tlines;
                Rectangle drec = new Rectangle(3, tstart + 24 - 4, 34, 16);

                g.DrawRectangle(Pens.DarkCyan, drec);
            }

        }

        /// <summary>
        /// Counts visible destination rows in display order: top-level nodes, with the children of
        /// an expanded node right after it. At the 1-based position it parses the node text, minus
        /// its last character, as an int. With node A expanded over two children and then node B,
        /// positions 1 to 4 are A, A's first child, A's second child and B. A position of 0 or
        /// less, or past the last visible row, returns 0. Text there that is not a number makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public int FindLine(int position)
        {
            int lines = 0;
            int i = 0;
            string text = "";
            for (int j = 0; j < lvDestination.Nodes.Count; j++)
            {
                i++;
                if (i == position)
                {
                    text = lvDestination.Nodes[j].Text;
                    lines = Convert.ToInt32(text.Substring(0, text.Length - 1));
                    break;
                }
                if (lvDestination.Nodes[j].Nodes.Count > 0 && lvDestination.Nodes[j].IsExpanded == true)
                {
                    for (int k = 0; k < lvDestination.Nodes[j].Nodes.Count; k++)
                    {
                        i++;
                        if (i == position)
                        {
                            text = lvDestination.Nodes[j].Nodes[k].Text;
                            lines = Convert.ToInt32(text.Substring(0, text.Length - 1));
                            return lines;
                        }
                    }
                }
            }
            return lines;
        }

        /// <summary>
        /// Inverts Paint's scaling: row = (Y - 24) * tlines / (Height - 35), with clicks above the
        /// strip clamped to row 0. For Height 435, tlines 201 and Y 124, the row is 100 * 201 / 400
        /// = 50.
        /// </summary>
        public override void Paint_MouseDown(MouseEventArgs e)
        {
            int p = e.Y - 24;
            if(p<0)
            {
                p = 0;
            }
            int i = p * tlines / (panel2.Height - 35);
            r.ShowTreeByLineNum(i);
        }


        /// <summary>
        /// Steps to the next block, wrapping from the last block to block 0. It scrolls to 5 rows
        /// above the block so the lines before it are in view; blocks within the first 5 rows are
        /// shown from their own row. line + 1 is the displayed number of the block's first row.
        /// With no blocks it returns and leaves changeBlock as is.
        /// </summary>
        public override void GoNextBlock()
        {
            if (sourcestart.Count < 1) return;

            changeBlock++;
            if (changeBlock >= sourcestart.Count) changeBlock = 0;
            int line = (int)sourcestart[changeBlock];
            if (line > 5)
            {
                r.ShowTreeByLineNum(line - 5);
            }
            else
            {
                r.ShowTreeByLineNum(line);
            }
            r.SelectTreeByLineNum(line + 1);
        }


        /// <summary>
        /// Same as GoNextBlock in reverse, wrapping from block 0, or from the starting -1, to the
        /// last block.
        /// </summary>
        public override void GoPreBlock()
        {
            if (sourcestart.Count < 1) return;

            changeBlock--;
            if (changeBlock < 0) changeBlock = sourcestart.Count - 1;
            int line = (int)sourcestart[changeBlock];
            if (line > 5)
            {
                r.ShowTreeByLineNum(line - 5);
            }
            else
            {
                r.ShowTreeByLineNum(line);
            }
            r.SelectTreeByLineNum(line + 1);
        }


        /// <summary>
        /// Unfolds every row and sets column 0 back to 78, against 98 in the folded modes. Paint
        /// then uses the scroll position directly as a row.
        /// </summary>
        public override void ShowAll()
        {
            ExpandTree();
            lvSource.Columns[0].Width = 78;
            lvDestination.Columns[0].Width = 78;
            lvSource.Invalidate();
            lvDestination.Invalidate();
            bShowAll = true;
        }

        /// <summary>
        /// Folds each run of unchanged rows between blocks into its first row, so the blocks stand
        /// out. ExpandTree runs first so node indices equal rows. For sourcestart {3, 10},
        /// sourcelinds {2, 4} and 20 rows, the runs are (0, 3), (5, 5) and (14, 6). Adjacent blocks
        /// give Start &gt; End and add no run. The same runs serve both panes, since both share row
        /// numbers.
        /// </summary>
        public override void ShowDiff()
        {
            if (tlines != 0 && sourcelinds.Count != 0)
            {
                ExpandTree();
                ArrayList Source_Star = new ArrayList();
                ArrayList Source_line = new ArrayList();
                if ((int)sourcestart[0] != 0)
                {
                    Source_Star.Add(0);
                    Source_line.Add(sourcestart[0]);
                }
                int Start = 0;
                int End = 0;
                for (int i = 0; i < sourcestart.Count; i++)
                {
                    if (i == sourcestart.Count - 1)
                    {
                        Start = (int)sourcestart[i] + (int)sourcelinds[i];
                        // For the last block, the run goes to the last row, taken from the node
                        // count after ExpandTree flattened the tree.
                        End = lvSource.Nodes.Count - 1;
                    }
                    else
                    {
                        Start = (int)sourcestart[i] + (int)sourcelinds[i];
                        End = (int)sourcestart[i + 1] - 1;
                    }

                    if (Start > End)
                    {
                        continue;
                    }
                    Source_Star.Add(Start);
                    Source_line.Add(End - Start + 1);
                }
                // Separate copies with the same contents are passed for the destination pane.
                ArrayList Source_Lines = new ArrayList(Source_Star);
                ArrayList Source_Length = new ArrayList(Source_line);
                CollaspTree(Source_Star, Source_line, Source_Lines, Source_Length);
                lvSource.Columns[0].Width = 98;
                lvDestination.Columns[0].Width = 98;
                lvSource.Invalidate();
                lvDestination.Invalidate();  
            }
            bShowAll = false;
        }

        /// <summary>
        /// The opposite of ShowDiff: each block is folded into its first row, and the unchanged
        /// rows stay in view.
        /// </summary>
        public override void ShowSame()
        {
            if (tlines != 0 && sourcelinds.Count != 0)
            {

                ExpandTree();
                CollaspTree(sourcestart, sourcelinds, deststart, destlinds);
                lvSource.Columns[0].Width = 98;
                lvDestination.Columns[0].Width = 98;
                lvSource.Invalidate();
                lvDestination.Invalidate();
            }
            bShowAll = false;
        }

        /// <summary>
        /// Moves every child node back to the top level, right after its parent. Children are taken
        /// last to first and each is inserted at i + 1, which keeps their order: a node with
        /// children c0 and c1 becomes node, c0, c1. Each moved row adds 20 to the scrollbar
        /// Maximum.
        /// </summary>
        private void ExpandTree()
        {
            int i = 0;
            for (; i < lvSource.Nodes.Count; i++)
            {
                int k = i + 1;
                int n = lvSource.Nodes[i].Nodes.Count;
                if (n > 0)
                {
                    int j = n - 1;

                    for (; j >= 0; j--)
                    {
                        TreeListNode t = lvSource.Nodes[i].Nodes[j];
                        lvSource.Nodes[i].Nodes.Remove(t);
                        lvSource.Nodes.Insert(k, t);
                        lvSource.vscrollBar.Maximum += 20;
                    }

                }
            }
            i = 0;
            for (; i < lvDestination.Nodes.Count; i++)
            {
                int k = i + 1;
                int n = lvDestination.Nodes[i].Nodes.Count;
                if (n > 0)
                {
                    int j = n - 1;
                    for (; j >= 0; j--)
                    {
                        TreeListNode t = lvDestination.Nodes[i].Nodes[j];
                        lvDestination.Nodes[i].Nodes.Remove(t);
                        lvDestination.Nodes.Insert(k, t);
                        lvDestination.vscrollBar.Maximum += 20;
                    }
                }
            }
        }

        /// <summary>
        /// Folds each (start row, row count) range into the node at its start row: rows start + 1
        /// to start + count - 1 become its children, in order. Ranges go from last to first, and
        /// rows within a range from the end back, so a removal never shifts the index of a row
        /// still to be moved. For start 5 and count 3, the nodes at 7 and then 6 go to child
        /// position 0, giving children 6, 7. A count of 1 or less folds nothing. Both callers run
        /// ExpandTree first, since the indices are top-level positions.
        /// </summary>
        private void CollaspTree(ArrayList sourceStart, ArrayList sourceLines, ArrayList destStart, ArrayList destLines)
        {
            int index = 0;
            int n = 0;
            for (int i = sourceStart.Count - 1; i >= 0; i--)
            {
                int m = (int)sourceStart[i] + 1;
                TreeListNode node = lvSource.Nodes[m - 1];
                n = (int)sourceLines[i];
                for (int j = n - 1; j > 0; j--)
                {
                    index = m + j;
                    TreeListNode n1 = lvSource.Nodes[index - 1];
                    if (n1.Parent == null)
                    {
                        lvSource.Nodes.Remove(n1);
                    }
                    else
                    {
                        n1.Parent.Nodes.Remove(n1);
                        lvSource.vscrollBar.Maximum -= 20;
                    }
                    node.Nodes.Insert(0, n1);
                }
            }
            for (int i = destStart.Count - 1; i >= 0; i--)
            {
                int m = (int)destStart[i] + 1;
                TreeListNode node = lvDestination.Nodes[m - 1];
                n = (int)destLines[i];
                for (int j = n - 1; j > 0; j--)
                {
                    index = m + j;
                    TreeListNode n1 = lvDestination.Nodes[index - 1];
                    if (n1.Parent == null)
                    {
                        lvDestination.Nodes.Remove(n1);
                    }
                    else
                    {
                        n1.Parent.Nodes.Remove(n1);
                        lvDestination.vscrollBar.Maximum -= 20;
                    }
                    node.Nodes.Insert(0, n1);

                }
            }
        }

        public override void ClickBlock(int line)
        {
        }  

        public void TurnToNewScreen()
        {
            
        }

        public Color FindSourceBackColor(int line)
        {
            Color bc=new Color();
            int n=0;
            int j = 0;
            for (int i = 0; i <= MatchRowNum.Count-1; i++)
            {
               n=n+(int)MatchRowNum[i];

               if (line == n)
               {
                   j = i + 1;
               }
            }
            string ss = (string)MatchStatus[j];
            if (ss == "DeleteSource") { bc = DeleteBackColor; }
            if (ss == "NoChange") { bc = NochangeBackColor; }
            if (ss == "AddDestination") { bc = NoneBackColor; }
            if (ss == "Replace") { bc = ReplaceBackColor; }
            return bc;
        }

        /// <summary>
        /// Same span lookup as FindSourceBackColor, returning the source font color for the span's
        /// status. A status outside the four names returns the empty Color.
        /// </summary>
        public Color FindSourceTextColor(int line)
        {
            Color tc = new Color();
            int n = 0;
            int j = 0;
            for (int i = 0; i <= MatchRowNum.Count - 1; i++)
            {
                n = n + (int)MatchRowNum[i];

                if (line == n)
                {
                    j = i + 1;
                }
            }
            string ss = (string)MatchStatus[j];
            if (ss == "DeleteSource") { tc = DeleteFontColor; }
            if (ss == "NoChange") { tc = NochangeFontColor; }
            if (ss == "AddDestination") { tc = NoneFontColor; }
            if (ss == "Replace") { tc = ReplaceFontColor; }
            return tc;
        }

        /// <summary>
        /// Same lookup for the destination back color, with the sides swapped compared with the
        /// source. A deleted span has no destination text and gets the none color; an added span
        /// gets the add color.
        /// </summary>
        public Color FindDestinationBackColor(int line)
        {
            Color bc = new Color();
            int n = 0;
            int j = 0;
            for (int i = 0; i <= MatchRowNum.Count - 1; i++)
            {
                n = n + (int)MatchRowNum[i];

                if (line == n)
                {
                    j = i + 1;
                }
            }
            string ss = (string)MatchStatus[j];
            if (ss == "DeleteSource") { bc = NoneBackColor; }
            if (ss == "NoChange") { bc = NochangeBackColor; }
            if (ss == "AddDestination") { bc = AddBackColor; }
            if (ss == "Replace") { bc = ReplaceBackColor; }
            return bc;
        }

        /// <summary>
        /// Destination font color, using the same lookup and the same swap of delete and add.
        /// </summary>
        public Color FindDestinationTextColor(int line)
        {
            Color tc = new Color();
            int n = 0;
            int j = 0;
            for (int i = 0; i <= MatchRowNum.Count - 1; i++)
            {
                n = n + (int)MatchRowNum[i];

                if (line == n)
                {
                    j = i + 1;
                }
            }
            string ss = (string)MatchStatus[j];
            if (ss == "DeleteSource") { tc = NoneFontColor; }
            if (ss == "NoChange") { tc = NochangeFontColor; }
            if (ss == "AddDestination") { tc = AddFontColor; }
            if (ss == "Replace") { tc = ReplaceFontColor; }
            return tc;
        }

        public override void modifyF1accordingF2()
        {
          
        }

        public override void modifyF2accordingF1()
        {
           
        }

        public override void SaveLvSourceFile()
        {

        }
        public override void SaveLvDestinationFile()
        {
        }

        #region 对比报告HTML
        /// <summary>
        /// Builds the report from DiffLines and both loaded files, so TextDiff must have run. The
        /// report is written, turned into HTML with twoCompare.xsl, and the path GetReportFilePath
        /// returns is handed to Process.Start to open.
        /// </summary>
        public override void 对比报告HTML()
        {
            Report rp = new Report(DiffLines, source, destination);
            rp.WriteRep(SourceName, DestinationName); //第一个是源文件，第二个是目标文件
            rp.TransformToHtml("twoCompare.xsl", "Report.xml");
            String xml = rp.GetReportFilePath();

            //调用浏览器            
            ProcessStartInfo info = new ProcessStartInfo(xml);
            Process process = Process.Start(info);
        }
        #endregion
        
        #region DeleteMarkRow_Click
        
        public override void DeleteMarkRow_Click(String Control)
        {

        }
        #endregion

        #region 删除添加工具栏按钮用到的函数

        /// <summary>
        /// 判断该点击是否是NoChange
        /// </summary>
        /// <param name="line">指行号，区分当前是那一个block块</param>
        /// <returns></returns>
        public override bool IsNoChangeStatus(int line)
        {
            bool flag = false;
            // Maps the row to a span with FindClickBlock. An index past the end of MatchStatus,
            // which FindClickBlock returns for rows near the end of the last span, reads as not
            // NoChange. Ignored spans count as NoChange, because DoIgnoreDraw recorded them that
            // way.
            int block = FindClickBlock(line, MatchRowNum);
            if (block < MatchStatus.Count)
            {
                String strCompareResult = (String)MatchStatus[block];
                if (strCompareResult == "NoChange")
                {
                    flag = true;
                }
            }
            return flag;
        }

        public int FindClickBlock(int line, ArrayList MatchRowNum)
        {
            int n = 0;
            int i = 0;
            for (int j = 0; j < MatchRowNum.Count; j++)
            {
                n = n + (int)MatchRowNum[j];
                if (j < MatchRowNum.Count - 1)
                {
                    if (line >= n && line < n + (int)MatchRowNum[j + 1])
                    {
                        i = j + 1;
                    }
                }
                else//最后一个差异块
                {
                    if (line >= n && line < lvSource.Nodes.Count - 1)
                    {
                        i = j + 1;
                    }
                }
            }
            return i;
        }

                
        #endregion

        /// <summary>
        /// Adjusts the block lists after a row is inserted at 1-based row line; a block covers
        /// 1-based rows start + 1 to start + length. With bInsertNextLine and an unchanged or
        /// ignored parent above the row, blocks starting at or after line move down one. With a
        /// changed parent, the block holding line is split around the new row and later blocks move
        /// down. Otherwise the block holding line grows by one and later blocks move down.
        /// </summary>
        public override void UpdateDifferentStart(int line, bool bInsertNextLine)
        {
            tlines++;
            if (bInsertNextLine)//来自无变化段的添加回车
            {
                // Compared with the current FileColorSet colors, not the copied fields, to tell
                // whether the row above sits in unchanged or ignored text.
                TreeListNode myTemp = Public.FindParentNode(line - 1, lvSource);
                if (myTemp.BackColor == FileColorSet.getInstance().BackgroundColor_Nochange2 ||
                    myTemp.BackColor == FileColorSet.getInstance().BackgroundColor_Ignore2)
                {
                    //非差异块，紧跟在后的差异块的起始行数发生变化，行数加1
                    for (int index = 0; index < sourcestart.Count; index++)
                    {
                        int temp = (int)sourcestart[index];
                        if (temp + 1 < line)
                            continue;

                        sourcestart[index] = temp + 1;
                        deststart[index] = temp + 1;
                    }
                }
                else
                {
                    int iTemp = -1;
                    int iTempLine = 0;
                    int iInsertPos = 0;

                    for (int index = 0; index < sourcestart.Count; index++)
                    {
                        int iBlockFirstStart = (int)sourcestart[index];
                        int iBlockFirstEnd = iBlockFirstStart + 1;

                        int iBlockSecondLine = (int)sourcelinds[index];
                        int iBlockSecondEnd = iBlockFirstEnd + iBlockSecondLine - 1;


                        if (iBlockFirstEnd < line && iBlockSecondEnd < line)//非差异块及上一个差异块无变化
                            continue;

                        else if (iBlockFirstEnd < line && iBlockSecondEnd >= line)//非差异块及上一个差异块无变化
                        {
                            //拆分成两块
                            int iBlock1Lines = line - iBlockFirstEnd;
                            // Split example: a block at start 9 of 5 rows covers rows 10 to 14.
                            // Inserting at 12 keeps rows 10 and 11 in the first part and makes a
                            // new block at start 12 of 3 rows. That block holds the old rows 12 to
                            // 14, now 13 to 15, so the new row belongs to neither part.
                            sourcelinds[index] = iBlock1Lines;
                            destlinds[index] = sourcelinds[index];

                            iInsertPos = index + 1;
                            iTemp = line;
                            iTempLine = iBlockSecondEnd + 1 - iTemp;
                        }
                        else
                        {
                            sourcestart[index] = (int)sourcestart[index] + 1;
                            deststart[index] = (int)deststart[index] + 1;
                        }
                    }

                    // The second part is inserted right after the split block and takes that
                    // block's colors; it is appended when the split block was the last one.
                    if (iTemp != -1)//表示进行拆分后，要将拆分后的第二部分插入
                    {
                        if (iInsertPos < sourcestart.Count)
                        {
                            sourcestart.Insert(iInsertPos, iTemp);
                            sourcelinds.Insert(iInsertPos, iTempLine);
                            sourcecolor.Insert(iInsertPos, sourcecolor[iInsertPos-1]);
                            deststart.Insert(iInsertPos, iTemp);
                            destlinds.Insert(iInsertPos, iTempLine);
                            destcolor.Insert(iInsertPos, destcolor[iInsertPos-1]);
                        }
                        else
                        {
                            sourcestart.Add(iTemp);
                            sourcelinds.Add(iTempLine);
                            sourcecolor.Add(sourcecolor[sourcecolor.Count-1]);
                            deststart.Add(iTemp);
                            destlinds.Add(iTempLine);
                            destcolor.Add(destcolor[destcolor.Count-1]);
                        }

                    }
                }
            }
            else
            {
                for (int index = 0; index < sourcestart.Count; index++)
                {
                    int iBlockFirstStart = (int)sourcestart[index];
                    int iBlockFirstEnd = iBlockFirstStart + 1;

                    int iBlockSecondLine = (int)sourcelinds[index];
                    int iBlockSecondEnd = iBlockFirstEnd + iBlockSecondLine - 1;


                    if (iBlockSecondEnd < line)//非差异块及上一个差异块无变化
                        continue;

                    if (iBlockFirstEnd <= line && iBlockSecondEnd >= line)//差异块发生的变化
                    {
                        sourcelinds[index] = (int)sourcelinds[index] + 1;
                        destlinds[index] = (int)destlinds[index] + 1;
                        continue;

                    }
                    else//非差异块发生的变化
                    {
                        sourcestart[index] = (int)sourcestart[index] + 1;
                        deststart[index] = (int)deststart[index] + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of UpdateDifferentStart for a row removed at 1-based line. Without
        /// bInsertNextLine, the block holding line shrinks by one and later blocks move up; a
        /// length can reach 0. With bInsertNextLine and an unchanged or ignored parent above,
        /// blocks starting at or after line move up. With a changed parent, two blocks separated
        /// only by the removed row are merged into the first.
        /// </summary>
        public override void ReduceDifferentStart(int line, bool bInsertNextLine)
        {
            tlines--;
            if (bInsertNextLine)//删除只有删除版本有多的回车
            {
                TreeListNode myTemp = Public.FindParentNode(line - 1, lvSource);
                if (myTemp.BackColor == FileColorSet.getInstance().BackgroundColor_Nochange2 ||
                    myTemp.BackColor == FileColorSet.getInstance().BackgroundColor_Ignore2)
                {
                    for (int index = 0; index < sourcestart.Count; index++)
                    {
                        int temp = (int)sourcestart[index];
                        if (temp + 1 < line)
                            continue;

                        sourcestart[index] = temp - 1;
                        deststart[index] = temp - 1;
                    }
                }
                else
                {
                    int iTemp = -1;
                    int iTempLine = 0;
                    int iDeletePos = 0;//暂时理解为删除的位置

                    for (int index = 0; index < sourcestart.Count; index++)
                    {
                        int iBlockFirstStart = (int)sourcestart[index];
                        int iBlockFirstEnd = iBlockFirstStart + 1;

                        int iBlockSecondLine = (int)sourcelinds[index];
                        int iBlockSecondEnd = iBlockFirstEnd + iBlockSecondLine - 1;


                        if (iBlockFirstEnd < line && iBlockSecondEnd + 1 < line)//非差异块及上一个差异块无变化
                            continue;

                        if (index < sourcestart.Count - 1)
                        {
                            int iBlockThirdStart = (int)sourcestart[index + 1] + 1;

                            // Blocks wholly before line, with a gap of more than one row to the
                            // next block, are left alone.
                            if (iBlockFirstEnd < line && iBlockSecondEnd < line && iBlockThirdStart > line + 1)
                            {
                                continue;
                            }

                            if (iBlockThirdStart == line + 1 && iBlockSecondEnd == line - 1)
                            {
                                //进行合并
                                iTemp = iBlockThirdStart - 1;
                                iTempLine = (int)sourcelinds[index + 1];

                                iDeletePos = index + 1;
                                continue;
                            }
                        }
                        sourcestart[index] = (int)sourcestart[index] - 1;
                        deststart[index] = (int)deststart[index] - 1;

                    }

                    if (iTemp != -1)//表示进行合并处理
                    {
                        // The merged block's entries are removed from all six lists and its length
                        // is added to the block before it, which keeps its own color.
                        if (iDeletePos < sourcestart.Count)
                        {
                            sourcestart.RemoveAt(iDeletePos);
                            sourcelinds[iDeletePos - 1] = (int)sourcelinds[iDeletePos - 1] + iTempLine;
                            sourcelinds.RemoveAt(iDeletePos);
                            sourcecolor.RemoveAt(iDeletePos);
                            deststart.RemoveAt(iDeletePos);
                            destlinds[iDeletePos - 1] = (int)destlinds[iDeletePos - 1] + iTempLine;
                            destlinds.RemoveAt(iDeletePos);
                            destcolor.RemoveAt(iDeletePos);
                        }
                    }
                }
            }
            else
            {
                for (int index = 0; index < sourcestart.Count; index++)
                {
                    int iBlockFirstStart = (int)sourcestart[index];
                    int iBlockFirstEnd = iBlockFirstStart + 1;

                    int iBlockSecondLine = (int)sourcelinds[index];
                    int iBlockSecondEnd = iBlockFirstEnd + iBlockSecondLine - 1;

                    if (iBlockSecondEnd < line)//无变化
                        continue;

                    if (iBlockFirstEnd <= line && iBlockSecondEnd >= line)//差异块
                    {
                        sourcelinds[index] = (int)sourcelinds[index] - 1;
                        destlinds[index] = (int)destlinds[index] - 1;
                        continue;

                    }
                    else
                    {
                        sourcestart[index] = (int)sourcestart[index] - 1;
                        deststart[index] = (int)deststart[index] - 1;
                    }
                }
            }
        }

        public override void UpdateIndexColor(int i)
        {
        }
    }
}
