/*
 * Prints one shipment's bill of lading as a single page, using a customer row and a shipment row
 * loaded from the database. Print runs both queries into the two statement fields and then starts
 * a PrintDocument whose page handler draws in a fixed order. PrintBackground first draws the blank
 * form: boxes, ruled lines and resource-string labels at fixed page coordinates. PrintForeground
 * then fills the form from the two rows, including a PDF417 barcode image that BuildPDF encodes
 * from the same fields. Print must populate both statements before the handler runs, because the
 * drawing code reads them without checking.
 */
using System;
using NorleRio;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WelvaVel.Properties;
using MyAppSettings = NorleRio.MyAppSettings;

namespace WelvaVel {

    /// <summary>
    /// Keeps the loaded rows in fields so the PrintPage handler, which receives only the event
    /// arguments, can reach them. One instance handles one bill of lading for each Print call.
    /// </summary>
    class PrintBOL 
    {
        /// <summary>
        /// Shipment row selected by bill of lading number in Print. PrintForeground and BuildPDF
        /// read it for the consignee, bill-to, goods, dangerous goods, claims and R.A. values.
        /// </summary>
        private SqlStmt stmt;
        /// <summary>
        /// Customer row for the configured store, or for a fixed fallback id. It supplies the
        /// shipper block and the first record of the barcode data.
        /// </summary>
        private SqlStmt stmt1;
        /// <summary>
        /// Bill of lading number passed to Print, kept only to build the shipment query.
        /// </summary>
        private string _bol;

        /// <summary>
        /// Native entry points in dmtbar32.dll. Their strings use the default ANSI marshalling of
        /// DllImport. This variant also takes a segment index and a file handle.
        /// </summary>
        [DllImport("dmtbar32.dll")]
        internal static extern int PrintPDF417Macro(string fileName, int ecLevel, int nColumns,
                            string mess, int len, int modHeight, int modWidth, int segIndex,  IntPtr fileID);
        /// <summary>
        /// The call PrintPDF uses: it takes a target file name, the error-correction level, a
        /// column count, the message and its length, and the module height and width.
        /// </summary>
        [DllImport("dmtbar32.dll")]
        internal static extern int PrintPDF417(string filename, int ec_level, int ncolumns,
                            string mess, int len, int modHeight, int modWidth);

        /// <summary>
        /// Has the native library write the barcode for msg to pdf.jpg in the executable's folder,
        /// then draws that file with its corner at (x, y). Each call overwrites the same file, so
        /// the folder has to be writable. The native call's integer result is ignored, so DrawImage
        /// runs even if no new image was written.
        /// </summary>
        public void PrintPDF(int x, int y,  Canvas c, string msg) {
            string p = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            p = System.IO.Path.Combine(p, "pdf.jpg");
            // Fixed symbol settings: error-correction level 3, 10 columns, module height 5 and
            // module width 3. msg.Length is the count of UTF-16 characters, which the native side
            // receives as the message length.
            PrintPDF417(p, 3, 10, msg, msg.Length, 5, 3);
            c.DrawImage(x, y, p);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. Null becomes an empty string, so the query matches an empty key
        /// instead of throwing.
        /// </summary>
        private static string SqlEscape(string value) {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Draws the empty form. Each run of AddPoint calls closed by DrawLine traces one outline,
        /// and RectScaled draws a box from two corners. Coordinates run to about 11822 across and
        /// 15423 down in the units Canvas takes. Several boxes placed here (bill option, LB, H.M.
        /// and COD boxes) are the targets that PrintForeground marks with an X, so moving one means
        /// moving the matching foreground coordinate.
        /// </summary>
        private void PrintBackground(Canvas canvas) 
        {
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));

            //Draw box
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Top-right panel from x 6047 to 11822 and y 346 to 5988. It holds the disclaimer
            // text, the PO / B.O.L. / Date row and the freight section.
            canvas.AddPoint(6047, 346);
            canvas.AddPoint(11822, 346);
            canvas.AddPoint(11822, 5988);
            canvas.AddPoint(6047, 5988);
            canvas.AddPoint(6047, 346);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Edges of the PO / B.O.L. number / date row, y 1858 to 2564. The vertical lines at
            // 7891 and 9993 split it into the three cells that PrintForeground fills at x 8000 and
            // 10120.
            canvas.AddPoint(6047, 1858);
            canvas.AddPoint(11822, 1858);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(11822, 2564);
            canvas.AddPoint(6047, 2564);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(9993, 1858);
            canvas.AddPoint(9993, 2564);
            canvas.DrawLine();

            //small vertical line
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(7891, 2564);
            canvas.AddPoint(7891, 1858);
            canvas.DrawLine();

            // Top of the freight terms section. The Collect / Prepaid / 3rd Party check boxes
            // drawn further down sit inside it.
            canvas.AddPoint(11822, 4018);
            canvas.AddPoint(6047, 4018);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(6047, 346);
            canvas.AddPoint(11822, 346);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // The left column, x 360 to 6047, is split into stacked shipper, consignee,
            // attention/phone and bill-to areas at y 1973, 3497, 4985 and 5988. The lines for the
            // consignee area are added near the end of this method.
            canvas.AddPoint(360, 1973); //shipper line
            canvas.AddPoint(6047, 1973);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 3497); //consignee line
            canvas.AddPoint(360, 1973);
            canvas.DrawLine();

