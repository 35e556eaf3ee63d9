/*
 * Loads a serialized Survey, shows each non-blank question as a row with three rating radio
 * buttons, and saves the user's choices as a SurveyResult. SurveyName must be set before the form
 * loads. frmSurvey_Load deserializes the survey, copies all captions from it and fills pnlSurvey
 * with one GroupBox per question. btnSubmit_Click then reads the answers back out of those
 * GroupBoxes, so the controls built in Load are the only record of the questions and the chosen
 * ratings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelvaVel.DataXfer;

namespace NorleRio
{
    public partial class frmSurvey : Form
    {
        /// <summary>
        /// Passed as the first argument to WelvaVel.Global.DeserializeObject in frmSurvey_Load, so
        /// it must be assigned before the form is shown.
        /// </summary>
        public string SurveyName;

        /// <summary>
        /// The initial instance only supplies the type for deserialization; it is replaced in Load,
        /// and its Key is later copied into the result.
        /// </summary>
        Survey survey = new Survey();
        public frmSurvey()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the measured text width in the control's own font, truncated to an int, plus 30
        /// pixels of room beyond the text; e.g. a measured 41.7 gives 41 + 30 = 71.
        /// </summary>
        private int TextWidth(Control c)
        {
            Graphics g = c.CreateGraphics();
            SizeF size = g.MeasureString(c.Text, c.Font);
            int i = ((int)size.Width) + 30;
            g.Dispose();
            return i;
        }

        private void frmSurvey_Load(object sender, EventArgs e)
        {
            try
            {
                // A failed read or cast throws into the catch below, which reports the error and
                // closes the form.
                survey = (Survey)WelvaVel.Global.DeserializeObject(SurveyName, survey.GetType());
                lblHeading.Text = survey.Title;
                lblRespondBy.Text = survey.RespondBy;
                lblComments.Text = survey.CommentLabel;
                lblName.Text = survey.NameLabel;
                chkExcludeMe.Text = survey.CheckBoxLabel;
                btnCancel.Text = survey.CancelLabel;
                btnSubmit.Text = survey.SubmitLabel;

                // Vertical position of the next question row inside the panel: each row is 36 high
                // and rows are 40 apart, so the third shown question sits at y = 92.
                int i = 12;
                foreach (Question q in survey.Questions)
                {
                    // Blank or whitespace-only questions get no row and take up no space.
                    if (q.Text.Trim() != "")
                    {
                        GroupBox qBox = new GroupBox();
                        qBox.Location = new Point(8, i);
                        qBox.Size = new Size(628, 36);

                        RadioButton rBad = new RadioButton();
                        rBad.Text = survey.AnswerLabel1;
                        int badWidth = TextWidth(rBad);
                        rBad.Size = new Size(badWidth, 17);

                        RadioButton rOk = new RadioButton();
                        rOk.Text = survey.AnswerLabel2;
                        int okWidth = TextWidth(rOk);
                        rOk.Size = new Size(okWidth, 17);

                        RadioButton rExcellent = new RadioButton();
                        rExcellent.Text = survey.AnswerLabel3;
                        int excellentWidth = TextWidth(rExcellent);
                        rExcellent.Size = new Size(excellentWidth, 17);
                        // Right-aligns the three buttons so that they end at x = 620 inside the
                        // 628-wide box; with widths 60, 50 and 80, buttonsLeft is 430 and the
                        // buttons start at 430, 490 and 540.
                        int buttonsLeft = 620 - (badWidth + okWidth + excellentWidth);
                        rExcellent.Location = new Point(buttonsLeft + badWidth + okWidth, 12);
                        rOk.Location = new Point(buttonsLeft + badWidth, 12);
                        rBad.Location = new Point(buttonsLeft, 12);

                        // Submit maps radio buttons to Bad, Ok and Excellent by their order in the
                        // box's Controls, so this add order must stay as it is. Sharing one
                        // GroupBox makes the three buttons mutually exclusive.
                        qBox.Controls.Add(rBad);
                        qBox.Controls.Add(rOk);
                        qBox.Controls.Add(rExcellent);
                        Label lblQuestion = new Label();
                        lblQuestion.AutoSize = false;
                        lblQuestion.Location = new Point(6, 12);
                        // The label fills the space left of the buttons, ending one pixel before
                        // buttonsLeft.
                        lblQuestion.Size = new Size(buttonsLeft - 7, 17);
                        lblQuestion.Text = q.Text;
                        qBox.Controls.Add(lblQuestion);

                        pnlSurvey.Controls.Add(qBox);

                        i += 40;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(String.Format("Unable to open survey. Excp: {0}", ex.Message));
                Close();
            }
        }
        /// <summary>
        /// Every GroupBox in the panel needs at least one checked RadioButton; the scan stops at
        /// the first box without one. An empty panel counts as fully answered.
        /// </summary>
        private bool AllAnswered()
        {
            bool allAnswered = true;
            foreach (Control c in pnlSurvey.Controls)
            {
                if (c is GroupBox)
                {
                    bool answered = false;
                    foreach (Control cBox in c.Controls)
                    {
                        if (cBox is RadioButton && ((RadioButton)cBox).Checked)
                        {
                            answered = true;
                            break;
                        }
                    }
                    if(!answered)
                    {
                        allAnswered = false;
                        break;
                    }
                }
            }
            return allAnswered;
        }
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (!AllAnswered())
            {
                MessageBox.Show("Please provide a response for all questions", "Invalid Response", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Whitespace alone is rejected, but the name is saved untrimmed.
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("Please provide your name", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtName.Focus();
                return;
            }
            try
            {
                SurveyResult s = new SurveyResult();
                s.Comments = txtComments.Text;
                s.Created = DateTime.Now;
                s.Key = survey.Key;
                s.Name = txtName.Text;
                s.NoMore = chkExcludeMe.Checked;

                List<Answer> answers = new List<Answer>();
                s.StoreNo = MyAppSettings.Default.StoreNo;
                foreach (Control box in pnlSurvey.Controls)
                {
                    if (box is GroupBox)
                    {
                        Answer a = new Answer();
                        // Counts radio buttons only, so the label added after them does not shift
                        // the Bad, Ok, Excellent mapping.
                        int i = 0;
                        foreach (Control c in box.Controls)
                        {
                            if (c is RadioButton)
                            {
                                bool isChecked = ((RadioButton)c).Checked;
                                switch (i++)
                                {
                                    case 0:
                                        a.Bad = isChecked;
                                        break;
                                    case 1:
                                        a.Ok = isChecked;
                                        break;
                                    case 2:
                                        a.Excellent = isChecked;
                                        break;
                                }
                            }
                            else if (c is Label)
                            {
                                // The stored question text is read back from the row's label.
                                a.Text = ((Label)c).Text;
                            }
                        }
                        answers.Add(a);
                    }
                }
                // Answers follow panel order, which is the survey's question order with blank
                // questions left out.
                s.Answers = answers.ToArray();
                WelvaVel.Global.SerializeObject(WelvaVel.Global.ResultName, s, s.GetType());
                // Only a saved survey gives the caller OK; after an error the dialog stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Error saving survey {0}", ex.Message));
            }
        }
    }
}
