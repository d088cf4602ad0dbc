/*
 * Puts localized text into the wizard form's controls, one page at a time, and for two
 * right-to-left culture codes switches the whole control tree to a larger Tahoma font. The
 * constructor stores the form, the resource manager and the language code, and works out the
 * right-to-left flag once. loadRes then calls every page loader in a fixed order and runs the font
 * pass last, starting at the form's wizard1 control. Every loader reads strings by key from the
 * same res field and writes them straight into controls the parent form exposes, so those controls
 * must exist before loadRes runs.
 */
namespace PrineVio{
    using System.Resources;
    using System.Windows;
    using System.Windows.Forms;
    using System.Text;
    using System.Data;
    using System.Threading;
    using System.Reflection;

    /// <summary>
    /// Holds no text of its own; each loader writes straight into fields of the parent form, so a
    /// renamed control or resource key breaks only the line that names it.
    /// </summary>
    public class LangManager {

        /// <summary>
        /// ResourceManager.GetString returns null for a key it cannot find, so a missing key gives
        /// an empty label, or just the prefix, such as "*", where one is added.
        /// </summary>
        System.Resources.ResourceManager res;
        WizardForm parent;
        /// <summary>
        /// Read only in the constructor, where it decides RTLculture; the loaders pick their
        /// strings through res and the thread's UI culture instead.
        /// </summary>
        string codLang = "";
        /// <summary>
        /// True only for the exact strings "fa-IR" and "ar-AE". The == comparison is ordinal and
        /// case-sensitive, so "FA-IR" or "fa" leaves it false and the font pass does nothing.
        /// </summary>
        bool RTLculture;
        
        public LangManager(PrineVio.WizardForm parent , System.Resources.ResourceManager res , string codLang) {
            this.parent = parent;
            this.res = res;
            // The parent's resource manager is always rebuilt from the embedded
            // "PrineVio.Wizard" resources, independent of the res passed in, which is the
            // one used for all texts here.
            this.parent._resourcemgr = new System.Resources.ResourceManager("PrineVio.Wizard", System.Reflection.Assembly.GetExecutingAssembly());
            this.codLang = codLang;
            // Example: codLang "ar-AE" sets RTLculture to true; "it-IT" or an empty string sets it
            // to false.
            if ((codLang == "fa-IR") || (codLang == "ar-AE")) {
                this.RTLculture = true;
            } else {
                this.RTLculture = false;
            }
        }

        /// <summary>
        /// Texts are loaded first and fonts changed last. Each call enlarges every font by another
        /// point, so calling this twice on the same form with a right-to-left code leaves fonts two
        /// points larger than designed.
        /// </summary>
        public void loadRes(){
            this.loadRes_wizard();
            this.loadRes_wpWelcome();
            this.loadRes_wpCustomer();
            this.loadRes_wpUSERPROD();
            this.loadRes_wpAUTODIAGNOSIS_1();
            this.loadRes_wpAUTODIAGNOSIS_2();
            this.loadRes_wpAUTODIAGNOSIS_3();
            this.loadRes_wpMISURE1();
            this.loadRes_wpMISURE2();
            this.loadRes_wpMISURE3();
            this.loadRes_wpMISURE4();
            this.loadRes_wpGAS1();
            this.loadRes_wpGAS2();
            this.loadRes_wpGAS3();
            this.loadRes_wpBATT_1();
            this.loadRes_wpBATT_2();
            this.loadRes_wpBATT_3();
            this.loadRes_wpTNET1();
            this.loadRes_wpTNET2();
            this.loadRes_wpTNET3();
            this.loadRes_wpRC3_1();
            this.loadRes_wpRC3_2();
            this.loadRes_wpRC3_3();
            this.loadRes_wpCOM();
            this.loadRes_wpSTART();
            this.loadRes_wpEND();
            this.loadRes_wpFine();
            // The font pass starts from wizard1, so only that control and the controls nested
            // inside it change font.
            this.IncreaseFont(parent.wizard1);
        }