            //attn/tel
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 4985);
            canvas.AddPoint(6047, 4985);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 6004);
            canvas.AddPoint(360, 4985);
            canvas.DrawLine();

            //billto line
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 5988);
            canvas.AddPoint(6062, 5988);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 7526);
            canvas.AddPoint(360, 5988);
            canvas.DrawLine();

            // Thicker pen for the two totals boxes on the row from y 10672 to 11060: quantity on
            // the left and weight on the right. PrintForeground writes the piece total and weight
            // total there at y 10800.
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(20));
            canvas.RectScaled(374, 11060, 2188, 10672);

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(11822, 10282);
            canvas.AddPoint(11822, 10685);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 10685);
            canvas.AddPoint(360, 10282);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(20));
            canvas.RectScaled(9691, 11060, 11807, 10672);

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // H.M. column from x 9388 to 9691, running down the goods table to the broker row.
            // PrintForeground puts an X at x 9446 on the dangerous goods line.
            canvas.AddPoint(9388, 7517);
            canvas.AddPoint(9705, 7517);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(9705, 11074);
            canvas.AddPoint(9388, 11074);
            canvas.AddPoint(9388, 7517);
            canvas.DrawLine();


            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(9691, 7517);
            canvas.AddPoint(9691, 7877);
            canvas.DrawLine();

            /*Goods Header Line*/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Header row of the goods table, y 7517 to 7877. Quantity runs to x 2188, description
            // to 9691, and weight takes the rest.
            canvas.AddPoint(360, 7517);
            canvas.AddPoint(11822, 7517);
            canvas.AddPoint(11822, 7877);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 7877);
            canvas.AddPoint(360, 7517);
            canvas.DrawLine();


            /*Goods Header Vert Line*/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(2188, 7877);
            canvas.AddPoint(2188, 7517);
            canvas.DrawLine();



            /* KG LB boxes*/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Right-hand unit box, labelled KG at x 10972.
            canvas.AddPoint(11160, 7618);
            canvas.AddPoint(11375, 7618);
            canvas.AddPoint(11375, 7820);
            canvas.AddPoint(11160, 7820);
            canvas.AddPoint(11160, 7618);
            canvas.DrawLine();

            /* KG LB boxes*/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Left-hand unit box, labelled LB at x 10310. PrintForeground always draws its X at
            // (10480, 7600), so weights are always marked as pounds.
            canvas.AddPoint(10483, 7618);
            canvas.AddPoint(10699, 7618);
            canvas.AddPoint(10699, 7820);
            canvas.AddPoint(10483, 7820);
            canvas.AddPoint(10483, 7618);
            canvas.DrawLine();

            /*ending lines*/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Closes the totals row and the broker row below it, each about 403 units tall. These
            // are the same heights as the goods rows.
            canvas.AddPoint(360, 10657);
            canvas.AddPoint(11822, 10657);
            canvas.AddPoint(11822, 11060);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 11060);
            canvas.AddPoint(360, 10657);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 11074);
            canvas.AddPoint(11822, 11074);
            canvas.AddPoint(11822, 11477);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 11477);
            canvas.AddPoint(360, 11074);
            canvas.DrawLine();

            /*** Emergency Information Line ***/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Emergency information / special instructions row, y 11463 to 11866. The vertical
            // line at x 7545, drawn later, divides it.
            canvas.RectScaled(360, 11866, 11822, 11463);

            /*Carrier line*/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Signature grid from y 13407 to 15423 in three columns: consignor (x 360 to 4276),
            // carrier (4276 to 7905) and consignee (7905 to 11822). The left and right columns use
            // rows of about 504 units. The carrier column uses rows of about 403 units, which
            // leaves room for its extra truck line.
            canvas.AddPoint(360, 13407);
            canvas.AddPoint(4276, 13407);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(4276, 13911);
            canvas.AddPoint(360, 13911);
            canvas.AddPoint(360, 13407);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(7905, 13407);
            canvas.AddPoint(7905, 13810);
            canvas.AddPoint(4276, 13810);
            canvas.AddPoint(4276, 13407);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(4276, 14415);
            canvas.AddPoint(360, 14415);
            canvas.AddPoint(360, 13911);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(4276, 14919);
            canvas.AddPoint(360, 14919);
            canvas.AddPoint(360, 14415);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(4276, 15423);
            canvas.AddPoint(360, 15423);
            canvas.AddPoint(360, 14919);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(11822, 13407);
            canvas.AddPoint(11822, 13911);
            canvas.AddPoint(7905, 13911);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(11822, 13911);
            canvas.AddPoint(11822, 14415);
            canvas.AddPoint(7905, 14415);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(11822, 14415);
            canvas.AddPoint(11822, 14919);
            canvas.AddPoint(7920, 14919);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(11822, 14919);
            canvas.AddPoint(11822, 15423);
            canvas.AddPoint(7905, 15423);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Feet used / trailer / dimensions row, y 11866 to 12370, split at x 2448 and 4564.
            canvas.AddPoint(360, 11866);
            canvas.AddPoint(11822, 11866);
            canvas.AddPoint(11822, 12370);
            canvas.AddPoint(360, 12370);
            canvas.AddPoint(360, 11866);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(4564, 11866);
            canvas.AddPoint(4564, 12370);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(2448, 12370);
            canvas.AddPoint(2448, 11866);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Claims text box from y 12370 to 13407. Its lines come from five resource strings
            // drawn at fixed y positions below.
            canvas.AddPoint(11822, 12370);
            canvas.AddPoint(11822, 13407);
            canvas.AddPoint(360, 13407);
            canvas.AddPoint(360, 12370);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(7905, 13810);
            canvas.AddPoint(7905, 14213);
            canvas.AddPoint(4276, 14213);
            canvas.AddPoint(4276, 13810);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(7905, 14213);
            canvas.AddPoint(7905, 14616);
            canvas.AddPoint(4276, 14616);
            canvas.AddPoint(4276, 14213);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(7905, 14616);
            canvas.AddPoint(7905, 15020);
            canvas.AddPoint(4276, 15020);
            canvas.AddPoint(4276, 14616);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(7905, 15020);
            canvas.AddPoint(7905, 15423);
            canvas.AddPoint(4276, 15423);
            canvas.AddPoint(4276, 15020);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 3497);
            canvas.AddPoint(6047, 3497);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 5021);
            canvas.AddPoint(360, 3497);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // First goods data row, y 7877 to 8280, drawn separately for the description and
            // weight columns and for the quantity column.
            canvas.AddPoint(2174, 7877);
            canvas.AddPoint(9691, 7877);
            canvas.AddPoint(9691, 8280);
            canvas.AddPoint(2174, 8280);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(360, 7877);
            canvas.AddPoint(2188, 7877);
            canvas.AddPoint(2188, 8280);
            canvas.AddPoint(360, 8280);
            canvas.AddPoint(360, 7877);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(9691, 7877);
            canvas.AddPoint(11822, 7877);
            canvas.AddPoint(11822, 8280);
            canvas.AddPoint(9691, 8280);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(7545, 11868);
            canvas.AddPoint(7545, 11467);
            canvas.DrawLine();

            /*** Freight Charges line ***/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(11822, 6979);
            canvas.AddPoint(11822, 7509);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(6047, 7509);
            canvas.AddPoint(6047, 6979);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(9072, 6480);
            canvas.AddPoint(9072, 6984);
            canvas.DrawLine();

            /*** COD line 1 ****/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(11822, 5977);
            canvas.AddPoint(11822, 6480);
            canvas.AddPoint(6047, 6480);
            canvas.AddPoint(6047, 5977);
            canvas.DrawLine();

            /*** COD last line ****/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(9720, 6480);
            canvas.AddPoint(9720, 6984);
            canvas.DrawLine();


            // Collect and Prepaid check boxes of the COD line, under the labels drawn at x 7876
            // and 8539.
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.RectScaled(7948, 6913, 8164, 6712);

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.RectScaled(8611, 6913, 8827, 6712);

            /*** freight scale line ***/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(11822, 5141);
            canvas.AddPoint(6047, 5141);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Check boxes for Collect, Prepaid and 3rd Party. Their x ranges (8438, 9302, 10223)
            // line up with the X positions 8420, 9300 and 10205 chosen from bill_opt in
            // PrintForeground.
            canvas.RectScaled(8438, 4623, 8654, 4422);

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.RectScaled(9302, 4623, 9518, 4422);

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.RectScaled(10223, 4623, 10439, 4422);

            /*** declared Value line ***/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(11822, 5213);
            canvas.AddPoint(11822, 5876);
            canvas.DrawLine();

            /*** freight charges vertical line at end ***/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(11822, 6485);
            canvas.AddPoint(11822, 6986);
            canvas.AddPoint(6047, 6986);
            canvas.AddPoint(6047, 6485);
            canvas.DrawLine();


            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            // Quantity column rows, each about 403 units tall, from y 8280 down to 10671.
            canvas.AddPoint(2188, 8280);
            canvas.AddPoint(2188, 8684);
            canvas.AddPoint(360, 8684);
            canvas.AddPoint(360, 8280);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(2188, 8684);
            canvas.AddPoint(2188, 9087);
            canvas.AddPoint(360, 9087);
            canvas.AddPoint(360, 8684);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(2188, 9087);
            canvas.AddPoint(2188, 9490);
            canvas.AddPoint(360, 9490);
            canvas.AddPoint(360, 9087);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(2188, 9490);
            canvas.AddPoint(2188, 9893);
            canvas.AddPoint(360, 9893);
            canvas.AddPoint(360, 9490);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(2188, 9893);
            canvas.AddPoint(2188, 10297);
            canvas.AddPoint(360, 10297);
            canvas.AddPoint(360, 9893);
            canvas.DrawLine();

            // One path draws five description rows. After each right-edge drop it goes back along
            // the row line it just traced to x 9691, so only horizontal and right-edge lines
            // appear and no diagonal joins the rows.
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(2174, 8280);
            canvas.AddPoint(9691, 8280);
            canvas.AddPoint(9691, 8684);
            canvas.AddPoint(2174, 8684);
            canvas.AddPoint(9691, 8684);
            canvas.AddPoint(9691, 9087);
            canvas.AddPoint(2174, 9087);
            canvas.AddPoint(9691, 9087);
            canvas.AddPoint(9691, 9490);
            canvas.AddPoint(2174, 9490);
            canvas.AddPoint(9691, 9490);
            canvas.AddPoint(9691, 9893);
            canvas.AddPoint(2174, 9893);
            canvas.AddPoint(9691, 9893);
            canvas.AddPoint(9691, 10297);
            canvas.AddPoint(2174, 10297);
            canvas.DrawLine();

            // The same doubling-back path for the weight column. It also carries the right edge
            // down to y 10700, the top of the weight totals box.
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(9691, 8280);
            canvas.AddPoint(11822, 8280);
            canvas.AddPoint(11822, 8684);
            canvas.AddPoint(9691, 8684);
            canvas.AddPoint(11822, 8684);
            canvas.AddPoint(11822, 9087);
            canvas.AddPoint(9691, 9087);
            canvas.AddPoint(11822, 9087);
            canvas.AddPoint(11822, 9490);
            canvas.AddPoint(9691, 9490);
            canvas.AddPoint(11822, 9490);
            canvas.AddPoint(11822, 9893);
            canvas.AddPoint(9691, 9893);
            canvas.AddPoint(11822, 9893);
            canvas.AddPoint(11822, 10297);
            canvas.AddPoint(9691, 10297);
            canvas.AddPoint(11822, 10297);
            canvas.AddPoint(11822, 10700);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(9691, 10700);
            canvas.AddPoint(9691, 10297);
            canvas.DrawLine();

            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), canvas.penSize(10));
            canvas.AddPoint(2188, 10297);
            canvas.AddPoint(2188, 10671);
            canvas.AddPoint(360, 10671);
            canvas.AddPoint(360, 10297);
            canvas.DrawLine();

            /*fonts TEXT*/
            canvas.pen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0));
            // The font is set again before each group of labels, because each DrawString uses
            // whatever canvas.font currently holds.
            canvas.font = new Font("Helvetica", canvas.fontSize(-160), FontStyle.Bold);
            canvas.DrawString(446, 791, Resources.bolBillOfLading);
            canvas.font = new Font("Helvetica", canvas.fontSize(-120));
            canvas.DrawString(6163, 1873, Resources.bolPurchaseOrderNo);
            canvas.DrawString(7977, 1873, Resources.bolBillOfLadingNo);
            canvas.DrawString(10094, 1873, "Date");
            canvas.font = new Font("Helvetica", canvas.fontSize(-100));
            // Disclaimer lines are spaced 90 units apart, with one empty slot between the fifth
            // line (768) and the sixth (948).
            canvas.DrawString(6105, 408, Resources.bolDisclaimer1);
            canvas.DrawString(6105, 498, Resources.bolDisclaimer2);
            canvas.DrawString(6105, 588, Resources.bolDisclaimer3);
            canvas.DrawString(6105, 678, Resources.bolDisclaimer4);
            canvas.DrawString(6105, 768, Resources.bolDisclaimer5);
            canvas.DrawString(6105, 948, Resources.bolDisclaimer6);
            canvas.DrawString(6105, 1038, Resources.bolDisclaimer7);
            canvas.DrawString(6105, 1128, Resources.bolDisclaimer8);
            canvas.DrawString(6105, 1218, Resources.bolDisclaimer9);
            canvas.DrawString(6105, 1308, Resources.bolDisclaimer10);
            canvas.DrawString(6105, 1398, Resources.bolDisclaimer11);
            canvas.DrawString(6105, 1488, Resources.bolDisclaimer12);
            canvas.DrawString(6105, 1578, Resources.bolDisclaimer13);
            canvas.DrawString(6105, 1668, Resources.bolDisclaimer14);
            canvas.font = new Font("Helvetica", canvas.fontSize(-140), FontStyle.Bold);
            canvas.DrawString(360, 1776, Resources.bolShipperShortForm);
            canvas.font = new Font("Helvetica", canvas.fontSize(-120));
            canvas.DrawString(403, 1976, Resources.bolShipper);
            canvas.DrawString(460, 3502, Resources.bolConsignee);
            canvas.DrawString(460, 5014, Resources.bolAttn);
            canvas.DrawString(460, 5475, Resources.bolTel);
            canvas.DrawString(460, 5993, Resources.bolBillTo);
            canvas.font = new Font("Helvetica", canvas.fontSize(-160), FontStyle.Bold);
            canvas.DrawString(2398, 1084, Resources.bolCustomerService);
            canvas.font = new Font("Helvetica", canvas.fontSize(-160), FontStyle.Bold);
            canvas.DrawString(4564, 791, Resources.bolNotNegotiable);
            canvas.font = new Font("Helvetica", canvas.fontSize(-120));
            canvas.DrawString(446, 7589, Resources.bolQuantity);
            canvas.DrawString(2591, 7589, Resources.bolDescription);
            canvas.DrawString(2591, 7709, Resources.bolHaz);
            canvas.DrawString(9720, 7592, Resources.bolWeight);
            canvas.DrawString(460, 10673, "Total");
            canvas.DrawString(9748, 10673, "Total");
            canvas.DrawString(9446, 7592, Resources.bolHM);
            canvas.DrawString(10310, 7618, "LB");
            canvas.DrawString(10972, 7604, "KG");
            canvas.font = new Font("Helvetica", canvas.fontSize(-140), FontStyle.Bold);
            canvas.DrawString(460, 11078, Resources.bolBroker);
            canvas.DrawString(460, 11467, Resources.bolSpecial);
            canvas.font = new Font("Helvetica", canvas.fontSize(-120));
            canvas.DrawString(460, 13452, Resources.bolConsignor);
            canvas.DrawString(4406, 13424, Resources.bolCarrier);
            canvas.DrawString(8020, 13424, Resources.bolConsignee);
            canvas.DrawString(460, 13942, Resources.bolPieces);
            canvas.DrawString(446, 14446, "Date");
            canvas.DrawString(460, 14964, Resources.bolPer);
            canvas.DrawString(4391, 13827, Resources.bolPieces);
            canvas.DrawString(8020, 13928, Resources.bolPieces);
            canvas.DrawString(4406, 14619, "Date");
            canvas.DrawString(8020, 14432, "Date");
            canvas.DrawString(4391, 15036, Resources.bolPer);
            canvas.DrawString(8020, 14936, Resources.bolPer);
            canvas.DrawString(4391, 14230, Resources.bolTruck);
            canvas.font = new Font("Helvetica", canvas.fontSize(-120), FontStyle.Bold);
            canvas.DrawString(460, 11962, Resources.bolFeetUsed1);
            canvas.DrawString(460, 12106, Resources.bolFeetUsed2);

            canvas.DrawString(2563, 11962, Resources.bolTrailer1);
            canvas.DrawString(2563, 12106, Resources.bolTrailer2);

            canvas.font = new Font("Helvetica", canvas.fontSize(-140), FontStyle.Bold);
            canvas.DrawString(4665, 11870, Resources.bolDim);
            canvas.font = new Font("Helvetica", canvas.fontSize(-120));
            canvas.DrawString(460, 12457, Resources.bolClaim1);
            canvas.DrawString(460, 12697, Resources.bolClaim2);
            canvas.DrawString(460, 12817, Resources.bolClaim3);
            canvas.DrawString(460, 12937, Resources.bolClaim4);
            canvas.DrawString(460, 13177, Resources.bolClaim5);
            canvas.DrawString(7574, 11492, Resources.bolEmerg);
            canvas.DrawString(6177, 7001, Resources.bolAgreement);
            canvas.DrawString(6163, 6005, Resources.bolRisk);
            canvas.font = new Font("Helvetica", canvas.fontSize(-240), FontStyle.Bold);
            canvas.DrawString(9143, 6639, "COD");
            canvas.font = new Font("Helvetica", canvas.fontSize(-120));
            canvas.DrawString(9792, 6528, Resources.bolAmount);
            canvas.font = new Font("Helvetica", canvas.fontSize(-240), FontStyle.Bold);
            canvas.DrawString(9892, 6668, "$");
            canvas.font = new Font("Helvetica", canvas.fontSize(-120));
            canvas.DrawString(6177, 6639, Resources.bolColCharges);
            canvas.DrawString(6177, 6495, Resources.bolCod);
            canvas.DrawString(7876, 6524, Resources.bolCollect);
            canvas.DrawString(8539, 6524, Resources.bolPrepaid);
            canvas.font = new Font("Helvetica", canvas.fontSize(-160), FontStyle.Bold);
            canvas.DrawString(6177, 4081, Resources.bolFreight);
            canvas.font = new Font("Helvetica", canvas.fontSize(-120));
            canvas.DrawString(6177, 4810, Resources.bolNote1);
            canvas.DrawString(6177, 4930, Resources.bolNote2);
            canvas.font = new Font("Helvetica", canvas.fontSize(-120), FontStyle.Bold);
            canvas.DrawString(8323, 4229, Resources.bolCollect);
            canvas.DrawString(9201, 4229, Resources.bolPrepaid);
            canvas.DrawString(9863, 4229, Resources.bol3rdParty);
            canvas.DrawString(6177, 4671, "Note :");
            canvas.font = new Font("Helvetica", canvas.fontSize(-160), FontStyle.Bold);
            // The declared value label has a blank rule. PrintForeground writes the amount over it
            // at (8100, 5330).
            canvas.DrawString(6177, 5380, Resources.bolDecl + "  $___________________________");
            canvas.font = new Font("Helvetica", canvas.fontSize(-100));
            canvas.DrawString(6177, 5634, Resources.bolDeclNote);
        }

        /// <summary>
        /// Fills the form from stmt1 (shipper) and stmt (everything else). Most blocks use a
        /// running y that is raised by 200 before each line is drawn, so a block's first line sits
        /// 200 below its start value and empty optional address lines leave no gap. The method
        /// closes both statements at its end, so it has to be the last reader of them.
        /// </summary>
        private void PrintForeground(Canvas canvas) 
        {
            int y;
            canvas.font = new Font("Helvetica", canvas.fontSize(-320), FontStyle.Bold);
            // Header company name from the shipment row, in upper case at the largest font.
            canvas.DrawString(1200, 200, stmt.fetch("c_name").ToUpper());

            canvas.font = new Font("Helvetica", canvas.fontSize(-200), FontStyle.Bold);
            y = 1900;
            // The barcode goes at (6500, 2700), inside the top-right panel, before y moves.
            // BuildPDF reads the same statements, so they must still be open at this point.
            this.PrintPDF(6500, y + 800, canvas, this.BuildPDF());
            // Shipper block: starting from y 1900 the first line lands at 2100. With all three
            // address lines present the block ends at 3300 with the postal code, just above the
            // consignee line at 3497.
            canvas.DrawString(520, y = y + 200, stmt1.fetch("comp_name"));            
            string s = stmt1.fetch("addr_1");
            if (s.Length > 0) {
                canvas.DrawString(520, y = y + 200, s);
            }
            s = stmt1.fetch("addr_2");
            if (s.Length > 0) {
                canvas.DrawString(520, y = y + 200, s);
            }

            s = stmt1.fetch("addr_3");
            if (s.Length > 0) {
                canvas.DrawString(520, y = y + 200, s);
            }
            canvas.DrawString(520, y = y + 200, stmt1.fetch("city") + ", " + stmt1.fetch("province"));
            canvas.DrawString(520, y = y + 200, stmt1.fetch("post_code"));

            // Consignee block restarts at a fixed y, so its first line lands at 3612, just under
            // the consignee label at 3502. st_addr_1 is always drawn, even when empty.
            y = 3412;
            canvas.DrawString(520, y = y + 200, stmt.fetch("st_name"));
            canvas.DrawString(520, y = y + 200, stmt.fetch("st_addr_1"));
            s = stmt.fetch("st_addr_2");
            if (s.Length > 0) {
                canvas.DrawString(520, y = y + 200, s);
            }

            s = stmt.fetch("st_addr_3");
            if (s.Length > 0) {
                canvas.DrawString(520, y = y + 200, s);
            }
            canvas.DrawString(520, y = y + 200, stmt.fetch("st_city") + ", " + stmt.fetch("st_prov"));
            canvas.DrawString(520, y = y + 200, stmt.fetch("st_postal"));
            // Contact and phone use fixed positions in the attention/phone area, not the running
            // y.
            canvas.DrawString(520, 5174, stmt.fetch("st_contact"));
            canvas.DrawString(520, 5635, stmt.fetch("st_phone"));

            /* Bill options */
            canvas.font = new Font("Helvetica", canvas.fontSize(-240), FontStyle.Bold);
            // X position of the bill option mark. COL picks 8420 (Collect box), TPB picks 10205
            // (3rd Party box), and any other value, PRE included, falls through to 9300 (Prepaid
            // box).
            int x = 9300;
            s = stmt.fetch("bill_opt");
            if (s == "COL") {
                x = 8420;
            } else if (s == "TPB") {
                x = 10205;
            }
            canvas.DrawString(x, 4385, "X");
            // Bill-to block starts at 5923, so the account number, when present, lands at 6123 and
            // the address lines follow at 200 steps.
            y = 5923;
            canvas.font = new Font("Helvetica", canvas.fontSize(-200), FontStyle.Bold);
            if (stmt.fetch("account").Length > 0) {
                canvas.DrawString(520, y = y + 200, stmt.fetch("account"));
            }
            // s still holds bill_opt here, because the account check fetched into a temporary.
            // Only TPB prints the bt_ address fields. COL prints no address, just the account.
            if (s == "TPB") {
                canvas.DrawString(520, y = y + 200, stmt.fetch("bt_name"));
                canvas.DrawString(520, y = y + 200, stmt.fetch("bt_addr_1"));
                s = stmt.fetch("bt_addr_2");
                if (s.Length > 0) {
                    canvas.DrawString(520, y = y + 200, s);
                }
                s = stmt.fetch("bt_addr_3");
                if (s.Length > 0) {
                    canvas.DrawString(520, y = y + 200, s);
                }
                canvas.DrawString(520, y = y + 200, stmt.fetch("bt_city") + ", " + stmt.fetch("bt_prov"));
                canvas.DrawString(520, y = y + 200, stmt.fetch("bt_postal"));
            } else if (s == "PRE") {
                canvas.DrawString(520, y = y + 200, "Example Retail Corporation");
                canvas.DrawString(520, y = y + 200, "100 Sample Rd");
                canvas.DrawString(520, y = y + 200, "Springfield, ON");
                canvas.DrawString(520, y = y + 200, "A1A 1A1");
            }

            /** Bill of Lading info **/
            canvas.font = new Font("Helvetica", canvas.fontSize(-240), FontStyle.Bold);
            // B.O.L. number and carrier B.O.L. number are stacked in the middle cell of the PO
            // row.
            canvas.DrawString(8000, 2005, stmt.fetch("bol_no"));
            canvas.DrawString(8000, 2210, stmt.fetch("car_bol_no"));
            // The date uses an abbreviated month name, a two-digit day and a comma before the year
            // with no space. The month name follows the current culture.
            System.DateTime d = stmt.dtfetch("ship_date");
            canvas.DrawString(10120, 2105, d.ToString("MMM dd,yyyy"));

            /* Declared Value */
            canvas.DrawString(8100, 5330, stmt.dfetch("decl_val").ToString("##,###,##0.00"));

            /** Pieces **/
            int pieces = stmt.ifetch("pieces") + stmt.ifetch("dg_pkgs");
            // Pieces total combines regular pieces and dangerous goods packages, for example 4 + 2
            // prints 6 in the quantity totals box. The ##0 format still prints 0 when both are
            // zero.
            canvas.DrawString(650, 10800, pieces.ToString("##0"));

            /* Package Type */
            canvas.DrawString(10480, 7600, "X");
            /* Skids only case */
            canvas.DrawString(2600, 7950, stmt.ifetch("skids").ToString("##0") + " SKID(s)");

            /* Volume */
            double dVol = stmt.dfetch("volume");
            // Volume is printed only when positive, next to the skid count on the first goods row.
            if (dVol > 0) {
                canvas.DrawString(4000, 7950, "Volume " + dVol.ToString("####0.0") + " cu.ft.");
            }

            /* Weight */
            canvas.DrawString(10200, 7950 ,stmt.dfetch("weight").ToString("#####0.0"));
            // The weight on the first goods row is the regular weight only. The totals box adds
            // dg_weight when dg_flag is set, for example 1200.0 + 50.5 prints 1250.5.
            double dWeight = stmt.dfetch("weight");
            if (stmt.tfetch("dg_flag")) {
                dWeight += stmt.dfetch("dg_weight");
            }
            canvas.DrawString(10200, 10800, dWeight.ToString("#####0.0"));

            /* Description */
            y = 8350;
            // The dangerous goods line comes first at y 8350 and gets its own package count, H.M.
            // mark and weight. With a dg_desc the description goes at 8750 and y ends at 9150;
            // without one y ends at 8750. Either way the regular goods line falls below it.
            if (stmt.tfetch("dg_flag")) {
                canvas.DrawString(650, y, stmt.ifetch("dg_pkgs").ToString("##0"));
                canvas.DrawString(2600, y, "Hazardous Material  UN No. " + stmt.fetch("dg_haz_mat"));
                canvas.DrawString(9446, y, "X");
                canvas.DrawString(10200, y, stmt.dfetch("dg_weight").ToString("#####0.0"));
                string dgDesc = stmt.fetch("dg_desc");
                if (dgDesc.Length > 0) {
                    canvas.DrawString(2600, y = y + 400, dgDesc);
                }
                y += 400;
            }
            /* Description not including hazardous description */
            s = stmt.fetch("description");
            // Splitting on both CR and LF turns each CRLF into an empty entry, which the length
            // test below skips.
            string[] desc = s.Split(new char[] { '\r', '\n' });
            int cnt = 0;
            // The regular piece count is drawn at y, and then y is raised by 60. Description lines
            // therefore sit 60 units higher than the count, and the smaller font set next applies
            // only to them.
            canvas.DrawString(650, y, stmt.ifetch("pieces").ToString("##0"));
            y -= 60;
            canvas.font = new Font("Helvetica", canvas.fontSize(-200), FontStyle.Bold);
            foreach(string itm in desc) {
                // Entries of one character or less are skipped and do not count. cnt is compared
                // before it is incremented, so the loop breaks after the fourth drawn line, and
                // the description takes at most four lines of 200 units.
                if (itm.Length > 1) {
                    canvas.DrawString(2600, y, itm);
                    y += 200;
                    if (cnt++ >= 3) {
                        break;
                    }
                }
            }
            
            /** Claims **/
            s = stmt.fetch("claims");
            // Claims are pipe-separated and laid out two per row: even indexes at x 2200, odd at
            // 6300, with y moving down 200 after each odd one. For example "A|B|C" puts A and B on
            // one row and C at 2200 on the next. An empty field still yields one empty entry.
            string[] claims = s.Split(new char[] { '|' });
            cnt = 0;
            // R.A. numbers restart at the same top y. Each row then reads claim, R.A., claim, R.A.
            // across x 2200, 3950, 6300 and 8050.
            int claimsTop = y;
            foreach(string claim in claims) {
                if (cnt % 2 != 0) {
                    x = 6300;
                } else {
                    x = 2200;
                }
                canvas.DrawString(x, y, claim);
                if (cnt % 2 != 0) {
                    y += 200;
                }
                cnt++;
            }
            // Same two-per-row layout as the claims, with each entry prefixed "R.A. ". An empty
            // ra_nums value gives one entry, so a single "R.A. " is drawn.
            s = stmt.fetch("ra_nums");
            string[] ra_nums = s.Split(new char[] { '|' });
            cnt = 0;
            y = claimsTop;
            foreach(string raNum in ra_nums){
                if (cnt % 2 != 0) {
                    x = 8050;
                } else {
                    x = 3950;
                }
                canvas.DrawString(x, y, "R.A. " + raNum);
                if (cnt % 2 != 0) {
                    y += 200;
                }
                cnt++;
            }
            // Both statements are closed here. A later call to PrintForeground or BuildPDF on this
            // instance would read closed statements, so the form is drawn once per Print call.
            stmt1.Close();
            stmt.Close();
        }

        /// <summary>
        /// Page handler attached in Print. HasMorePages is left false, so the job ends after this
        /// page. Background runs first so the data text lands on top of the ruled form.
        /// </summary>
        void pd_PrintPage(object sender, PrintPageEventArgs ev) {
            Canvas ca = new Canvas(ev.Graphics);
            PrintBackground(ca);
            PrintForeground(ca);
        }

        /// <summary>
        /// Builds the barcode payload as tab-separated fields, each record ending in CR. The
        /// records are: shipper, consignee, bill-to, shipment details and dangerous goods. Each
        /// record keeps a fixed field count whichever branch fills it, so a reader can split by
        /// position.
        /// </summary>
        private string BuildPDF() 
        {
            string data = "";
            string s;
            // Leading tag and version field, followed directly by the shipper record of seven
            // fields.
            data += "DMTLTL\t" + "1.0\t";
            //Header info
            data += stmt1.fetch("comp_name") + "\t";
            data += stmt1.fetch("addr_1") + "\t";
            data += stmt1.fetch("addr_2") + "\t";
            data += stmt1.fetch("addr_3") + "\t";
            data += stmt1.fetch("city") + "\t";
            data += stmt1.fetch("province") + "\t";
            data += stmt1.fetch("post_code") + "\r";

            data += stmt.fetch("st_name") + "\t";
            data += stmt.fetch("st_addr_1" ) + "\t";
            data += stmt.fetch("st_addr_2" ) + "\t";
            data += stmt.fetch("st_addr_3" ) + "\t";
            data += stmt.fetch("st_city" ) + "\t";
            data += stmt.fetch("st_prov" ) + "\t";
            data += stmt.fetch("st_postal") + "\r";

            data += stmt.fetch("account") + "\t";
            s = stmt.fetch("bill_opt");
            // Unlike PrintForeground, every option other than PRE (COL included) encodes the bt_
            // fields from the shipment row.
            if (s == "PRE") {
                data += "Example Retail Corporation\t";
                data += "100 Sample Rd\t";
                data += "\t";
                data += "\t";
                data += "Springfield\t";
                data += "ON\t";
                data += "A1A 1A1\r";
            } else {
                data += stmt.fetch("bt_name") + "\t";
                data += stmt.fetch("bt_addr_1") + "\t";
                data += stmt.fetch("bt_addr_2") + "\t";
                data += stmt.fetch("bt_addr_3") + "\t";
                data += stmt.fetch("bt_city") + "\t";
                data += stmt.fetch("bt_prov") + "\t";
                data += stmt.fetch("bt_postal") + "\r";
            }

            // s still holds bill_opt here. It opens the shipment record, which has ten fields
            // ending in weight.
            data += s + "\t";
            data += stmt.fetch("bol_no") + "\t";
            data += stmt.fetch("car_bol_no") + "\t";
            System.DateTime d = stmt.dtfetch("ship_date");
            // yyyyMMdd gives a fixed eight-digit date, unlike the culture-dependent text printed
            // on the form.
            data += d.ToString("yyyyMMdd") + "\t";
            data += stmt.dfetch("decl_val").ToString("##,###,##0.00") + "\t";
            // CR and LF are removed from the description so it cannot end the record early. It is
            // then passed through Global.MaxLength with 30.
            s = stmt.fetch("description").Replace("\r", "");
            s = s.Replace("\n", "");
            data += Global.MaxLength(s, 30) + "\t";
            data += stmt.ifetch("pieces").ToString() + "\t";
            data += stmt.ifetch("skids").ToString() + "\t";
            data += stmt.dfetch("volume").ToString("####0.0") + "\t";
            data += stmt.dfetch("weight").ToString("#####0.0")+"\r";
            // The dangerous goods record always has four fields. Without dg_flag, three tabs and a
            // CR keep the same field count with empty values.
            if (stmt.tfetch("dg_flag"))
            {
                data += stmt.ifetch("dg_pkgs").ToString() + "\t";
                data += stmt.dfetch("dg_weight").ToString("#####0.0")+"\t";
                data += stmt.fetch("dg_haz_mat") + "\t";
                s = stmt.fetch("dg_desc");
                data += Global.MaxLength(s, 30) + "\r";
            }
            else
            {
                data += "\t" + "\t" + "\t" + "\r";
            }
            return data;
        }

        /// <summary>
        /// Entry point. Loads the customer row for the configured store and the shipment row for
        /// bol, then prints one page to the configured printer. Returns false when no printer name
        /// is set or when either lookup fails, and in that case nothing is printed. Exceptions from
        /// printing propagate to the caller after the statements are closed.
        /// </summary>
        public bool Print(string bol) 
        {
            _bol = bol;
            // Both statements open on the same named connection. The fields are replaced on each
            // call, so this instance holds one shipment at a time.
            stmt1 = new SqlStmt("mainconn");
            stmt = new SqlStmt("mainconn");
            bool bRetCode = true;
            // A blank printer name only sets the result. The queries below still run, and the
            // finally block closes them.
            if (MyAppSettings.Default.PrinterName.Trim() == "") {
                bRetCode = false;
            }
            // Load up both tables
            if (!stmt1.DoSQL("SELECT * FROM customer WHERE cust_id = '" + SqlEscape(MyAppSettings.Default.StoreNo) + "'")) {
                // For store number 9998 a failed lookup is retried with a fixed customer id. The
                // retry's result is not checked, so bRetCode stays true on this path.
                if (MyAppSettings.Default.StoreNo == "9998") {
                    stmt1.DoSQL("SELECT * FROM customer WHERE cust_id = '3055'");
                } else {
                    bRetCode = false;
                }
            }
            // The bill of lading number is escaped before it is placed inside the quoted literal.
            if (!stmt.DoSQL("SELECT * FROM shipment WHERE bol_no = '" + SqlEscape(_bol) + "'")) {
                bRetCode = false;
            }
            try
            {
                // Printing starts only when the printer name and both lookups succeeded.
                if (bRetCode) 
                {
                    PrintDocument pd = new PrintDocument();
                    pd.PrinterSettings.PrinterName = MyAppSettings.Default.PrinterName;
                    // PrinterSettings.Copies is a short, so the setting is cast. Copies are passed
                    // to the printer settings and are not produced as extra pages by the handler.
                    pd.PrinterSettings.Copies =
                        (short) MyAppSettings.Default.Copies;
                    // pd_PrintPage runs during Print() and draws the whole page from the loaded
                    // statements.
                    pd.PrintPage += pd_PrintPage;
                    pd.Print();
                }
            }
            finally
            {
                // PrintForeground already closes both statements after drawing, so on the printed
                // path they are closed a second time here; a failed print closes them too.
                stmt.Close();
                stmt1.Close();
            }
            // Reports whether the printer name and both lookups succeeded. It does not confirm
            // that the printer produced the page.
            return bRetCode;
        }
    }
}
