/*
 * Provides an on-screen touch keyboard of fixed 1024×300 size with digit, lowercase letter, symbol
 * and command buttons, and turns each press into an event for the host. It changes no text itself.
 * Every character button stores the character to send in its Tag, and all of them share one click
 * handler that raises PrintableCharacterButtonPressed with that character. Each command button
 * (extra-letter switch, case switch, backspace, new line, close page, return) has its own handler
 * that raises a matching argument-less event. The constructor must run InitializeComponent before
 * anything else, because the visibility and label properties read the button fields directly.
 */
namespace GARDAREN.POS.RetalixHandler
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GARDAREN.MELVATOR.EJViewer.Keyboard;

    public class KeyboardControl_QWERTY_Lowercase : UserControl, IKeyboardControl
    {
        /// <summary>
        /// Designer container; InitializeComponent never assigns it, so it stays null and Dispose's
        /// null check skips it.
        /// </summary>
        private IContainer components = null;

        private ButtonEx buttonLetterA;

        private ButtonEx buttonLetterB;

        private ButtonEx buttonLetterC;

        private ButtonEx buttonLetterD;

        private ButtonEx buttonLetterE;

        private ButtonEx buttonLetterF;

        private ButtonEx buttonDigit1;

        private ButtonEx buttonDigit0;

        private ButtonEx buttonDigit5;

        private ButtonEx buttonDigit6;

        private ButtonEx buttonLetterG;

        private ButtonEx buttonDigit2;

        private ButtonEx buttonDigit3;

        private ButtonEx buttonDigit4;

        private ButtonEx buttonLetterN;

        private ButtonEx buttonLetterM;

        private ButtonEx buttonLetterL;

        private ButtonEx buttonLetterK;

        private ButtonEx buttonLetterJ;

        private ButtonEx buttonLetterI;

        private ButtonEx buttonLetterH;

        private ButtonEx buttonLetterU;

        private ButtonEx buttonLetterT;

        private ButtonEx buttonLetterS;

        private ButtonEx buttonLetterR;

        private ButtonEx buttonLetterQ;

        private ButtonEx buttonLetterP;

        private ButtonEx buttonLetterO;

        private ButtonEx buttonLetterZ;

        private ButtonEx buttonLetterY;

        private ButtonEx buttonLetterX;

        private ButtonEx buttonLetterW;

        private ButtonEx buttonLetterV;

        private ButtonEx buttonSymbolSpace;

        private ButtonEx buttonDigit7;

        private ButtonEx buttonDigit8;

        private ButtonEx buttonDigit9;

        private ButtonEx buttonSymbolDot;

        private ButtonEx buttonSymbolColon;

        private ButtonEx buttonSymbolRightParenthesis;

        private ButtonEx buttonSymbolLeftParenthesis;

        private ButtonEx buttonSymbolExclamationMark;

        private ButtonEx buttonSymbolGreaterThan;

        private ButtonEx buttonSymbolLessThan;

        private ButtonEx buttonSymbolQuestionMark;

        private ButtonEx buttonSymbolSemicolon;

        private ButtonEx buttonSymbolComma;

        private ButtonEx buttonSymbolEqualitySign;

        private ButtonEx buttonSymbolForwardSlash;

        private ButtonEx buttonSymbolAsterisk;

        private ButtonEx buttonSymbolHyphen;

        private ButtonEx buttonSymbolPlusSign;

        private ButtonEx buttonSymbolAtSign;

        private ButtonEx buttonSymbolAmpersand;

        private ButtonEx buttonSymbolPercentSign;

        private ButtonEx buttonSymbolApostrophe;

        private ButtonEx buttonSymbolQuotationMark;

        private ButtonEx buttonCommandNewLine;

        private ButtonEx buttonCommandBackspace;

        private ButtonEx buttonCommandSwitchCase;

        private ButtonEx buttonCommandReturnToPos;

        private ButtonEx buttonCommandCloseCurrentPage;

        private ButtonEx buttonCommandSwitchExtra;

        /// <summary>
        /// Backing delegates for the public events below. Each is null until the first handler is
        /// added and becomes null again when the last one is removed, which is why every raising
        /// method checks for null first.
        /// </summary>
        private PrintableCharacterButtonPressedEventHandler PrintableCharacterButtonPressedEvent;

        private EventHandler SwitchExtraButtonPressedEvent;

        private EventHandler SwitchCaseButtonPressedEvent;

        private EventHandler BackspaceButtonPressedEvent;

        private EventHandler NewLineButtonPressedEvent;

        private EventHandler CloseCurrentPageButtonPressedEvent;

        private EventHandler ReturnToPosButtonPressedEvent;

        /// <summary>
        /// Disposes the container only on an explicit dispose (disposing true). The base call then
        /// tears down the control and its child buttons.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every button, sets its colour, font, position and size, wires its Click handler,
        /// and adds it to Controls inside SuspendLayout/ResumeLayout so layout is not recomputed
        /// for each of the many additions. Character buttons carry the character to send in Tag and
        /// route to button_Click. Command buttons carry an empty Tag and route to their own
        /// handlers. The ampersand button shows "&amp;&amp;" because a single &amp; in WinForms
        /// text marks a mnemonic, while its Tag stays "&amp;". The space button has no text and a
        /// Tag of " ". Equal minimum and maximum sizes pin the control at 1024×300.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCommandSwitchExtra = new ButtonEx();
            this.buttonCommandCloseCurrentPage = new ButtonEx();
            this.buttonCommandSwitchCase = new ButtonEx();
            this.buttonCommandReturnToPos = new ButtonEx();
            this.buttonDigit0 = new ButtonEx();
            this.buttonLetterA = new ButtonEx();
            this.buttonLetterU = new ButtonEx();
            this.buttonCommandNewLine = new ButtonEx();
            this.buttonLetterV = new ButtonEx();
            this.buttonLetterT = new ButtonEx();
            this.buttonCommandBackspace = new ButtonEx();
            this.buttonLetterW = new ButtonEx();
            this.buttonLetterB = new ButtonEx();
            this.buttonSymbolAtSign = new ButtonEx();
            this.buttonLetterX = new ButtonEx();
            this.buttonLetterC = new ButtonEx();
            this.buttonLetterS = new ButtonEx();
            this.buttonSymbolAmpersand = new ButtonEx();
            this.buttonLetterY = new ButtonEx();
            this.buttonLetterR = new ButtonEx();
            this.buttonSymbolPercentSign = new ButtonEx();
            this.buttonLetterZ = new ButtonEx();
            this.buttonLetterD = new ButtonEx();
            this.buttonLetterQ = new ButtonEx();
            this.buttonSymbolApostrophe = new ButtonEx();
            this.buttonLetterE = new ButtonEx();
            this.buttonLetterP = new ButtonEx();
            this.buttonSymbolQuotationMark = new ButtonEx();
            this.buttonLetterO = new ButtonEx();
            this.buttonSymbolEqualitySign = new ButtonEx();
            this.buttonSymbolSpace = new ButtonEx();
            this.buttonLetterF = new ButtonEx();
            this.buttonSymbolForwardSlash = new ButtonEx();
            this.buttonDigit7 = new ButtonEx();
            this.buttonDigit1 = new ButtonEx();
            this.buttonLetterN = new ButtonEx();
            this.buttonSymbolAsterisk = new ButtonEx();
            this.buttonDigit8 = new ButtonEx();
            this.buttonDigit5 = new ButtonEx();
            this.buttonLetterM = new ButtonEx();
            this.buttonSymbolHyphen = new ButtonEx();
            this.buttonDigit9 = new ButtonEx();
            this.buttonDigit6 = new ButtonEx();
            this.buttonSymbolPlusSign = new ButtonEx();
            this.buttonLetterL = new ButtonEx();
            this.buttonLetterG = new ButtonEx();
            this.buttonSymbolDot = new ButtonEx();
            this.buttonSymbolGreaterThan = new ButtonEx();
            this.buttonLetterK = new ButtonEx();
            this.buttonDigit2 = new ButtonEx();
            this.buttonSymbolColon = new ButtonEx();
            this.buttonSymbolLessThan = new ButtonEx();
            this.buttonLetterJ = new ButtonEx();
            this.buttonDigit3 = new ButtonEx();
            this.buttonSymbolExclamationMark = new ButtonEx();
            this.buttonSymbolQuestionMark = new ButtonEx();
            this.buttonDigit4 = new ButtonEx();
            this.buttonSymbolLeftParenthesis = new ButtonEx();
            this.buttonSymbolSemicolon = new ButtonEx();
            this.buttonLetterI = new ButtonEx();
            this.buttonSymbolRightParenthesis = new ButtonEx();
            this.buttonSymbolComma = new ButtonEx();
            this.buttonLetterH = new ButtonEx();
            base.SuspendLayout();

            this.buttonCommandSwitchExtra.BackColor = Color.FromArgb(255, 128, 128);
            this.buttonCommandSwitchExtra.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonCommandSwitchExtra.Location = new Point(321, 237);
            this.buttonCommandSwitchExtra.Name = "buttonCommandSwitchExtra";
            this.buttonCommandSwitchExtra.Size = new Size(50, 50);
            this.buttonCommandSwitchExtra.TabIndex = 37;
            this.buttonCommandSwitchExtra.Tag = "";
            this.buttonCommandSwitchExtra.Text = "a-ā";
            this.buttonCommandSwitchExtra.UseVisualStyleBackColor = false;
            this.buttonCommandSwitchExtra.Click += new EventHandler(this.buttonCommandSwitchExtra_Click);

            this.buttonCommandCloseCurrentPage.BackColor = Color.FromArgb(255, 74, 74);
            this.buttonCommandCloseCurrentPage.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonCommandCloseCurrentPage.Location = new Point(961, 14);
            this.buttonCommandCloseCurrentPage.Name = "buttonCommandCloseCurrentPage";
            this.buttonCommandCloseCurrentPage.Size = new Size(50, 50);
            this.buttonCommandCloseCurrentPage.TabIndex = 61;
            this.buttonCommandCloseCurrentPage.Tag = "";
            this.buttonCommandCloseCurrentPage.Text = "X";
            this.buttonCommandCloseCurrentPage.UseVisualStyleBackColor = false;
            this.buttonCommandCloseCurrentPage.Click += new EventHandler(this.buttonCommandCloseCurrentPage_Click);
            this.buttonCommandSwitchCase.BackColor = Color.FromArgb(255, 128, 128);
            this.buttonCommandSwitchCase.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonCommandSwitchCase.Location = new Point(377, 237);
            this.buttonCommandSwitchCase.Name = "buttonCommandSwitchCase";
            this.buttonCommandSwitchCase.Size = new Size(50, 50);
            this.buttonCommandSwitchCase.TabIndex = 38;
            this.buttonCommandSwitchCase.Tag = "";
            this.buttonCommandSwitchCase.Text = "a-A";
            this.buttonCommandSwitchCase.UseVisualStyleBackColor = false;
            this.buttonCommandSwitchCase.Click += new EventHandler(this.buttonCommandSwitchCase_Click);
            this.buttonCommandReturnToPos.BackColor = Color.FromArgb(128, 255, 128);
            this.buttonCommandReturnToPos.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonCommandReturnToPos.Location = new Point(895, 181);
            this.buttonCommandReturnToPos.Name = "buttonCommandReturnToPos";
            this.buttonCommandReturnToPos.Size = new Size(116, 106);
            this.buttonCommandReturnToPos.TabIndex = 62;
            this.buttonCommandReturnToPos.Tag = "";
            this.buttonCommandReturnToPos.Text = "Atpakaļ\r\nkasē";
            this.buttonCommandReturnToPos.UseVisualStyleBackColor = false;
            this.buttonCommandReturnToPos.Click += new EventHandler(this.buttonCommandReturnToPos_Click);
            this.buttonDigit0.BackColor = Color.FromArgb(212, 208, 200);
            this.buttonDigit0.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonDigit0.Location = new Point(517, 13);
            this.buttonDigit0.Name = "buttonDigit0";
            this.buttonDigit0.Size = new Size(50, 50);
            this.buttonDigit0.TabIndex = 9;
            this.buttonDigit0.Tag = "0";
            this.buttonDigit0.Text = "0";
            this.buttonDigit0.UseVisualStyleBackColor = false;
            this.buttonDigit0.Click += new EventHandler(this.button_Click);
            this.buttonLetterA.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterA.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterA.Location = new Point(41, 125);
            this.buttonLetterA.Name = "buttonLetterA";
            this.buttonLetterA.Size = new Size(50, 50);
            this.buttonLetterA.TabIndex = 20;
            this.buttonLetterA.Tag = "a";
            this.buttonLetterA.Text = "a";
            this.buttonLetterA.UseVisualStyleBackColor = false;
            this.buttonLetterA.Click += new EventHandler(this.button_Click);
            this.buttonLetterU.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterU.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterU.Location = new Point(349, 69);
            this.buttonLetterU.Name = "buttonLetterU";
            this.buttonLetterU.Size = new Size(50, 50);
            this.buttonLetterU.TabIndex = 16;
            this.buttonLetterU.Tag = "u";
            this.buttonLetterU.Text = "u";
            this.buttonLetterU.UseVisualStyleBackColor = false;
            this.buttonLetterU.Click += new EventHandler(this.button_Click);
            this.buttonCommandNewLine.BackColor = Color.Yellow;
            this.buttonCommandNewLine.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonCommandNewLine.Location = new Point(594, 13);
            this.buttonCommandNewLine.Name = "buttonCommandNewLine";
            this.buttonCommandNewLine.Size = new Size(106, 50);
            this.buttonCommandNewLine.TabIndex = 59;
            this.buttonCommandNewLine.Tag = "";
            this.buttonCommandNewLine.Text = "Jauna rindiņa";
            this.buttonCommandNewLine.UseVisualStyleBackColor = false;
            this.buttonCommandNewLine.Click += new EventHandler(this.buttonCommandNewLine_Click);
            this.buttonLetterV.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterV.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterV.Location = new Point(237, 181);
            this.buttonLetterV.Name = "buttonLetterV";
            this.buttonLetterV.Size = new Size(50, 50);
            this.buttonLetterV.TabIndex = 32;
            this.buttonLetterV.Tag = "v";
            this.buttonLetterV.Text = "v";
            this.buttonLetterV.UseVisualStyleBackColor = false;
            this.buttonLetterV.Click += new EventHandler(this.button_Click);
            this.buttonLetterT.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterT.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterT.Location = new Point(237, 69);
            this.buttonLetterT.Name = "buttonLetterT";
            this.buttonLetterT.Size = new Size(50, 50);
            this.buttonLetterT.TabIndex = 14;
            this.buttonLetterT.Tag = "t";
            this.buttonLetterT.Text = "t";
            this.buttonLetterT.UseVisualStyleBackColor = false;
            this.buttonLetterT.Click += new EventHandler(this.button_Click);
            this.buttonCommandBackspace.BackColor = Color.FromArgb(255, 74, 74);
            this.buttonCommandBackspace.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonCommandBackspace.Location = new Point(706, 13);
            this.buttonCommandBackspace.Name = "buttonCommandBackspace";
            this.buttonCommandBackspace.Size = new Size(162, 50);
            this.buttonCommandBackspace.TabIndex = 60;
            this.buttonCommandBackspace.Tag = "";
            this.buttonCommandBackspace.Text = "Dzest pēdējo simbolu";
            this.buttonCommandBackspace.UseVisualStyleBackColor = false;
            this.buttonCommandBackspace.Click += new EventHandler(this.buttonCommandBackspace_Click);
            this.buttonLetterW.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterW.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterW.Location = new Point(69, 69);
            this.buttonLetterW.Name = "buttonLetterW";
            this.buttonLetterW.Size = new Size(50, 50);
            this.buttonLetterW.TabIndex = 11;
            this.buttonLetterW.Tag = "w";
            this.buttonLetterW.Text = "w";
            this.buttonLetterW.UseVisualStyleBackColor = false;
            this.buttonLetterW.Click += new EventHandler(this.button_Click);
            this.buttonLetterB.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterB.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterB.Location = new Point(293, 181);
            this.buttonLetterB.Name = "buttonLetterB";
            this.buttonLetterB.Size = new Size(50, 50);
            this.buttonLetterB.TabIndex = 33;
            this.buttonLetterB.Tag = "b";
            this.buttonLetterB.Text = "b";
            this.buttonLetterB.UseVisualStyleBackColor = false;
            this.buttonLetterB.Click += new EventHandler(this.button_Click);
            this.buttonSymbolAtSign.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolAtSign.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolAtSign.Location = new Point(818, 237);
            this.buttonSymbolAtSign.Name = "buttonSymbolAtSign";
            this.buttonSymbolAtSign.Size = new Size(50, 50);
            this.buttonSymbolAtSign.TabIndex = 58;
            this.buttonSymbolAtSign.Tag = "@";
            this.buttonSymbolAtSign.Text = "@";
            this.buttonSymbolAtSign.UseVisualStyleBackColor = false;
            this.buttonSymbolAtSign.Click += new EventHandler(this.button_Click);
            this.buttonLetterX.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterX.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterX.Location = new Point(125, 181);
            this.buttonLetterX.Name = "buttonLetterX";
            this.buttonLetterX.Size = new Size(50, 50);
            this.buttonLetterX.TabIndex = 30;
            this.buttonLetterX.Tag = "x";
            this.buttonLetterX.Text = "x";
            this.buttonLetterX.UseVisualStyleBackColor = false;
            this.buttonLetterX.Click += new EventHandler(this.button_Click);
            this.buttonLetterC.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterC.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterC.Location = new Point(181, 181);
            this.buttonLetterC.Name = "buttonLetterC";
            this.buttonLetterC.Size = new Size(50, 50);
            this.buttonLetterC.TabIndex = 31;
            this.buttonLetterC.Tag = "c";
            this.buttonLetterC.Text = "c";
            this.buttonLetterC.UseVisualStyleBackColor = false;
            this.buttonLetterC.Click += new EventHandler(this.button_Click);
            this.buttonLetterS.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterS.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterS.Location = new Point(97, 125);
            this.buttonLetterS.Name = "buttonLetterS";
            this.buttonLetterS.Size = new Size(50, 50);
            this.buttonLetterS.TabIndex = 21;
            this.buttonLetterS.Tag = "s";
            this.buttonLetterS.Text = "s";
            this.buttonLetterS.UseVisualStyleBackColor = false;
            this.buttonLetterS.Click += new EventHandler(this.button_Click);
            this.buttonSymbolAmpersand.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolAmpersand.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolAmpersand.Location = new Point(762, 237);
            this.buttonSymbolAmpersand.Name = "buttonSymbolAmpersand";
            this.buttonSymbolAmpersand.Size = new Size(50, 50);
            this.buttonSymbolAmpersand.TabIndex = 57;
            this.buttonSymbolAmpersand.Tag = "&";
            this.buttonSymbolAmpersand.Text = "&&";
            this.buttonSymbolAmpersand.UseVisualStyleBackColor = false;
            this.buttonSymbolAmpersand.Click += new EventHandler(this.button_Click);
            this.buttonLetterY.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterY.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterY.Location = new Point(293, 69);
            this.buttonLetterY.Name = "buttonLetterY";
            this.buttonLetterY.Size = new Size(50, 50);
            this.buttonLetterY.TabIndex = 15;
            this.buttonLetterY.Tag = "y";
            this.buttonLetterY.Text = "y";
            this.buttonLetterY.UseVisualStyleBackColor = false;
            this.buttonLetterY.Click += new EventHandler(this.button_Click);
            this.buttonLetterR.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterR.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterR.Location = new Point(181, 69);
            this.buttonLetterR.Name = "buttonLetterR";
            this.buttonLetterR.Size = new Size(50, 50);
            this.buttonLetterR.TabIndex = 13;
            this.buttonLetterR.Tag = "r";
            this.buttonLetterR.Text = "r";
            this.buttonLetterR.UseVisualStyleBackColor = false;
            this.buttonLetterR.Click += new EventHandler(this.button_Click);
            this.buttonSymbolPercentSign.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolPercentSign.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolPercentSign.Location = new Point(706, 237);
            this.buttonSymbolPercentSign.Name = "buttonSymbolPercentSign";
            this.buttonSymbolPercentSign.Size = new Size(50, 50);
            this.buttonSymbolPercentSign.TabIndex = 56;
            this.buttonSymbolPercentSign.Tag = "%";
            this.buttonSymbolPercentSign.Text = "%";
            this.buttonSymbolPercentSign.UseVisualStyleBackColor = false;
            this.buttonSymbolPercentSign.Click += new EventHandler(this.button_Click);
            this.buttonLetterZ.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterZ.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterZ.Location = new Point(69, 181);
            this.buttonLetterZ.Name = "buttonLetterZ";
            this.buttonLetterZ.Size = new Size(50, 50);
            this.buttonLetterZ.TabIndex = 29;
            this.buttonLetterZ.Tag = "z";
            this.buttonLetterZ.Text = "z";
            this.buttonLetterZ.UseVisualStyleBackColor = false;
            this.buttonLetterZ.Click += new EventHandler(this.button_Click);
            this.buttonLetterD.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterD.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterD.Location = new Point(153, 125);
            this.buttonLetterD.Name = "buttonLetterD";
            this.buttonLetterD.Size = new Size(50, 50);
            this.buttonLetterD.TabIndex = 22;
            this.buttonLetterD.Tag = "d";
            this.buttonLetterD.Text = "d";
            this.buttonLetterD.UseVisualStyleBackColor = false;
            this.buttonLetterD.Click += new EventHandler(this.button_Click);
            this.buttonLetterQ.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterQ.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterQ.Location = new Point(13, 69);
            this.buttonLetterQ.Name = "buttonLetterQ";
            this.buttonLetterQ.Size = new Size(50, 50);
            this.buttonLetterQ.TabIndex = 10;
            this.buttonLetterQ.Tag = "q";
            this.buttonLetterQ.Text = "q";
            this.buttonLetterQ.UseVisualStyleBackColor = false;
            this.buttonLetterQ.Click += new EventHandler(this.button_Click);
            this.buttonSymbolApostrophe.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolApostrophe.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolApostrophe.Location = new Point(650, 237);
            this.buttonSymbolApostrophe.Name = "buttonSymbolApostrophe";
            this.buttonSymbolApostrophe.Size = new Size(50, 50);
            this.buttonSymbolApostrophe.TabIndex = 55;
            this.buttonSymbolApostrophe.Tag = "'";
            this.buttonSymbolApostrophe.Text = "'";
            this.buttonSymbolApostrophe.UseVisualStyleBackColor = false;
            this.buttonSymbolApostrophe.Click += new EventHandler(this.button_Click);
            this.buttonLetterE.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterE.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterE.Location = new Point(125, 69);
            this.buttonLetterE.Name = "buttonLetterE";
            this.buttonLetterE.Size = new Size(50, 50);
            this.buttonLetterE.TabIndex = 12;
            this.buttonLetterE.Tag = "e";
            this.buttonLetterE.Text = "e";
            this.buttonLetterE.UseVisualStyleBackColor = false;
            this.buttonLetterE.Click += new EventHandler(this.button_Click);
            this.buttonLetterP.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterP.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterP.Location = new Point(517, 69);
            this.buttonLetterP.Name = "buttonLetterP";
            this.buttonLetterP.Size = new Size(50, 50);
            this.buttonLetterP.TabIndex = 19;
            this.buttonLetterP.Tag = "p";
            this.buttonLetterP.Text = "p";
            this.buttonLetterP.UseVisualStyleBackColor = false;
            this.buttonLetterP.Click += new EventHandler(this.button_Click);
            this.buttonSymbolQuotationMark.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolQuotationMark.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolQuotationMark.Location = new Point(594, 237);
            this.buttonSymbolQuotationMark.Name = "buttonSymbolQuotationMark";
            this.buttonSymbolQuotationMark.Size = new Size(50, 50);
            this.buttonSymbolQuotationMark.TabIndex = 54;
            this.buttonSymbolQuotationMark.Tag = "\"";
            this.buttonSymbolQuotationMark.Text = "\"";
            this.buttonSymbolQuotationMark.UseVisualStyleBackColor = false;
            this.buttonSymbolQuotationMark.Click += new EventHandler(this.button_Click);
            this.buttonLetterO.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterO.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterO.Location = new Point(461, 69);
            this.buttonLetterO.Name = "buttonLetterO";
            this.buttonLetterO.Size = new Size(50, 50);
            this.buttonLetterO.TabIndex = 18;
            this.buttonLetterO.Tag = "o";
            this.buttonLetterO.Text = "o";
            this.buttonLetterO.UseVisualStyleBackColor = false;
            this.buttonLetterO.Click += new EventHandler(this.button_Click);
            this.buttonSymbolEqualitySign.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolEqualitySign.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolEqualitySign.Location = new Point(818, 181);
            this.buttonSymbolEqualitySign.Name = "buttonSymbolEqualitySign";
            this.buttonSymbolEqualitySign.Size = new Size(50, 50);
            this.buttonSymbolEqualitySign.TabIndex = 53;
            this.buttonSymbolEqualitySign.Tag = "=";
            this.buttonSymbolEqualitySign.Text = "=";
            this.buttonSymbolEqualitySign.UseVisualStyleBackColor = false;
            this.buttonSymbolEqualitySign.Click += new EventHandler(this.button_Click);
            this.buttonSymbolSpace.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolSpace.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolSpace.Location = new Point(97, 237);
            this.buttonSymbolSpace.Name = "buttonSymbolSpace";
            this.buttonSymbolSpace.Size = new Size(218, 50);
            this.buttonSymbolSpace.TabIndex = 36;
            this.buttonSymbolSpace.Tag = " ";
            this.buttonSymbolSpace.UseVisualStyleBackColor = false;
            this.buttonSymbolSpace.Click += new EventHandler(this.button_Click);
            this.buttonLetterF.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterF.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterF.Location = new Point(209, 125);
            this.buttonLetterF.Name = "buttonLetterF";
            this.buttonLetterF.Size = new Size(50, 50);
            this.buttonLetterF.TabIndex = 23;
            this.buttonLetterF.Tag = "f";
            this.buttonLetterF.Text = "f";
            this.buttonLetterF.UseVisualStyleBackColor = false;
            this.buttonLetterF.Click += new EventHandler(this.button_Click);
            this.buttonSymbolForwardSlash.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolForwardSlash.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolForwardSlash.Location = new Point(762, 181);
            this.buttonSymbolForwardSlash.Name = "buttonSymbolForwardSlash";
            this.buttonSymbolForwardSlash.Size = new Size(50, 50);
            this.buttonSymbolForwardSlash.TabIndex = 52;
            this.buttonSymbolForwardSlash.Tag = "/";
            this.buttonSymbolForwardSlash.Text = "/";
            this.buttonSymbolForwardSlash.UseVisualStyleBackColor = false;
            this.buttonSymbolForwardSlash.Click += new EventHandler(this.button_Click);
            this.buttonDigit7.BackColor = Color.FromArgb(212, 208, 200);
            this.buttonDigit7.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonDigit7.Location = new Point(349, 13);
            this.buttonDigit7.Name = "buttonDigit7";
            this.buttonDigit7.Size = new Size(50, 50);
            this.buttonDigit7.TabIndex = 6;
            this.buttonDigit7.Tag = "7";
            this.buttonDigit7.Text = "7";
            this.buttonDigit7.UseVisualStyleBackColor = false;
            this.buttonDigit7.Click += new EventHandler(this.button_Click);
            this.buttonDigit1.BackColor = Color.FromArgb(212, 208, 200);
            this.buttonDigit1.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonDigit1.Location = new Point(13, 13);
            this.buttonDigit1.Name = "buttonDigit1";
            this.buttonDigit1.Size = new Size(50, 50);
            this.buttonDigit1.TabIndex = 0;
            this.buttonDigit1.Tag = "1";
            this.buttonDigit1.Text = "1";
            this.buttonDigit1.UseVisualStyleBackColor = false;
            this.buttonDigit1.Click += new EventHandler(this.button_Click);
            this.buttonLetterN.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterN.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterN.Location = new Point(349, 181);
            this.buttonLetterN.Name = "buttonLetterN";
            this.buttonLetterN.Size = new Size(50, 50);
            this.buttonLetterN.TabIndex = 34;
            this.buttonLetterN.Tag = "n";
            this.buttonLetterN.Text = "n";
            this.buttonLetterN.UseVisualStyleBackColor = false;
            this.buttonLetterN.Click += new EventHandler(this.button_Click);
            this.buttonSymbolAsterisk.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolAsterisk.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolAsterisk.Location = new Point(706, 181);
            this.buttonSymbolAsterisk.Name = "buttonSymbolAsterisk";
            this.buttonSymbolAsterisk.Size = new Size(50, 50);
            this.buttonSymbolAsterisk.TabIndex = 51;
            this.buttonSymbolAsterisk.Tag = "*";
            this.buttonSymbolAsterisk.Text = "*";
            this.buttonSymbolAsterisk.UseVisualStyleBackColor = false;
            this.buttonSymbolAsterisk.Click += new EventHandler(this.button_Click);
            this.buttonDigit8.BackColor = Color.FromArgb(212, 208, 200);
            this.buttonDigit8.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonDigit8.Location = new Point(405, 13);
            this.buttonDigit8.Name = "buttonDigit8";
            this.buttonDigit8.Size = new Size(50, 50);
            this.buttonDigit8.TabIndex = 7;
            this.buttonDigit8.Tag = "8";
            this.buttonDigit8.Text = "8";
            this.buttonDigit8.UseVisualStyleBackColor = false;
            this.buttonDigit8.Click += new EventHandler(this.button_Click);
            this.buttonDigit5.BackColor = Color.FromArgb(212, 208, 200);
            this.buttonDigit5.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonDigit5.Location = new Point(237, 13);
            this.buttonDigit5.Name = "buttonDigit5";
            this.buttonDigit5.Size = new Size(50, 50);
            this.buttonDigit5.TabIndex = 4;
            this.buttonDigit5.Tag = "5";
            this.buttonDigit5.Text = "5";
            this.buttonDigit5.UseVisualStyleBackColor = false;
            this.buttonDigit5.Click += new EventHandler(this.button_Click);
            this.buttonLetterM.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterM.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterM.Location = new Point(405, 181);
            this.buttonLetterM.Name = "buttonLetterM";
            this.buttonLetterM.Size = new Size(50, 50);
            this.buttonLetterM.TabIndex = 35;
            this.buttonLetterM.Tag = "m";
            this.buttonLetterM.Text = "m";
            this.buttonLetterM.UseVisualStyleBackColor = false;
            this.buttonLetterM.Click += new EventHandler(this.button_Click);
            this.buttonSymbolHyphen.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolHyphen.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolHyphen.Location = new Point(650, 181);
            this.buttonSymbolHyphen.Name = "buttonSymbolHyphen";
            this.buttonSymbolHyphen.Size = new Size(50, 50);
            this.buttonSymbolHyphen.TabIndex = 50;
            this.buttonSymbolHyphen.Tag = "-";
            this.buttonSymbolHyphen.Text = "-";
            this.buttonSymbolHyphen.UseVisualStyleBackColor = false;
            this.buttonSymbolHyphen.Click += new EventHandler(this.button_Click);
            this.buttonDigit9.BackColor = Color.FromArgb(212, 208, 200);
            this.buttonDigit9.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonDigit9.Location = new Point(461, 13);
            this.buttonDigit9.Name = "buttonDigit9";
            this.buttonDigit9.Size = new Size(50, 50);
            this.buttonDigit9.TabIndex = 8;
            this.buttonDigit9.Tag = "9";
            this.buttonDigit9.Text = "9";
            this.buttonDigit9.UseVisualStyleBackColor = false;
            this.buttonDigit9.Click += new EventHandler(this.button_Click);
            this.buttonDigit6.BackColor = Color.FromArgb(212, 208, 200);
            this.buttonDigit6.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonDigit6.Location = new Point(293, 13);
            this.buttonDigit6.Name = "buttonDigit6";
            this.buttonDigit6.Size = new Size(50, 50);
            this.buttonDigit6.TabIndex = 5;
            this.buttonDigit6.Tag = "6";
            this.buttonDigit6.Text = "6";
            this.buttonDigit6.UseVisualStyleBackColor = false;
            this.buttonDigit6.Click += new EventHandler(this.button_Click);
            this.buttonSymbolPlusSign.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolPlusSign.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolPlusSign.Location = new Point(594, 181);
            this.buttonSymbolPlusSign.Name = "buttonSymbolPlusSign";
            this.buttonSymbolPlusSign.Size = new Size(50, 50);
            this.buttonSymbolPlusSign.TabIndex = 49;
            this.buttonSymbolPlusSign.Tag = "+";
            this.buttonSymbolPlusSign.Text = "+";
            this.buttonSymbolPlusSign.UseVisualStyleBackColor = false;
            this.buttonSymbolPlusSign.Click += new EventHandler(this.button_Click);
            this.buttonLetterL.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterL.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterL.Location = new Point(489, 125);
            this.buttonLetterL.Name = "buttonLetterL";
            this.buttonLetterL.Size = new Size(50, 50);
            this.buttonLetterL.TabIndex = 28;
            this.buttonLetterL.Tag = "l";
            this.buttonLetterL.Text = "l";
            this.buttonLetterL.UseVisualStyleBackColor = false;
            this.buttonLetterL.Click += new EventHandler(this.button_Click);
            this.buttonLetterG.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterG.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterG.Location = new Point(265, 125);
            this.buttonLetterG.Name = "buttonLetterG";
            this.buttonLetterG.Size = new Size(50, 50);
            this.buttonLetterG.TabIndex = 24;
            this.buttonLetterG.Tag = "g";
            this.buttonLetterG.Text = "g";
            this.buttonLetterG.UseVisualStyleBackColor = false;
            this.buttonLetterG.Click += new EventHandler(this.button_Click);
            this.buttonSymbolDot.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolDot.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolDot.Location = new Point(594, 69);
            this.buttonSymbolDot.Name = "buttonSymbolDot";
            this.buttonSymbolDot.Size = new Size(50, 50);
            this.buttonSymbolDot.TabIndex = 39;
            this.buttonSymbolDot.Tag = ".";
            this.buttonSymbolDot.Text = ".";
            this.buttonSymbolDot.UseVisualStyleBackColor = false;
            this.buttonSymbolDot.Click += new EventHandler(this.button_Click);
            this.buttonSymbolGreaterThan.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolGreaterThan.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolGreaterThan.Location = new Point(818, 125);
            this.buttonSymbolGreaterThan.Name = "buttonSymbolGreaterThan";
            this.buttonSymbolGreaterThan.Size = new Size(50, 50);
            this.buttonSymbolGreaterThan.TabIndex = 48;
            this.buttonSymbolGreaterThan.Tag = ">";
            this.buttonSymbolGreaterThan.Text = ">";
            this.buttonSymbolGreaterThan.UseVisualStyleBackColor = false;
            this.buttonSymbolGreaterThan.Click += new EventHandler(this.button_Click);
            this.buttonLetterK.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterK.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterK.Location = new Point(433, 125);
            this.buttonLetterK.Name = "buttonLetterK";
            this.buttonLetterK.Size = new Size(50, 50);
            this.buttonLetterK.TabIndex = 27;
            this.buttonLetterK.Tag = "k";
            this.buttonLetterK.Text = "k";
            this.buttonLetterK.UseVisualStyleBackColor = false;
            this.buttonLetterK.Click += new EventHandler(this.button_Click);
            this.buttonDigit2.BackColor = Color.FromArgb(212, 208, 200);
            this.buttonDigit2.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonDigit2.Location = new Point(69, 13);
            this.buttonDigit2.Name = "buttonDigit2";
            this.buttonDigit2.Size = new Size(50, 50);
            this.buttonDigit2.TabIndex = 1;
            this.buttonDigit2.Tag = "2";
            this.buttonDigit2.Text = "2";
            this.buttonDigit2.UseVisualStyleBackColor = false;
            this.buttonDigit2.Click += new EventHandler(this.button_Click);
            this.buttonSymbolColon.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolColon.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolColon.Location = new Point(650, 69);
            this.buttonSymbolColon.Name = "buttonSymbolColon";
            this.buttonSymbolColon.Size = new Size(50, 50);
            this.buttonSymbolColon.TabIndex = 40;
            this.buttonSymbolColon.Tag = ":";
            this.buttonSymbolColon.Text = ":";
            this.buttonSymbolColon.UseVisualStyleBackColor = false;
            this.buttonSymbolColon.Click += new EventHandler(this.button_Click);
            this.buttonSymbolLessThan.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolLessThan.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolLessThan.Location = new Point(762, 125);
            this.buttonSymbolLessThan.Name = "buttonSymbolLessThan";
            this.buttonSymbolLessThan.Size = new Size(50, 50);
            this.buttonSymbolLessThan.TabIndex = 47;
            this.buttonSymbolLessThan.Tag = "<";
            this.buttonSymbolLessThan.Text = "<";
            this.buttonSymbolLessThan.UseVisualStyleBackColor = false;
            this.buttonSymbolLessThan.Click += new EventHandler(this.button_Click);
            this.buttonLetterJ.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterJ.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterJ.Location = new Point(377, 125);
            this.buttonLetterJ.Name = "buttonLetterJ";
            this.buttonLetterJ.Size = new Size(50, 50);
            this.buttonLetterJ.TabIndex = 26;
            this.buttonLetterJ.Tag = "j";
            this.buttonLetterJ.Text = "j";
            this.buttonLetterJ.UseVisualStyleBackColor = false;
            this.buttonLetterJ.Click += new EventHandler(this.button_Click);
            this.buttonDigit3.BackColor = Color.FromArgb(212, 208, 200);
            this.buttonDigit3.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonDigit3.Location = new Point(125, 13);
            this.buttonDigit3.Name = "buttonDigit3";
            this.buttonDigit3.Size = new Size(50, 50);
            this.buttonDigit3.TabIndex = 2;
            this.buttonDigit3.Tag = "3";
            this.buttonDigit3.Text = "3";
            this.buttonDigit3.UseVisualStyleBackColor = false;
            this.buttonDigit3.Click += new EventHandler(this.button_Click);
            this.buttonSymbolExclamationMark.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolExclamationMark.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolExclamationMark.Location = new Point(706, 69);
            this.buttonSymbolExclamationMark.Name = "buttonSymbolExclamationMark";
            this.buttonSymbolExclamationMark.Size = new Size(50, 50);
            this.buttonSymbolExclamationMark.TabIndex = 41;
            this.buttonSymbolExclamationMark.Tag = "!";
            this.buttonSymbolExclamationMark.Text = "!";
            this.buttonSymbolExclamationMark.UseVisualStyleBackColor = false;
            this.buttonSymbolExclamationMark.Click += new EventHandler(this.button_Click);
            this.buttonSymbolQuestionMark.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolQuestionMark.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolQuestionMark.Location = new Point(706, 125);
            this.buttonSymbolQuestionMark.Name = "buttonSymbolQuestionMark";
            this.buttonSymbolQuestionMark.Size = new Size(50, 50);
            this.buttonSymbolQuestionMark.TabIndex = 46;
            this.buttonSymbolQuestionMark.Tag = "?";
            this.buttonSymbolQuestionMark.Text = "?";
            this.buttonSymbolQuestionMark.UseVisualStyleBackColor = false;
            this.buttonSymbolQuestionMark.Click += new EventHandler(this.button_Click);
            this.buttonDigit4.BackColor = Color.FromArgb(212, 208, 200);
            this.buttonDigit4.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonDigit4.Location = new Point(181, 13);
            this.buttonDigit4.Name = "buttonDigit4";
            this.buttonDigit4.Size = new Size(50, 50);
            this.buttonDigit4.TabIndex = 3;
            this.buttonDigit4.Tag = "4";
            this.buttonDigit4.Text = "4";
            this.buttonDigit4.UseVisualStyleBackColor = false;
            this.buttonDigit4.Click += new EventHandler(this.button_Click);
            this.buttonSymbolLeftParenthesis.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolLeftParenthesis.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolLeftParenthesis.Location = new Point(762, 69);
            this.buttonSymbolLeftParenthesis.Name = "buttonSymbolLeftParenthesis";
            this.buttonSymbolLeftParenthesis.Size = new Size(50, 50);
            this.buttonSymbolLeftParenthesis.TabIndex = 42;
            this.buttonSymbolLeftParenthesis.Tag = "(";
            this.buttonSymbolLeftParenthesis.Text = "(";
            this.buttonSymbolLeftParenthesis.UseVisualStyleBackColor = false;
            this.buttonSymbolLeftParenthesis.Click += new EventHandler(this.button_Click);
            this.buttonSymbolSemicolon.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolSemicolon.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolSemicolon.Location = new Point(650, 125);
            this.buttonSymbolSemicolon.Name = "buttonSymbolSemicolon";
            this.buttonSymbolSemicolon.Size = new Size(50, 50);
            this.buttonSymbolSemicolon.TabIndex = 45;
            this.buttonSymbolSemicolon.Tag = ";";
            this.buttonSymbolSemicolon.Text = ";";
            this.buttonSymbolSemicolon.UseVisualStyleBackColor = false;
            this.buttonSymbolSemicolon.Click += new EventHandler(this.button_Click);
            this.buttonLetterI.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterI.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterI.Location = new Point(405, 69);
            this.buttonLetterI.Name = "buttonLetterI";
            this.buttonLetterI.Size = new Size(50, 50);
            this.buttonLetterI.TabIndex = 17;
            this.buttonLetterI.Tag = "i";
            this.buttonLetterI.Text = "i";
            this.buttonLetterI.UseVisualStyleBackColor = false;
            this.buttonLetterI.Click += new EventHandler(this.button_Click);
            this.buttonSymbolRightParenthesis.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolRightParenthesis.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolRightParenthesis.Location = new Point(818, 69);
            this.buttonSymbolRightParenthesis.Name = "buttonSymbolRightParenthesis";
            this.buttonSymbolRightParenthesis.Size = new Size(50, 50);
            this.buttonSymbolRightParenthesis.TabIndex = 43;
            this.buttonSymbolRightParenthesis.Tag = ")";
            this.buttonSymbolRightParenthesis.Text = ")";
            this.buttonSymbolRightParenthesis.UseVisualStyleBackColor = false;
            this.buttonSymbolRightParenthesis.Click += new EventHandler(this.button_Click);
            this.buttonSymbolComma.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonSymbolComma.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonSymbolComma.Location = new Point(594, 125);
            this.buttonSymbolComma.Name = "buttonSymbolComma";
            this.buttonSymbolComma.Size = new Size(50, 50);
            this.buttonSymbolComma.TabIndex = 44;
            this.buttonSymbolComma.Tag = ",";
            this.buttonSymbolComma.Text = ",";
            this.buttonSymbolComma.UseVisualStyleBackColor = false;
            this.buttonSymbolComma.Click += new EventHandler(this.button_Click);
            this.buttonLetterH.BackColor = Color.FromArgb(185, 215, 211);
            this.buttonLetterH.Font = new Font("Courier New", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 186);
            this.buttonLetterH.Location = new Point(321, 125);
            this.buttonLetterH.Name = "buttonLetterH";
            this.buttonLetterH.Size = new Size(50, 50);
            this.buttonLetterH.TabIndex = 25;
            this.buttonLetterH.Tag = "h";
            this.buttonLetterH.Text = "h";
            this.buttonLetterH.UseVisualStyleBackColor = false;
            this.buttonLetterH.Click += new EventHandler(this.button_Click);

            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.buttonCommandSwitchExtra);
            base.Controls.Add(this.buttonCommandCloseCurrentPage);
            base.Controls.Add(this.buttonCommandSwitchCase);
            base.Controls.Add(this.buttonCommandReturnToPos);
            base.Controls.Add(this.buttonDigit0);
            base.Controls.Add(this.buttonLetterA);
            base.Controls.Add(this.buttonLetterU);
            base.Controls.Add(this.buttonCommandNewLine);
            base.Controls.Add(this.buttonLetterV);
            base.Controls.Add(this.buttonLetterT);
            base.Controls.Add(this.buttonCommandBackspace);
            base.Controls.Add(this.buttonLetterW);
            base.Controls.Add(this.buttonLetterB);
            base.Controls.Add(this.buttonSymbolAtSign);
            base.Controls.Add(this.buttonLetterX);
            base.Controls.Add(this.buttonLetterC);
            base.Controls.Add(this.buttonLetterS);
            base.Controls.Add(this.buttonSymbolAmpersand);
            base.Controls.Add(this.buttonLetterY);
            base.Controls.Add(this.buttonLetterR);
            base.Controls.Add(this.buttonSymbolPercentSign);
            base.Controls.Add(this.buttonLetterZ);
            base.Controls.Add(this.buttonLetterD);
            base.Controls.Add(this.buttonLetterQ);
            base.Controls.Add(this.buttonSymbolApostrophe);
            base.Controls.Add(this.buttonLetterE);
            base.Controls.Add(this.buttonLetterP);
            base.Controls.Add(this.buttonSymbolQuotationMark);
            base.Controls.Add(this.buttonLetterO);
            base.Controls.Add(this.buttonSymbolEqualitySign);
            base.Controls.Add(this.buttonSymbolSpace);
            base.Controls.Add(this.buttonLetterF);
            base.Controls.Add(this.buttonSymbolForwardSlash);
            base.Controls.Add(this.buttonDigit7);
            base.Controls.Add(this.buttonDigit1);
            base.Controls.Add(this.buttonLetterN);
            base.Controls.Add(this.buttonSymbolAsterisk);
            base.Controls.Add(this.buttonDigit8);
            base.Controls.Add(this.buttonDigit5);
            base.Controls.Add(this.buttonLetterM);
            base.Controls.Add(this.buttonSymbolHyphen);
            base.Controls.Add(this.buttonDigit9);
            base.Controls.Add(this.buttonDigit6);
            base.Controls.Add(this.buttonSymbolPlusSign);
            base.Controls.Add(this.buttonLetterL);
            base.Controls.Add(this.buttonLetterG);
            base.Controls.Add(this.buttonSymbolDot);
            base.Controls.Add(this.buttonSymbolGreaterThan);
            base.Controls.Add(this.buttonLetterK);
            base.Controls.Add(this.buttonDigit2);
            base.Controls.Add(this.buttonSymbolColon);
            base.Controls.Add(this.buttonSymbolLessThan);
            base.Controls.Add(this.buttonLetterJ);
            base.Controls.Add(this.buttonDigit3);
            base.Controls.Add(this.buttonSymbolExclamationMark);
            base.Controls.Add(this.buttonSymbolQuestionMark);
            base.Controls.Add(this.buttonDigit4);
            base.Controls.Add(this.buttonSymbolLeftParenthesis);
            base.Controls.Add(this.buttonSymbolSemicolon);
            base.Controls.Add(this.buttonLetterI);
            base.Controls.Add(this.buttonSymbolRightParenthesis);
            base.Controls.Add(this.buttonSymbolComma);
            base.Controls.Add(this.buttonLetterH);
            base.DoubleBuffered = true;
            base.MaximumSize = new Size(1024, 300);
            base.MinimumSize = new Size(1024, 300);
            base.Name = "KeyboardControl_QWERTY_Lowercase";
            base.Padding = new Padding(10);
            base.Size = new Size(1024, 300);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Raised for every character button, carrying the first character of that button's Tag.
        /// </summary>
        public event PrintableCharacterButtonPressedEventHandler PrintableCharacterButtonPressed
        {
            // Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
            // calls cannot lose one another's Combine/Remove result. Removing a handler that was
            // never added leaves the list unchanged.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.PrintableCharacterButtonPressedEvent = (PrintableCharacterButtonPressedEventHandler)System.Delegate.Combine(this.PrintableCharacterButtonPressedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.PrintableCharacterButtonPressedEvent = (PrintableCharacterButtonPressedEventHandler)System.Delegate.Remove(this.PrintableCharacterButtonPressedEvent, value);
            }
        }

        /// <summary>
        /// Raised by the "a-ā" button; the keyboard only reports the press and switches nothing
        /// itself.
        /// </summary>
        public event EventHandler SwitchExtraButtonPressed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.SwitchExtraButtonPressedEvent = (EventHandler)System.Delegate.Combine(this.SwitchExtraButtonPressedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.SwitchExtraButtonPressedEvent = (EventHandler)System.Delegate.Remove(this.SwitchExtraButtonPressedEvent, value);
            }
        }

        /// <summary>
        /// Raised by the "a-A" button; the keyboard only reports the press and switches nothing
        /// itself.
        /// </summary>
        public event EventHandler SwitchCaseButtonPressed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.SwitchCaseButtonPressedEvent = (EventHandler)System.Delegate.Combine(this.SwitchCaseButtonPressedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.SwitchCaseButtonPressedEvent = (EventHandler)System.Delegate.Remove(this.SwitchCaseButtonPressedEvent, value);
            }
        }

        /// <summary>
        /// Raised by the backspace button; removing the character is the subscriber's job.
        /// </summary>
        public event EventHandler BackspaceButtonPressed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.BackspaceButtonPressedEvent = (EventHandler)System.Delegate.Combine(this.BackspaceButtonPressedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.BackspaceButtonPressedEvent = (EventHandler)System.Delegate.Remove(this.BackspaceButtonPressedEvent, value);
            }
        }

        /// <summary>
        /// Raised by the new-line button, which NewLineButtonVisible can hide.
        /// </summary>
        public event EventHandler NewLineButtonPressed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.NewLineButtonPressedEvent = (EventHandler)System.Delegate.Combine(this.NewLineButtonPressedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.NewLineButtonPressedEvent = (EventHandler)System.Delegate.Remove(this.NewLineButtonPressedEvent, value);
            }
        }

        /// <summary>
        /// Raised by the "X" button, which CloseCurrentPageButtonVisible can hide.
        /// </summary>
        public event EventHandler CloseCurrentPageButtonPressed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.CloseCurrentPageButtonPressedEvent = (EventHandler)System.Delegate.Combine(this.CloseCurrentPageButtonPressedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.CloseCurrentPageButtonPressedEvent = (EventHandler)System.Delegate.Remove(this.CloseCurrentPageButtonPressedEvent, value);
            }
        }

        /// <summary>
        /// Raised by the large return button whose label ReturnToPosMsg controls.
        /// </summary>
        public event EventHandler ReturnToPosButtonPressed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.ReturnToPosButtonPressedEvent = (EventHandler)System.Delegate.Combine(this.ReturnToPosButtonPressedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.ReturnToPosButtonPressedEvent = (EventHandler)System.Delegate.Remove(this.ReturnToPosButtonPressedEvent, value);
            }
        }

        public KeyboardControl_QWERTY_Lowercase()
        {
            this.InitializeComponent();
            // Turning off Selectable stops the keyboard control itself from taking focus when it
            // is touched.
            base.SetStyle(ControlStyles.Selectable, false);
        }

        [Browsable(true), DefaultValue(true)]
        public bool CloseCurrentPageButtonVisible
        {
            get
            {
                // Control.Visible reports false while any parent is hidden, so this can read false
                // even after being set to true.
                return this.buttonCommandCloseCurrentPage.Visible;
            }
            set
            {
                this.buttonCommandCloseCurrentPage.Visible = value;
            }
        }

        /// <summary>
        /// Lets the host hide the new-line button so that no NewLineButtonPressed can be raised.
        /// </summary>
        [Browsable(true), DefaultValue(true)]
        public bool NewLineButtonVisible
        {
            get
            {
                return this.buttonCommandNewLine.Visible;
            }
            set
            {
                this.buttonCommandNewLine.Visible = value;
            }
        }

        /// <summary>
        /// Text shown on the return-to-POS button.
        /// </summary>
        public string ReturnToPosMsg
        {
            get
            {
                return this.buttonCommandReturnToPos.Text;
            }
            // Replaces the two-line default label set in InitializeComponent. A "\r\n" in the
            // value breaks the label across lines, and the button's 116×106 size does not grow to
            // fit.
            set
            {
                this.buttonCommandReturnToPos.Text = value;
            }
        }

        /// <summary>
        /// Shared handler for every character button. It does nothing when nobody subscribes.
        /// Otherwise it takes the clicked button from sender, reads its Tag as a string and sends
        /// only its first character. For example, buttonLetterA has Tag "a" and sends 'a', and the
        /// space bar has Tag " " and sends ' '. Any button wired here must have a non-empty string
        /// Tag; the command buttons with empty Tags use the handlers below instead.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (this.PrintableCharacterButtonPressedEvent != null)
            {
                Button button = (Button)sender;
                string str = (string)button.Tag;
                char printableCharacter = str[0];
                // The event's sender is the keyboard control, not the pressed button, so
                // subscribers cannot see which button fired.
                this.PrintableCharacterButtonPressedEvent(this, new PrintableCharacterButtonPressedEventArgs(printableCharacter));
            }
        }

        /// <summary>
        /// Each command handler passes this as sender with EventArgs.Empty, since a command carries
        /// no data. A press with no subscriber is ignored.
        /// </summary>
        private void buttonCommandSwitchExtra_Click(object sender, EventArgs e)
        {
            if (this.SwitchExtraButtonPressedEvent != null)
            {
                this.SwitchExtraButtonPressedEvent(this, System.EventArgs.Empty);
            }
        }

        private void buttonCommandSwitchCase_Click(object sender, EventArgs e)
        {
            if (this.SwitchCaseButtonPressedEvent != null)
            {
                this.SwitchCaseButtonPressedEvent(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Backspace only signals the press; the keyboard keeps no text to shorten.
        /// </summary>
        private void buttonCommandBackspace_Click(object sender, EventArgs e)
        {
            if (this.BackspaceButtonPressedEvent != null)
            {
                this.BackspaceButtonPressedEvent(this, System.EventArgs.Empty);
            }
        }

        private void buttonCommandNewLine_Click(object sender, EventArgs e)
        {
            if (this.NewLineButtonPressedEvent != null)
            {
                this.NewLineButtonPressedEvent(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// The close button only raises the event; the subscriber decides what closing means.
        /// </summary>
        private void buttonCommandCloseCurrentPage_Click(object sender, EventArgs e)
        {
            if (this.CloseCurrentPageButtonPressedEvent != null)
            {
                this.CloseCurrentPageButtonPressedEvent(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Fires on every press. Nothing here prevents repeated raises if the button is tapped
        /// several times before the host reacts.
        /// </summary>
        private void buttonCommandReturnToPos_Click(object sender, EventArgs e)
        {
            if (this.ReturnToPosButtonPressedEvent != null)
            {
                this.ReturnToPosButtonPressedEvent(this, System.EventArgs.Empty);
            }
        }
    }
}