        /// <summary>
        /// Walks the control tree depth first, but only when RTLculture is set; otherwise it
        /// returns at once and every font stays as designed.
        /// </summary>
        private void IncreaseFont(System.Windows.Forms.Control ctrl) {
            if (this.RTLculture) {
                // Children are visited before the parent gets its new font, so a child that
                // inherits the font reads the parent's old size and ends one point above it.
                foreach (Control c in ctrl.Controls) {
                    IncreaseFont(c);
                }
                // SizeInPoints turns the current size into points whatever unit the font was built
                // with, so the +1 below is always one point. For example, 8.25 pt becomes 9.25 pt.
                float sizepoints = ctrl.Font.SizeInPoints;
                byte TAHOMA = 178;    //set the TAHOMA font to support all language character (Persian)
                // The new font is always Regular, so a bold or italic control loses that style,
                // and the character set byte above is passed as the gdiCharSet argument.
                ctrl.Font = new System.Drawing.Font("Tahoma", sizepoints + (float)1, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, TAHOMA);
            }
        }


        /// <summary>
        /// setBtn receives the back, next and cancel captions in that order.
        /// </summary>
        public void loadRes_wizard() {
            this.parent.setBtn(res.GetString("wizardBTN_back"), res.GetString("wizardBTN_next"), res.GetString("wizardBTN_cancel"));
        }

        public void loadRes_wpWelcome(){
            this.parent.infoContainer1.PageTitle = res.GetString("wpWelcome_Titolo");
            this.parent.wpWelcome_Label_titoloNovita.Text = res.GetString("wpWelcome_Label_titoloNovita");
            this.parent.wpWelcome_Label_DescrizNovita.Text = res.GetString("wpWelcome_Label_DescrizNovita");
            // The seven leading spaces become part of each checkbox's Text, so any code that reads
            // or compares these texts sees them too.
            this.parent.cbxA.Text = "       " + res.GetString("wpInizio_Label_nome_AUTODIA");
            this.parent.cbxG.Text = "       " + res.GetString("wpInizio_Label_nome_GAS");
            this.parent.cbxM.Text = "       " + res.GetString("wpInizio_Label_nome_MISURE");
            this.parent.cbxR.Text = "       " + res.GetString("wpInizio_Label_nome_BATT");
            this.parent.cbxT.Text = "       " + res.GetString("wpInizio_Label_nome_TNET");

            // The RC3 caption does not come from res. It is looked up through WizardForm.brandy
            // with a device key and the current UI culture name, for example "it-IT", so it
            // follows the thread culture and not codLang.
            this.parent.cbxRC3.Text = "       " + WizardForm.brandy.GetDevLangName("instrument_038", Thread.CurrentThread.CurrentUICulture.ToString());
        }

        /// <summary>
        /// Does nothing, and loadRes does not call it.
        /// </summary>
        public void loadRes_wpWizard_manual() {
        }

