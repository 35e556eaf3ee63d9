/*
 * Prints mail messages and shipping skid labels to the printer named in the application settings,
 * and starts the main form. PrintMail loads one InBox or OutBox row by id, splits and wraps its
 * message body, and its PrintPage handler draws a header on the first page and then body lines
 * page by page; the line field is the cursor that carries over between pages. PrintSkid loads a
 * shipment row by bill of lading number and the store's customer row, then prints landscape
 * labels, counting pages with _skid against _skids. Each Print method sets its fields before
 * calling PrintDocument.Print, because the handler reads those fields while printing.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NorleRio;
using System.Runtime.InteropServices;
using System.IO;


namespace WelvaVel
{
     internal class PrintMail
        {
            /// <summary>
            /// Wrapped message lines that the PrintPage handler walks across successive pages.
            /// </summary>
            private string[] lines;
            /// <summary>
            /// Chooses the table that Print queries and whether the header shows the From or the To
            /// field.
            /// </summary>
            private bool _InBox;
            private System.Drawing.Graphics _graphics = null;
            private System.Drawing.Font _font = null;
            /// <summary>
            /// Index of the next body line to draw; it persists between PrintPage calls so each
            /// page resumes where the last one stopped.
            /// </summary>
            private int line;
            private SqlStmt stmt;

            /// <summary>
            /// Draws in whatever _font is current, so callers switch _font before each call.
            /// </summary>
            private void PrintXY(double x, double y, string s)
            {
                this._graphics.DrawString(s, this._font, Brushes.Black, (float)x, (float)y);
            }

            private void pd_PrintPage(
               object sender, System.Drawing.Printing.PrintPageEventArgs ev)
            {
                this._graphics = ev.Graphics;
                this._graphics.DrawLine(new System.Drawing.Pen(Brushes.Black, 3.0f), 
                    new System.Drawing.PointF(5.0f, 20.0f),
                    new System.Drawing.PointF(800f, 20f));

                double y = 30;

                // The header prints only while no body line has been printed yet, which means only
                // on the first page.
                if (this.line == 0)
                {
                    this._font = new Font("Arial", 10, FontStyle.Bold);
                    this.PrintXY(30,y,"Date:");
                this._font = new Font("Arial", 10, FontStyle.Regular);
                this.PrintXY(100, y, this.stmt.dtfetch("msgdate").ToString("MMM dd/yyyy HH:mm:ss"));
                this._font = new Font("Arial", 10, FontStyle.Bold);
                y += 15;
                if (_InBox)
                {
                    this.PrintXY(30, y, "From:");
                    this._font = new Font("Arial", 10, FontStyle.Regular);
                    this.PrintXY(100, y, this.stmt.fetch("MsgFrom"));
                }
                else
                {
                    this.PrintXY(30, y, "To:");
                    this._font = new Font("Arial", 10, FontStyle.Regular);
                    this.PrintXY(100, y, this.stmt.fetch("MsgTo"));
                }
                this._font = new Font("Arial", 10, FontStyle.Bold);
                y = y + 15;
                this.PrintXY(30, y, "Subject:");
                this._font = new Font("Arial", 10, FontStyle.Regular);
                this.PrintXY(100, y, this.stmt.fetch("subject"));
                y += 10;
                }
                this._font = new Font("Times New Roman", 12, FontStyle.Regular);
                // y grows by 15 before each line. On page one the body starts at 85 and the loop
                // breaks after the line at 865, which is 53 lines. Later pages start at 45 and
                // stop after 855, which is 55 lines.
                while (this.line < this.lines.Length)
                {
                    this.PrintXY(1, y += 15, this.lines[this.line++]);
                    // If the next line is going to be too 
                    // long to fit on the page...
                    if (y > 850)
                    {
                        // Then stop this loop.
                        break;
                    }

                }

                // Footer with today's date at a fixed position on every page.
                this.PrintXY(650, 1020, DateTime.Today.ToString("MMM dd/yyyy"));
                // If PrintPage sets HasMorePages to true,
                // then this method is called again.
                ev.HasMorePages = (this.line < this.lines.Length);
            }

        /// <summary>
        /// Returns true only if a printer name is set, the row query succeeds and printing raises
        /// no exception.
        /// </summary>
        public bool Print(int ndx,bool InBox)
        {
            bool ret = true;
            stmt = new SqlStmt("mainconn");
            _InBox = InBox;
            string box;
            if (_InBox)
            {
                box = "InBox";
            }
            else
            {
                box = "OutBox";
            }
            if (MyAppSettings.Default.PrinterName.Trim() == "")
            {
                ret = false;
            }
            // The table name is one of two fixed values, and the id is an integer converted to
            // text.
            if (!stmt.DoSQL("SELECT * FROM " + box + " WHERE id = " + ndx.ToString()))
            {
                ret = false;
            }

            if (ret)
            {
                try
                {
                    string message = stmt.fetch("message");
                    // The body is split on '\n' only, so a '\r' before each newline stays at the
                    // end of its part.
                    string[] parts = message.Split(new char[] {'\n'});
                    // Global.WrapArray receives the parts and the width 90, and its result becomes
                    // the page lines.
                    lines = Global.WrapArray(parts, 90);
                    // Resetting the cursor to 0 makes the first page print the header.
                    line = 0;
                    System.Drawing.Printing.PrintDocument myPrintDocument = new System.Drawing.Printing.PrintDocument();
                    myPrintDocument.PrinterSettings.PrinterName = MyAppSettings.Default.PrinterName;
                    myPrintDocument.PrinterSettings.Copies = 1;

                    // The handler is attached before Print is called, because Print raises
                    // PrintPage once per page until HasMorePages is false.
                    myPrintDocument.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
                    myPrintDocument.Print();
                }
                catch
                {
                    ret = false;

                }
            }
            stmt.Close();
            return ret;
        }

    }

    internal class PrintSkid
    {
        /// <summary>
        /// External routine that writes a Code 128 barcode image to the given file path.
        /// PrintBarCode then loads that file.
        /// </summary>
        [DllImport("dmtbar32.dll")]
        internal static extern int PrintCode128(string fileName, int orient, int h, int width, string mess);

        private Graphics _graphics;
        private Font _font;
        private SqlStmt stmt;
        private SqlStmt stmt1;
        private string _bol;
        private int _skid;
        private int _skids;

        /// <summary>
        /// Writes the barcode image into the executable's directory under fileName and draws it at
        /// (x, y) without the TextScale factor that PrintXY applies.
        /// </summary>
        public void PrintBarCode(float x,float y,string msg,string fileName)
        {
            string path;
            path = Path.GetDirectoryName(Application.ExecutablePath);
            path = Path.Combine(path, fileName);
            PrintCode128(path, 0, 64, 2, msg);
            // Disposed once drawn, so the file is free for the next barcode.
            using (Image image = Image.FromFile(path))
                this._graphics.DrawImage(image, x, y);
        }
        private void PrintXY(double x, double y, string s)
        {
            // Text coordinates are multiplied by Canvas.TextScale, while barcode images are drawn
            // at raw coordinates.
            this._graphics.DrawString(s, this._font, Brushes.Black, (float)x * Canvas.TextScale, (float)y * Canvas.TextScale);
        }

        private void pd_PrintPage(
           object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            this._graphics = ev.Graphics;
            this._font = new Font("Arial",16,FontStyle.Bold);
            double y=2;
            string text = stmt.fetch("bol_no");
            // The store barcode uses the first four characters of bol_no. A shorter value is used
            // whole.
            if (text.Length >= 4)
            {
                text = text.Substring(0,4);
            }
            PrintBarCode(23,(float)y,text,"storeno.jpg");
            this.PrintXY(3, y+=75, stmt1.fetch("comp_name"));
            text = stmt1.fetch("addr_1");
            if (text.Length > 0)
            {
                this.PrintXY(3, y += 20, text);
            }
            text = stmt1.fetch("addr_2");
            if (text.Length > 0)
            {
                this.PrintXY(3, y += 20, text);
            }
            text = stmt1.fetch("addr_3");
            if (text.Length > 0)
            {
                this.PrintXY(3, y += 20, text);
            }

            this.PrintXY(3, y += 20, stmt1.fetch("city") + ", " + stmt1.fetch("province"));
            this.PrintXY(3, y += 20, stmt1.fetch("post_code"));
            this._font = new Font("Arial", 16, FontStyle.Bold);
            // y goes back to the top for the right-hand column: date, skid count, BOL number and
            // its barcode.
            y = 2;
            this.PrintXY(650, y, "Date: "+DateTime.Today.ToString("MMM dd,yyyy"));
            this.PrintXY(650, y += 24, "Skid: " + _skid.ToString() + " of " + _skids.ToString());

            this._font = new Font("Arial", 24, FontStyle.Bold);
            text = stmt.fetch("bol_no");
            // A BOL number of 10 or more characters loses its first four, so "1234567890" prints
            // as "567890". A shorter number is printed whole.
            if (text.Length >= 10)
            {
                text = text.Substring(4);
            }
            this.PrintXY(650, y += 24, "BOL #: "+text);
            PrintBarCode(650, (float)(y += 34), text, "bolbar.jpg");

            //Print Shipto Info
            y = 150;
            text = stmt.fetch("st_name");
            // A ship-to name or address line longer than 21 characters drops to 30pt so it fits
            // the label. Otherwise it prints at 45pt.
            if (text.Length > 21)
            {
                this._font = new Font("Arial", 30, FontStyle.Bold);
            }
            else
            {
                this._font = new Font("Arial", 45, FontStyle.Bold);
            }
            this.PrintXY(120, y += 55, text);
            text = stmt.fetch("st_addr_1");
            if (text.Length > 21)
            {
                this._font = new Font("Arial", 30, FontStyle.Bold);
            }
            else
            {
                this._font = new Font("Arial", 45, FontStyle.Bold);
            }
            this.PrintXY(120, y += 55, text);
            text = stmt.fetch("st_addr_2");
            if (text.Length > 21)
            {
                this._font = new Font("Arial", 30, FontStyle.Bold);
            }
            else
            {
                this._font = new Font("Arial", 45, FontStyle.Bold);
            }
            // An empty second or third address line adds no vertical space. The font is still
            // chosen beforehand.
            if (text.Length > 0)
            {
                this.PrintXY(120, y += 55, text);
            }
            text = stmt.fetch("st_addr_3");
            if (text.Length > 21)
            {
                this._font = new Font("Arial", 30, FontStyle.Bold);
            }
            else
            {
                this._font = new Font("Arial", 45, FontStyle.Bold);
            }
            if (text.Length > 0)
            {
                this.PrintXY(120, y += 55, text);
            }
            // City, province and postal code always print at 45pt, whatever size the previous line
            // used.
            this._font = new Font("Arial", 45, FontStyle.Bold);
            this.PrintXY(120, y += 55, stmt.fetch("st_city")+", "+stmt.fetch("st_prov"));
            this.PrintXY(120, y += 55, stmt.fetch("st_postal"));
            y += 100;




            this._font = new Font("Arial", 40, FontStyle.Bold);
            this.PrintXY(30, y, "Carrier BOL#");
            // The carrier block appears only when car_bol_no is non-empty. Spaces are removed and
            // the value is cut to 10 characters for the barcode, while the text below shows the
            // full stored value.
            if (this.stmt.fetch("car_bol_no") != String.Empty)
            {
                this._font = new Font("Arial", 24, FontStyle.Bold);
                string barcode;
                barcode = stmt.fetch("car_bol_no").Replace(" ", "");
                if (barcode.Length > 10)
                {
                    barcode = barcode.Substring(0, 10);
                }
                PrintBarCode(34, (float)(y + 75), barcode, "carbol.jpg");
                this.PrintXY(34, (y + 140), stmt.fetch("car_bol_no"));
            }

            // With _skids = 3 and _skid starting at 1, the tests are 1<3, 2<3 and 3<3, giving
            // three pages labelled 1, 2 and 3. With _skids = 0, one page prints as "Skid: 1 of 0".
            ev.HasMorePages = (this._skid++ < this._skids);
        }
    

        /// <summary>
        /// Returns false if the shipment query fails, no printer name is set, or printing throws.
        /// The customer query's result does not affect the return value.
        /// </summary>
        public bool Print(string bol,bool threeCopies)
        {
            this._bol = bol;
            stmt1 = new SqlStmt("mainconn");
            stmt = new SqlStmt("mainconn");
            bool ret = true;

            // Single quotes are doubled so the value stays inside the SQL string literal. A null
            // bol becomes an empty string.
            string safeBol = (this._bol == null) ? "" : this._bol.Replace("'", "''");
            if (!stmt.DoSQL("SELECT * FROM shipment WHERE bol_no = '" + safeBol + "'"))
            {
                ret = false;
            }
            // The store's own customer row, for the shipper lines at the top of each label.
            stmt1.Add("@cust_id", MyAppSettings.Default.StoreNo);
            stmt1.DoSQL("SELECT * FROM customer WHERE cust_id = @cust_id");
            if (MyAppSettings.Default.PrinterName.Trim() == "")
            {
                ret = false;
            }

            if (ret)
            {
                try
                {
                    PrintDocument myPrintDocument = new PrintDocument();
                    myPrintDocument.PrinterSettings.PrinterName = MyAppSettings.Default.PrinterName;
                    // Copies repeats the whole label run, so three copies of each skid label are
                    // printed.
                    if (threeCopies)
                        myPrintDocument.PrinterSettings.Copies = 3;
                    else
                        myPrintDocument.PrinterSettings.Copies = 1;
                    myPrintDocument.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
                    myPrintDocument.DefaultPageSettings.Landscape = true;
                    // The skid count comes from the shipment row and must be set before Print,
                    // because the handler reads it on every page.
                    this._skids = this.stmt.ifetch("skids");
                    this._skid = 1;
                    myPrintDocument.Print();
                }
                catch
                {
                    ret = false;
                }
            }
            stmt.Close();
            stmt1.Close();
            return ret;
        }
    }

    /// <summary>
    /// Entry point that runs frmMain as the application's main window on an STA thread.
    /// </summary>
    internal static class Program
        {
            /// <summary>
            /// The main entry point for the application.
            /// </summary>
            [STAThread]
            static void Main()
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMain());
            }
        }
    }
