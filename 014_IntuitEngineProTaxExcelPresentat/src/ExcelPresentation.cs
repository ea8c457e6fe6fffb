/*
 * Fills an Excel workbook template from an XML export string through COM interop, then either
 * leaves the workbook open for the user or prints it. Callers set ProTaxExport and
 * ExcelTemplatePath first; LaunchPresentation and PrintPresentation each start a new Excel
 * instance, open the template, and pass the application and workbook to ExportToExcel.
 * ExportToExcel writes the XML sections onto a hidden data sheet through the recursive RenderNode,
 * which gives each written cell a workbook name, then RenderClientAdvisor rebuilds the advice rows
 * of the "Client Advisor" sheet. The field mRow is the row cursor that those writes share.
 * PrintPresentation disables a caller-supplied parent window during printing, and it and
 * isExcelVersion end their Excel instance through GetExcelProcessID and killExcel.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;

namespace Intuit.Engine.ProTaxExcelPresentation
{
    /// <summary>
    /// Asserts the unmanaged-code permission so that the user32 calls below can run without every
    /// caller in the stack holding that permission.
    /// </summary>
    [SecurityPermission(SecurityAction.Assert, Flags = SecurityPermissionFlag.UnmanagedCode)]
    public class ExcelPresentation
    {
        /// <summary>
        /// Index values passed to GetWindowLong and SetWindowLong; GWL_STYLE selects the window's
        /// style bits.
        /// </summary>
        private const Int32 GWL_STYLE = -16;
        private const Int32 GWL_OWNER = -8;
        private const Int32 GWL_EXSTYLE = -20;
        /// <summary>
        /// Flag bits for SetWindowPos, ORed together into its uFlags argument.
        /// </summary>
        private const UInt32 SWP_NOSIZE = 0x0001;
        private const UInt32 SWP_NOMOVE = 0x0002;
        private const UInt32 SWP_NOZORDER = 0x0004;
        private const UInt32 SWP_NOREDRAW = 0x0008;
        private const UInt32 SWP_NOACTIVATE = 0x0010;
        private const UInt32 SWP_FRAMECHANGED = 0x0020;
        private const UInt32 SWP_SHOWWINDOW = 0x0040;
        private const UInt32 SWP_HIDEWINDOW = 0x0080;
        private const UInt32 SWP_NOCOPYBITS = 0x0100;
        private const UInt32 SWP_NOOWNERZORDER = 0x0200;
        private const UInt32 SWP_NOSENDCHANGING = 0x0400;
        /// <summary>
        /// Style bit that, when set in a window's GWL_STYLE value, stops the window from taking
        /// user input.
        /// </summary>
        private const Int32 WS_DISABLED = 0x08000000;
        /// <summary>
        /// Window handles are passed as Int32 here; PrintPresentation passes 0 for hWndInsertAfter
        /// together with SWP_NOZORDER, so the z-order is left unchanged.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(Int32 hWnd, Int32 hWndInsertAfter, Int32 X, Int32 Y, Int32 cx, Int32 cy, UInt32 uFlags);
        [DllImport("User32", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int GetWindowLong(int hWnd, int Index);
        [DllImport("User32", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int SetWindowLong(int hWnd, int Index, int Value);
        [DllImport("user32.dll")]
        private static extern Int32 SetActiveWindow(Int32 hWnd);
        [DllImport("USER32.DLL")]
        private static extern bool SetForegroundWindow(int hWnd);
        [DllImport("user32.dll")]
        private static extern Int32 SetFocus(Int32 hWnd);

        /// <summary>
        /// XML text that ExportToExcel parses; it must have a ProTaxExport root with client_info,
        /// firm_info, and client_presentation_data containing both current_year and prior_year, or
        /// the export stops with a message.
        /// </summary>
        private string mProTaxExport;
        /// <summary>
        /// Full path of the workbook template that both launch methods open.
        /// </summary>
        private string mExcelTemplate;
        /// <summary>
        /// Next row on the data sheet; it is shared across RenderNode's recursion and is reset to 2
        /// at the start of each ExportToExcel.
        /// </summary>
        private int mRow;

        public string ProTaxExport
        {
            get { return mProTaxExport; }
            set { mProTaxExport = value; }
        }
        public string ExcelTemplatePath
        {
            get { return mExcelTemplate; }
            set { mExcelTemplate = value; }
        }

        /// <summary>
        /// Probes whether Excel can be created as a COM object, and throws a user-facing message if
        /// it cannot. On success it quits that instance straight away, so success is shown only by
        /// the absence of an exception.
        /// </summary>
        public void  isExcelVersion()
        {
            Excel.Application objExcel;

            try { objExcel = new Excel.ApplicationClass(); }
            catch (Exception e)
            {
                throw new Exception("Unable to load Excel. Client Presentation is not available unless you have Microsoft Excel version 2003 or above installed.");
            }
            // The process id is read while the instance is live so that killExcel can still find
            // and end the process after Quit.
            int pid = GetExcelProcessID( objExcel );
            killExcel( objExcel, pid);
        }

        /// <summary>
        /// Opens the template in a new Excel instance, fills it through ExportToExcel, and hands
        /// the visible, maximized window to the user. It throws with a message if Excel cannot
        /// start or if the template cannot be found or opened.
        /// </summary>
        public void LaunchPresentation()
        {
            Excel.Application objExcel;
            Excel.Workbook oExcelBook;

            try { objExcel = new Excel.ApplicationClass(); }
            catch (Exception e)
            {
                throw new Exception("Unable to load Excel. Client Presentation is not available unless you have Microsoft Excel version 2003 or above installed.");
            }

            if (null == objExcel)
            {
                throw new Exception("Unable to load Excel.Application COM object.");
            }

            try
            {
                // Setting the attributes to Normal clears flags such as read-only; because the
                // call throws when the path does not exist, it also acts as the existence check
                // behind the "Unable to locate" message.
                System.IO.File.SetAttributes(mExcelTemplate, System.IO.FileAttributes.Normal);
            }
            catch (Exception)
            {
                throw new Exception("Unable to locate Excel Template.\n\n" + mExcelTemplate);
            }

            try
            {
                // Workbooks.Open takes fifteen optional arguments, all left as Type.Missing; if it
                // throws, the thirteen-argument _Open is tried, and only when both fail is the
                // template reported as missing.
                oExcelBook = objExcel.Workbooks.Open(mExcelTemplate, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception )
            {
                try
                {
                    oExcelBook = objExcel.Workbooks._Open (mExcelTemplate, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                        Type.Missing, Type.Missing, Type.Missing);
                }
                catch (Exception)
                {
                    throw new Exception("Unable to locate Excel Template.\n\n" + mExcelTemplate);
                }
            }

            // ExportToExcel catches its own errors and shows them in a message box, so the
            // workbook below is still shown even when filling fails.
            ExportToExcel(objExcel, oExcelBook);

            // Setting UserControl to true hands the instance to the user, so Excel stays open
            // after this method releases its reference below.
            objExcel.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
            objExcel.WindowState = Excel.XlWindowState.xlMaximized;
            objExcel.Visible = true;
            objExcel.UserControl = true;
            try
            {
                // Only the COM reference is released here; unlike PrintPresentation, this path
                // neither quits nor kills the Excel process.
                if (Marshal.IsComObject(objExcel)) Marshal.ReleaseComObject(objExcel);
            }
            finally {objExcel=null;}
        }

        /// <summary>
        /// Fills the template in a hidden Excel instance and prints one copy to sPrinterName,
        /// showing Excel only when bPreview asks for a print preview. The window handle in parent
        /// is disabled for the duration, and Excel is always shut down at the end.
        /// </summary>
        public void PrintPresentation(String sPrinterName, Boolean bPreview, int parent)
        {
            Excel.Application objExcel;
            Excel.Workbook oExcelBook;

            try { objExcel = new Excel.ApplicationClass(); }
            catch (Exception e)
            {
                throw new Exception("Unable to load Excel. Client Presentation is not available unless you have Microsoft Excel version 2003 or above installed.");
            }

            if (null == objExcel)
            {
                throw new Exception("Unable to load Excel.Application COM object.");
            }

            // The process id is captured before any work so that the finally block can end this
            // exact process even if printing throws.
            int pid = GetExcelProcessID(objExcel);

            // Same open-then-fallback sequence as LaunchPresentation, but without the attribute
            // check, so a missing template surfaces only as the "Unable to locate" message from
            // the fallback.
            try
            {
                oExcelBook = objExcel.Workbooks.Open(mExcelTemplate, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                           Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                           Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception)
            {
                try
                {
                    oExcelBook = objExcel.Workbooks._Open(mExcelTemplate, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing);
                }
                catch (Exception)
                {
                    throw new Exception("Unable to locate Excel Template.\n\n" + mExcelTemplate);
                }
            }

            objExcel.Visible = false; //Needs to be here!!
            objExcel.UserControl = false; //Needs to be false for printing..
            ExportToExcel(objExcel, oExcelBook);

            // Excel becomes visible only for a preview; for a direct print it stays hidden.
            objExcel.ActiveWindow.WindowState = Excel.XlWindowState.xlMinimized;
            objExcel.Visible = bPreview;
            objExcel.WindowState = Excel.XlWindowState.xlMaximized;

            // The parent's current style is saved first so that the finally block can put it back
            // exactly; SetWindowPos with SWP_FRAMECHANGED and the no-move, no-size, no-zorder and
            // no-activate flags makes the window take its style afresh without moving or
            // activating it.
            int restoreWin = GetWindowLong(parent, GWL_STYLE);
            SetWindowPos(parent, 0, 0, 0, 0, 0, (SWP_NOOWNERZORDER | SWP_FRAMECHANGED | SWP_NOACTIVATE | SWP_NOZORDER | SWP_NOMOVE | SWP_NOSIZE));
            // The style is ORed with WS_DISABLED, so the parent window is disabled while the
            // print runs; restoreWin holds the full original style and is written back after
            // printing.
            SetWindowLong(parent, GWL_STYLE, restoreWin | WS_DISABLED);
            try
            {
                // The arguments are, in order: no From or To page (so all pages), one copy,
                // preview according to bPreview, the named printer, no print to file, and no
                // collation.
                oExcelBook._PrintOut(Type.Missing, Type.Missing, 1, bPreview,
                              sPrinterName, false, false);
            }
            finally
            {
                // The finally block runs whether the print succeeds or throws: it hides Excel,
                // restores and refreshes the parent window, and brings the parent to the front.
                objExcel.Visible = false;
                // Restores the parent's original style; this must follow the print call, or the parent
                // window stays disabled.
                SetWindowLong(parent, GWL_STYLE, restoreWin);
                SetForegroundWindow(parent);
                SetWindowPos(parent, 0, 0, 0, 0, 0, (SWP_FRAMECHANGED | SWP_NOMOVE | SWP_NOSIZE));
                // Pumps pending window messages so the parent can process its restored style and
                // focus before the workbook and Excel are torn down.
                System.Windows.Forms.Application.DoEvents();
                // Closing with SaveChanges false discards the filled-in data, so the template file
                // on disk is left unchanged.
                oExcelBook.Close(false, Type.Missing, Type.Missing);
                oExcelBook = null;
                killExcel(objExcel, pid);
            }
        }

        /// <summary>
        /// Fills the workbook in two steps: it writes the XML sections onto a hidden data sheet,
        /// then lays out the Client Advisor sheet and recalculates the first worksheet. Any failure
        /// is caught and shown to the user as a message box built from the exception's Message and
        /// Source. The method does not rethrow, so callers go on and show or print the workbook
        /// anyway.
        /// </summary>
        private void ExportToExcel(Excel.Application oXL, Excel.Workbook oWB)
        {
            Excel._Worksheet dataSheet = null;
            try
            {
                //Blank out old data sheet
                try
                {
                    // Indexing Worksheets by a name that does not exist throws, and that exception
                    // is the signal to add a new sheet under this name; an existing sheet keeps
                    // its place and only has its cells cleared.
                    dataSheet = (Excel._Worksheet)oWB.Worksheets["(ProSeries Data)"];
                    Excel.Range cells = dataSheet.Cells;
                    cells.Clear();
                }
                catch (Exception)
                {
                    dataSheet = (Excel._Worksheet)oWB.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    dataSheet.Name = "(ProSeries Data)";
                }

                dataSheet.Visible = Excel.XlSheetVisibility.xlSheetHidden;

                XmlDocument XmlDoc = new XmlDocument();
                // LoadXml throws on malformed text; the outer catch turns that into the error
                // message box.
                XmlDoc.LoadXml(mProTaxExport);

                // RenderNode advances mRow before it writes, so starting at 2 puts the first
                // section header on row 3.
                mRow = 2;

                // client_info and firm_info are written first, each as its own section.
                XmlNode XClientInfo = XmlDoc.DocumentElement.SelectSingleNode("/ProTaxExport/client_info");
                if (XClientInfo == null)
                {
                    throw new Exception("ProTaxExport missing client_info");
                }
                RenderNode(dataSheet, XClientInfo, "", "");

                XmlNode XFirmInfo = XmlDoc.DocumentElement.SelectSingleNode("/ProTaxExport/firm_info");
                if (XFirmInfo == null)
                {
                    throw new Exception("ProTaxExport missing firm_info");
                }
                RenderNode(dataSheet, XFirmInfo, "", "");

                // current_year is only checked for presence here; the loop below renders every
                // child of client_presentation_data, current_year and prior_year included, in
                // document order.
                XmlNode XClientPresent = XmlDoc.DocumentElement.SelectSingleNode("/ProTaxExport/client_presentation_data/current_year");
                if (XClientPresent == null)
                {
                    throw new Exception("ProTaxExport missing current_year data");
                }

                XClientPresent = XmlDoc.DocumentElement.SelectSingleNode("/ProTaxExport/client_presentation_data/prior_year");
                if (XClientPresent == null)
                {
                    throw new Exception("Unable to generate Presentation because there is no previous year data for this client.\n\nEnter previous year amounts on the Two Year Comparison worksheet.");
                }

                // Because of the two checks above, this list always has at least two entries by
                // the time it is reached.
                XmlNodeList tempList = XmlDoc.SelectNodes("/ProTaxExport/client_presentation_data/*");
                if (tempList == null)
                {
                    throw new Exception("Unable to generate Presentation.  Missing client_presentation XML elements");
                }
                for (int i = 0; i < tempList.Count; i++)
                {
                    RenderNode(dataSheet, tempList[i], "", "");
                }

                // Columns A and B are auto-fitted; the sheet is set hidden again after the writes.
                dataSheet.get_Range("A1", "B1").EntireColumn.AutoFit();
                dataSheet.Visible = Excel.XlSheetVisibility.xlSheetHidden;

                // render client advisor page..

                RenderClientAdvisor(XmlDoc, oWB);

                try
                {
                    // The first worksheet is recalculated so that formulas reading the named data
                    // cells pick up the new values, then it is activated; any failure here is
                    // ignored.
                    Excel._Worksheet templateSheet = (Excel._Worksheet)oWB.Worksheets[1];
                    templateSheet.Calculate();
                    templateSheet.Activate();
                }
                catch (Exception e)
                {
                 
                }
            }
            catch (Exception e)
            {
                // This clears only the local parameter; the caller's reference to Excel is
                // unaffected.
                oXL = null;

                string errorText = "Error: ";
                errorText += e.Message;
                errorText += " Line: ";
                errorText += e.Source;

                System.Windows.Forms.MessageBox.Show(errorText, "Error");
            }
        }
        
        /// <summary>
        /// Rebuilds the advice list on the "Client Advisor" sheet from client_advisor/item
        /// elements, switching rows according to the hRec attribute, and recreates the closing line
        /// below the list. Every failure is swallowed, including a missing sheet, because indexing
        /// Worksheets by an unknown name throws into the outer empty catch.
        /// </summary>
        private void RenderClientAdvisor(XmlDocument XmlDoc, Excel.Workbook oWB)
        {
            try
            {
                Excel._Worksheet templateSheet = (Excel._Worksheet)oWB.Worksheets["Client Advisor"];
                if (templateSheet == null)
                {
                    return;
                }

                Boolean hideRecs = false;

                // If the Version sheet or its ExcelPresentationVersion range cannot be read,
                // hideRecs is set and the recommendation rows and the intro paragraph are left as
                // they are in the template.
                Excel._Worksheet versionSheet;
                try
                {
                    versionSheet = (Excel._Worksheet)oWB.Worksheets["Version"];
                    if (versionSheet != null)
                    {
                        versionSheet.get_Range("ExcelPresentationVersion", Type.Missing);
                    }
                }
                catch (Exception)
                {
                    hideRecs = true;
                }

                if (hideRecs == false)
                {
                    // The same attribute drives all three steps below, and each step has its own
                    // try so that one missing range name does not stop the others.
                    XmlNode hRecNode = XmlDoc.SelectSingleNode("/ProTaxExport/client_advisor/@hRec");

                    try
                    {
                        Excel.Range recsoptChoiceRange = templateSheet.get_Range("CA_WithRecommendations", Type.Missing);

                        // Rows of CA_WithRecommendations are shown when hRec is present and is not
                        // "WithoutRecommendations", and hidden otherwise, including when the
                        // attribute is absent; CA_WithoutRecommendations below gets the opposite
                        // setting.
                        if (hRecNode != null && hRecNode.InnerText != "WithoutRecommendations")
                        {
                            if (recsoptChoiceRange != null) recsoptChoiceRange.EntireRow.Hidden = false;
                        }
                        else
                        {
                            if (recsoptChoiceRange != null) recsoptChoiceRange.EntireRow.Hidden = true;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        Excel.Range recsoptChoiceRange = templateSheet.get_Range("CA_WithoutRecommendations", Type.Missing);

                        if (hRecNode != null && hRecNode.InnerText != "WithoutRecommendations")
                        {
                            if (recsoptChoiceRange != null) recsoptChoiceRange.EntireRow.Hidden = true;
                        }
                        else
                        {
                            if (recsoptChoiceRange != null) recsoptChoiceRange.EntireRow.Hidden = false;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        Excel.Range introRange = templateSheet.get_Range("CA_Intro_Paragraph", Type.Missing);
                        if (introRange != null)
                        {
                            // The attribute's text is used as a range name on this sheet, and that
                            // range's value becomes the intro paragraph; for example, an hRec of
                            // "X" copies the value of the range named X into CA_Intro_Paragraph.
                            XmlNode hRecTempNode = XmlDoc.SelectSingleNode("/ProTaxExport/client_advisor/@hRec");
                            if (hRecTempNode != null)
                            {
                                Excel.Range hrecRange = templateSheet.get_Range(hRecTempNode.InnerText, Type.Missing);
                                if (hrecRange != null)
                                {
                                    introRange.Value2 = hrecRange.Value2;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }



                // The closing text and its row height are saved before the rows below the list are
                // deleted; they are written back at the end, where the name CA_closing_line is
                // assigned to the new row.
                string closeLine = "";
                double closeLineHeight = 0;
                try {
                    Excel.Range closeRange = templateSheet.get_Range("CA_closing_line", Type.Missing);
                    if (closeRange != null) {
                        closeLine = closeRange.Value2.ToString();
                        closeLineHeight = Convert.ToDouble(closeRange.RowHeight.ToString());
                    }
                }
                catch {
                
                }
                // CA_Recommendations is the anchor cell; its template value is the bullet text
                // that is reused for each item.
                Excel.Range tempRange = templateSheet.get_Range("CA_Recommendations", Type.Missing);

                if (tempRange == null) return;

                string bullet = tempRange.Value2.ToString();

                tempRange.EntireRow.Hidden = false;

                // The row directly under the anchor is cleared, and every row from two below the
                // anchor through the sheet's last used cell is deleted, so the old advice rows and
                // anything under them are removed.
                tempRange.get_Offset(1,0).EntireRow.ClearContents();

                //blank out remaning advise rows
                Excel.Range repRange = templateSheet.get_Range(tempRange.get_Offset(2, 0), tempRange.SpecialCells(Excel.XlCellType.xlCellTypeLastCell, Type.Missing)); 

                int numbRepRows= repRange.Rows.Count;

                repRange.EntireRow.Delete(Type.Missing);

                XmlNodeList adviceItems = XmlDoc.SelectNodes("/ProTaxExport/client_advisor/item");

                if (adviceItems != null && adviceItems.Count > 0)
                {
                    // Items whose text is shorter than two characters are skipped. For each other
                    // item, the bullet goes into the anchor cell and the item text into the cell
                    // to its right, then the anchor moves one row down, a row is inserted, the
                    // anchor steps back up one row, and another row is inserted.
                    for (int i = 0; i < adviceItems.Count; i++)
                    {
                        if (adviceItems[i].InnerText.Length >= 2)
                        {
                            tempRange.Value2 = bullet;
                            tempRange.Next.Value2 = adviceItems[i].InnerText;
                            tempRange = tempRange.get_Offset(1, 0);
                            tempRange.EntireRow.Insert(Type.Missing, Type.Missing);
                            tempRange = tempRange.get_Offset(-1, 0);
                            tempRange.EntireRow.Insert(Type.Missing, Type.Missing);
                        }
                    }
                }
                else
                {
                    // With no items, the anchor row is hidden, and a row is inserted below it so
                    // that the closing line has a row to go on.
                    tempRange.EntireRow.Hidden = true;
                    tempRange = tempRange.get_Offset(1, 0);
                    tempRange.EntireRow.Insert(Type.Missing, Type.Missing);
                    tempRange = tempRange.get_Offset(-1, 0);
                }

                // The row the anchor ends on becomes the closing line: it takes the font of the
                // cell to its right, the saved text, and the name CA_closing_line.
                tempRange.Font.Name = tempRange.Next.Font.Name;
                tempRange.Font.FontStyle = tempRange.Next.Font.FontStyle;
                tempRange.Font.Size = tempRange.Next.Font.Size;
                tempRange.Font.Strikethrough = tempRange.Next.Font.Strikethrough;
                tempRange.Font.Superscript = tempRange.Next.Font.Superscript;
                tempRange.Font.Subscript = tempRange.Next.Font.Subscript;
                tempRange.Font.OutlineFont = tempRange.Next.Font.OutlineFont;
                tempRange.Font.Shadow = tempRange.Next.Font.Shadow;
                tempRange.Font.Underline = tempRange.Next.Font.Underline;
                tempRange.Font.ColorIndex = tempRange.Next.Font.ColorIndex;
                tempRange.Value2 = closeLine;
                tempRange.Name = "CA_closing_line";

                // The anchor and the two cells to its right are merged into one wrapped cell, and
                // the saved row height is applied only if one was read.
                tempRange = templateSheet.get_Range(tempRange, tempRange.Next.Next);
                tempRange.Merge(false);
                tempRange.WrapText = true;
                if (closeLineHeight > 0) tempRange.RowHeight = closeLineHeight;


            }
            catch (Exception)
            {
            
            }

        }



        /// <summary>
        /// Writes one XML element as a section on the data sheet: a bold header row first, then one
        /// row for each leaf child, then each nested child as a subsection, reached by recursion.
        /// Each leaf's value cell is given a workbook name built from the section path, which lets
        /// template formulas reach the data by name.
        /// </summary>
        private void RenderNode (Excel._Worksheet dataSheet, XmlNode parentNode, string parentID, string parentName)
        {
            // For example, with empty parent values, client_info gives the header text " - client
            // info" and the id "ci"; an itemized_deductions element under current_year gives " -
            // current year - itemized deductions" and "cy_id".
            mRow++;
            string curName = parentName + " - ";
            curName += Regex.Replace(parentNode.Name, "_", " ");
            dataSheet.Cells[mRow, 1] = curName;
            Excel.Range newRange = dataSheet.get_Range ("A" + mRow, "A" + mRow);
            newRange.Font.Bold = true;
            newRange.EntireRow.Interior.ColorIndex = 36;

            string curID = parentID;
            if (curID.Length > 0) curID += "_";
            switch (parentNode.Name)
            {
                case "firm_info":
                    curID += "fi";
                    break;
                case "client_info":
                    curID += "ci";
                    break;
                case "prior_year":
                    curID += "py";
                    break;
                case "current_year":
                    curID += "cy";
                    break;
                case "itemized_deductions":
                    curID += "id";
                    break;
                default:
                    curID += parentNode.Name;
                    break;
            }
            // The header's cell in column A is named "lbl_" plus the section id.
            dataSheet.get_Range("$A$" + mRow, Type.Missing).Name = "lbl_" + curID;

            // Leaf rows start directly under the header.
            mRow++;
            for (int i = 0; i < parentNode.ChildNodes.Count; i++)
            {
                XmlNode childNode = parentNode.ChildNodes[i];
                // A child counts as a leaf when it has at most one child node: an empty element,
                // an element holding only text, or a text node. Its InnerText goes in column B.
                if (childNode.ChildNodes.Count <= 1)
                {
                    dataSheet.Cells[mRow, 2] = childNode.InnerText;
                    
                    string lab = curID;
                    // For example, <wages>50000</wages> under current_year puts 50000 in B, names
                    // B "cy_wages" and A "lbl_cy_wages", and writes "cy_wages" in A; a first
                    // attribute's text is appended with no separator, so a first attribute of "2"
                    // on a <line> element gives "cy_line2". A text node adds nothing and takes the
                    // bare section id.
                    if (childNode.NodeType != XmlNodeType.Text)
                    {
                        lab += "_" + childNode.Name;
                    }
                    if (childNode.Attributes != null && childNode.Attributes.Count > 0)
                    {
                        lab += childNode.Attributes[0].InnerText;
                    }
                    dataSheet.get_Range("$A$" + mRow, Type.Missing).Name = "lbl_" + lab;
                    dataSheet.get_Range("$B$" + mRow, Type.Missing).Name = lab;

                    dataSheet.Cells[mRow, 1] = lab;
                    mRow++;
                }
            }
            // Children with more than one child node are rendered only after all the leaves. The
            // extra increment here plus the one at the top of RenderNode leaves two blank rows
            // before each subsection header.
            for (int i = 0; i < parentNode.ChildNodes.Count; i++)
            {
                XmlNode childNode = parentNode.ChildNodes[i];
                if (childNode.ChildNodes.Count > 1)
                {
                    mRow++;
                    RenderNode(dataSheet, childNode, curID, curName);
                }
            }
        }


        /// <summary>
        /// Looks for the Excel instance's process by comparing each process's main window handle,
        /// as text, with the application's Hwnd. It returns 0 when nothing matches or when the scan
        /// throws, and killExcel then skips its forced kill.
        /// </summary>
        public int GetExcelProcessID(Excel.Application oXL)
        {
            Process[] processes = Process.GetProcesses();
            try
            {
                for (int i = 0; i < processes.Length; i++)
                {
                    // Excel's main window handle is matched against each process that has a main
                    // window; returns 0 when none matches or the lookup fails.
                    if (processes[i].MainWindowHandle != IntPtr.Zero && processes[i].MainWindowHandle.ToString() == oXL.Hwnd.ToString())
                    {
                        return processes[i].Id;
                    }
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }
        /// <summary>
        /// Quits Excel and releases the COM reference. Afterwards, if PID is nonzero and a process
        /// with that id still runs under the name EXCEL, it kills that process; every error along
        /// the way is swallowed.
        /// </summary>
        public void killExcel(Excel.Application oXL, int PID)
        {
            try
            {
                oXL.Quit();
                if (Marshal.IsComObject(oXL)) Marshal.ReleaseComObject(oXL);
            }
            finally
            {
                oXL = null;
                try
                {
                    // if still running, add another stumble and fall..
                    Process[] processes = Process.GetProcesses();
                    Process proc = null;
                    for (int i = 0; i < processes.Length && PID != 0; i++)
                    {
                        if (processes[i].Id == PID)
                        {
                            proc = processes[i];
                            break;
                        }
                    }

                    try
                    {
                        // The name test, made case-insensitive by ToUpper, means a live process
                        // that has this id but another name is left running.
                        if (proc != null && proc.ProcessName.ToUpper() == "EXCEL" && !proc.HasExited)
                            proc.Kill();
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception)
                {
                }
            }
        }

    }
    
    //END OF CLASS
}