        public void loadRes_wpCustomer(){

            this.parent.header2.Title = res.GetString("wpCustomer_Label_Titolo");
            this.parent.header2.Description = res.GetString("wpCustomer_Label_Sottotitolo");

            // Labels get either an "*" or a single space in front of the resource text; the
            // province label below is the only one whose prefix depends on culture.
            this.parent.tLabel_ragionesociale.Text = "*" + res.GetString("wpCustomer_Label_Ragione_Sociale");
            this.parent.tLabel_indirizzo.Text = "*" + res.GetString("wpCustomer_Label_Indirizzo");
            this.parent.tLabel_Civico.Text = "*" + res.GetString("wpCustomer_Label_Civico");
            this.parent.tLabel_citta.Text = "*" + res.GetString("wpCustomer_Label_Citta");
            // LCID 1040 is Italian (Italy). Only then does the province label get the "*". For any
            // other UI culture it gets no prefix at all, not even the space the other labels use.
            // The test reads the thread's UI culture, not codLang.
            if (Thread.CurrentThread.CurrentUICulture.LCID == 1040) { //check for Italy
                this.parent.tLabel_provincia.Text = "*" + res.GetString("wpCustomer_Label_Provincia");
            } else {
                this.parent.tLabel_provincia.Text = res.GetString("wpCustomer_Label_Provincia");
            }
            this.parent.tLabel_telefono.Text = " " + res.GetString("wpCustomer_Label_Telefono");
            this.parent.tLabel_fax.Text = " " + res.GetString("wpCustomer_Label_Fax");
            this.parent.tLabel_email.Text = " " + res.GetString("wpCustomer_Label_Email");
            this.parent.tLabel_cap.Text = "*" + res.GetString("wpCustomer_Label_CAP");
            this.parent.tLabel_stato.Text = "*" + res.GetString("wpCustomer_Label_Stato");
            this.parent.tLabel_cellulare.Text = " " + res.GetString("wpCustomer_Label_Cellulare");
            this.parent.tLabel_piedipagina.Text = " " + res.GetString("wpCustomer_Label_Logo");
            this.parent.tLabel_preview2.Text = res.GetString("wpCustomer_Label_Preview");
        }

        public void loadRes_wpUSERPROD() {
            this.parent.header4.Title = res.GetString("wpStrumentiCliente_Titolo");
            this.parent.header4.Description = res.GetString("wpStrumentiCliente_Sottotitolo");
        }

        public void loadRes_wpAUTODIAGNOSIS_1() {
            this.parent.header5.Title = res.GetString("wpAutodia1_Label_Titolo");
            this.parent.header5.Description = res.GetString("wpAutodia1_Label_Sottotitolo");
        }

        public void loadRes_wpAUTODIAGNOSIS_2() {
            this.parent.header6.Title = res.GetString("wpAutodia2_Label_Titolo");
            this.parent.header6.Description = res.GetString("wpAutodia2_Label_Sottotitolo");
        }

        public void loadRes_wpAUTODIAGNOSIS_3() {
            this.parent.header7.Title = res.GetString("wpAutodia3_Label_Titolo");
            this.parent.header7.Description = res.GetString("wpAutodia3_Label_Sottotitolo");
        }

        public void loadRes_wpMISURE1() {
            // The title reuses the key that also names the measurement checkbox on the welcome
            // page, so both show the same text.
            this.parent.header8.Title = res.GetString("wpInizio_Label_nome_MISURE");
            this.parent.header8.Description = res.GetString("wpMisure1_Label_Sottotitolo");
        }

        public void loadRes_wpMISURE2() {
            this.parent.header9.Title = res.GetString("wpMisure2_Label_Titolo");
            this.parent.header9.Description = res.GetString("wpMisure2_Label_Sottotitolo");
        }

        public void loadRes_wpMISURE3() {
            this.parent.header18.Title = res.GetString("wpMisure3_Label_Titolo");
            this.parent.header18.Description = res.GetString("wpMisure3_Label_Sottotitolo");
        }

        public void loadRes_wpMISURE4() {
            this.parent.header10.Title = res.GetString("wpMisure4_Label_Titolo");
            this.parent.header10.Description = res.GetString("wpMisure4_Label_Sottotitolo");
        }

        public void loadRes_wpGAS1() {
            this.parent.header11.Title = res.GetString("wpGas1_Label_Titolo");
            this.parent.header11.Description = res.GetString("wpGas1_Label_Sottotitolo");
        }

        public void loadRes_wpGAS2() {
            this.parent.header12.Title = res.GetString("wpGas2_Label_Titolo");
            this.parent.header12.Description = res.GetString("wpGas2_Label_Sottotitolo");
        }

        public void loadRes_wpGAS3() {
            this.parent.header13.Title = res.GetString("wpGas3_Label_Titolo");
            this.parent.header13.Description = res.GetString("wpGas3_Label_Sottotitolo");
        }

        public void loadRes_wpBATT_1() {
            this.parent.header14.Title = res.GetString("wpBatt1_Label_Titolo");
            this.parent.header14.Description = res.GetString("wpBatt1_Label_Sottotitolo");
        }

        public void loadRes_wpBATT_2() {
            // Battery pages 2 and 3 reuse the page 1 title key, so all three headers share one
            // title and differ only in their descriptions.
            this.parent.header15.Title = res.GetString("wpBatt1_Label_Titolo");
            this.parent.header15.Description = res.GetString("wpBatt2_Label_Sottotitolo");
        }

        public void loadRes_wpBATT_3() {
            this.parent.header3.Title = res.GetString("wpBatt1_Label_Titolo");
            this.parent.header3.Description = res.GetString("wpBatt3_Label_Sottotitolo");
        }

        public void loadRes_wpTNET1() {
            this.parent.header1.Title = res.GetString("wpTnet1_Label_Titolo");
            this.parent.header1.Description = res.GetString("wpTnet1_Label_Sottotitolo");
        }

        public void loadRes_wpTNET2() {
            // As with the battery pages, the TNET pages 2 and 3 take their title from the page 1
            // key.
            this.parent.header16.Title = res.GetString("wpTnet1_Label_Titolo");
            this.parent.header16.Description = res.GetString("wpTnet2_Label_Sottotitolo");
        }

        public void loadRes_wpTNET3() {
            this.parent.header20.Title = res.GetString("wpTnet1_Label_Titolo");
            this.parent.header20.Description = res.GetString("wpTnet3_Label_Titolo");
        }

        public void loadRes_wpRC3_1() {
            // All three RC3 headers share the one wpRC3_Label_Titolo title and get separate
            // descriptions.
            this.parent.headerRC3_1.Title = res.GetString("wpRC3_Label_Titolo");
            this.parent.headerRC3_1.Description = res.GetString("wpRC3_1_Label_Sottotitolo");
        }

        public void loadRes_wpRC3_2() {
            this.parent.headerRC3_2.Title = res.GetString("wpRC3_Label_Titolo");
            this.parent.headerRC3_2.Description = res.GetString("wpRC3_2_Label_Sottotitolo");
        }

        public void loadRes_wpRC3_3() {
            this.parent.headerRC3_3.Title = res.GetString("wpRC3_Label_Titolo");
            this.parent.headerRC3_3.Description = res.GetString("wpRC3_3_Label_Sottotitolo");
        }

        public void loadRes_wpCOM() {
            this.parent.header17.Title = res.GetString("wpCOM_Titolo");
            this.parent.header17.Description = res.GetString("wpCOM_Sottotitolo");
            // Beyond its header, this page also labels the port combo and its search button.
            this.parent.tLabel_SelCOM.Text = res.GetString("wpCOM_Label_Combo");
            this.parent.buttonCercaCOM.Text = res.GetString("wpCOM_Btn_Cerca");
        }

        public void loadRes_wpSTART() {
            // The start page has no header here; only three of its labels are set, wpstart1, 3 and
            // 4.
            this.parent.tLabel_wpstart1.Text = res.GetString("wpInizio_Label_Iniziale");
            this.parent.tLabel_wpstart3.Text = res.GetString("wpInizio_Label_info1");
            this.parent.tLabel_wpstart4.Text = res.GetString("wpInizio_Label_info2");
        }

        public void loadRes_wpEND() {
            this.parent.tLabel_wpend1.Text = res.GetString("wpEnd_info1");
            this.parent.tLabel_wpend2.Text = res.GetString("wpEnd_info2");
        }

        public void loadRes_wpFine() {
            // Like the welcome page, the final page sets its title through an info container's
            // PageTitle rather than a header's Title and Description.
            this.parent.infoContainer3.PageTitle = res.GetString("wpFine_Titolo");

            this.parent.label19.Text = res.GetString("wpFine_info1");
            this.parent.label20.Text = res.GetString("wpFine_info2");
            // The report checkbox caption is the last text set before loadRes runs the font pass.
            this.parent.checkBox4.Text = res.GetString("wpFine_checkbx_report");
        }
    }
}
