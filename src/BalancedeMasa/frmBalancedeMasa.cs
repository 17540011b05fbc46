/*
 * A Windows Forms screen whose designer-created fields hold 28 NumericUpDown inputs and many
 * TextBox, Label and TabPage controls. Its title-bar close button is removed when the window
 * handle is created. The order of calls is fixed: the constructor builds the controls, then the
 * Load handler attaches a range hint to 27 of the spin boxes and fills txtSolSusDes with 90 % of
 * nudAflSolSus. A button handler moves focus back to txtCauMed, and BloqueaDatos switches every
 * input between editable and read-only. Decimal fields and a 100 by 10 decimal grid with a row
 * counter make up the form's own state; each decimal starts at 0m.
 */
using System;
using System.Windows.Forms;


namespace _BalancedeMasa
{
    public partial class frmBalancedeMasa : System.Windows.Forms.Form
    {
        /// <summary>
        /// 0x200 is the Win32 CS_NOCLOSE class style; it is ORed into the window class style below.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;
        /// <summary>
        /// WinForms reads this property when it creates the window handle, so the class style takes
        /// effect from the first show and is not re-read later.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // base.CreateParams supplies the styles WinForms already needs, so the flag is
                // added on top of them rather than replacing them.
                CreateParams myCp = base.CreateParams;
                // Bitwise OR keeps every existing class bit and only sets CS_NOCLOSE, which
                // disables the close command of the window. Removing this line brings back the
                // working close button.
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

        /// <summary>
        /// Standard designer container field; the constructor's InitializeComponent call sets up
        /// the controls, and the Load handler assumes all of them exist by then.
        /// </summary>
        private System.ComponentModel.IContainer components;        
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// ErrorProvider declared for this form; the methods here do not set any error text on it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errCaptura;
        /// <summary>
        /// ToolTip that the Load handler uses to attach the "Rango de [min - max]" hints. The hints
        /// are display text only and do not clamp what a spin box accepts.
        /// </summary>
        private System.Windows.Forms.ToolTip totMensajes;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown nudCanAre;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown nudDBOEli;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtDBOEli;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.NumericUpDown nudFraSolSus;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.NumericUpDown nudFraVolAre;
        private System.Windows.Forms.Label label61;
        /// <summary>
        /// Declared next to btnAyuda; the help file path it could point at is built in the aAyuda
        /// field below.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button btnAyuda;        
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txtSolSusDes;
        private System.Windows.Forms.TextBox txtSolSus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudConLodAct;
        private System.Windows.Forms.NumericUpDown nudConLodPri;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown nudPesEsp;
        private System.Windows.Forms.NumericUpDown nudTotLod;
        private System.Windows.Forms.NumericUpDown nudSolSus;
        private System.Windows.Forms.NumericUpDown nudDBOEfl;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtSolSusAfl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDBOAfl;
        private System.Windows.Forms.TextBox txtSolSusAflDes;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudSolEli;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtSolSusSec;
        private System.Windows.Forms.TextBox txtSolSusEli;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtDBOSec;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown nudFraVolSol;
        private System.Windows.Forms.Button btnCalcular;
        private System.Windows.Forms.TextBox txtCauMed;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtFracVol;
        private System.Windows.Forms.TextBox txtSolSusLod;
        private System.Windows.Forms.TextBox SolSusVolSec;
        private System.Windows.Forms.TextBox txtSolSusVolEli;
        private System.Windows.Forms.TextBox txtSolSusVolAflu;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.NumericUpDown nudYObs;
        private System.Windows.Forms.NumericUpDown nudFraVolSus;
        private System.Windows.Forms.NumericUpDown nudSolSusLiqMez;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txtDBOTotEfl;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtSolSusTotEfl;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox txtMasSolVol;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TextBox txtCauLodPur;
        private System.Windows.Forms.TextBox txtCanLodEsp;
        private System.Windows.Forms.TextBox txtSolVolPur;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox txtDBOSolSus;
        private System.Windows.Forms.TextBox txtDBORec;
        private System.Windows.Forms.TextBox txtSolSusRec;
        private System.Windows.Forms.TextBox txtSolSusAli;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox txtRecCabPla;
        private System.Windows.Forms.NumericUpDown numPesEspEsp;
        private System.Windows.Forms.NumericUpDown numRecSol;
        private System.Windows.Forms.NumericUpDown nudConLod;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox txtCauLodEsp;
        private System.Windows.Forms.NumericUpDown nudDBOSolEfl;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox txtConDBOTot;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.TextBox txtDBORecFin;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox txtProdGas;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.NumericUpDown nudDesSol;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox txtDBOSob;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.NumericUpDown nudDBOSob;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.TextBox txtSolTotEli;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox txtSolTot;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.NumericUpDown nudSolTot;
        private System.Windows.Forms.TextBox txtSolTotLod;
        private System.Windows.Forms.NumericUpDown nudSolTotLod;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.NumericUpDown nudTieRet;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox txtCauTot;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.TextBox txtSolVolTot;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.TextBox txtPorSolVol;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.TextBox txtSolVolDes;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.TextBox txtCauMasDig;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.TextBox txtPurLodAct;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.TextBox txtCauMasTot;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.TextBox txtDenGas;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.TextBox txtPesVolAir;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.TextBox txtSolFij;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.TextBox txtSolTotLodDig;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TextBox txtProGas;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.TextBox txtrSal;
        private System.Windows.Forms.TextBox txtrPer;
        private System.Windows.Forms.TextBox txtrAli;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.TextBox txtDisCauSob;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.TextBox txtCauLodDig;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.TextBox txtCauSob;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.TextBox txtSolDig;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.TextBox txtCauRecSol;
        private System.Windows.Forms.TextBox txtCauRecDBO;
        private System.Windows.Forms.TextBox txtCauRecCab;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TextBox txtDenRelLod;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.NumericUpDown nudTorLod;
        private System.Windows.Forms.TextBox txtVolTor;
        private System.Windows.Forms.TextBox txtSolTor;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.TextBox txtDBOFilLod;
        private System.Windows.Forms.NumericUpDown nudCapSol;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.TextBox txtSolSusFil;
        private System.Windows.Forms.TextBox txtDBOFil;
        private System.Windows.Forms.TextBox txtCauFil;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.TextBox txtSumSol;
        private System.Windows.Forms.TextBox txtSumDBO;
        private System.Windows.Forms.TextBox txtSumCau;
        private System.Windows.Forms.TextBox txtFilSol;
        private System.Windows.Forms.TextBox txtSobSol;
        private System.Windows.Forms.TextBox txtFilDBO;
        private System.Windows.Forms.TextBox txtSobDBO;
        private System.Windows.Forms.TextBox txtFilCau;
        private System.Windows.Forms.TextBox txtEspSol;
        private System.Windows.Forms.TextBox txtEspDBO;
        private System.Windows.Forms.TextBox txtSobCau;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.TextBox txtEspCau;        
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.Button btnSigIter;
        private System.Windows.Forms.TextBox txtpEspCau;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtpEspSol;
        private System.Windows.Forms.TextBox txtpSobSol;
        private System.Windows.Forms.TextBox txtpFilSol;
        private System.Windows.Forms.TextBox txtpFilDBO;
        private System.Windows.Forms.TextBox txtpSobDBO;
        private System.Windows.Forms.TextBox txtpFilCau;
        private System.Windows.Forms.TextBox txtpSobCau;
        private System.Windows.Forms.TextBox txtpEspDBO;
        /// <summary>
        /// TextBox declared for the form alongside btnSigIter and btnNueDat; the methods shown here
        /// neither read nor write it.
        /// </summary>
        private System.Windows.Forms.TextBox txtIteraciones;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button btnNueDat;
        private System.Windows.Forms.TabPage tabIntro;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.PictureBox picPTAR;
        private System.Windows.Forms.TextBox txtConDBOSec;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.NumericUpDown nudDBOAflu;
        /// <summary>
        /// nudAflSolSus is the value the Load handler takes 90 % of to fill txtSolSusDes. It also
        /// receives a tooltip and is locked by BloqueaDatos.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudAflSolSus;
        #region " Variables "

        /// <summary>
        /// Three decimal fields prefixed with o; like every decimal field they hold 0m until code
        /// assigns them.
        /// </summary>
        private decimal oCauMed;
        private decimal oDBOAfl;
        private decimal oSolSusAfl;

        private decimal EspCau;
        private decimal EspDBO;
        private decimal EspSol;
        private decimal SobDBO;
        private decimal SobCau;
        private decimal SobSol;
        private decimal FilCau;
        private decimal FilDBO;
        private decimal FilSol;

        #endregion

        #region " Procesos "
        /// <summary>
        /// Application.StartupPath is the folder of the running executable, so the path is fixed
        /// when the form is constructed, e.g. a program in C:\App gives C:\App\ptar.chm. The field
        /// is public and not readonly, so other code can replace it.
        /// </summary>
        public string aAyuda = Application.StartupPath + @"\ptar.chm";        
  
        /// <summary>
        /// Rows are indexed 0 to 99 and columns 0 to 9; every cell starts at 0m, and any index
        /// outside those bounds throws IndexOutOfRangeException.
        /// </summary>
        decimal[,] datos = new decimal[100, 10];
        /// <summary>
        /// Row counter that starts at 1 rather than 0; read it together with datos, whose first
        /// index is 0.
        /// </summary>
        private int fil = 1;
        #endregion

        /// <summary>
        /// InitializeComponent must run before anything else touches the controls, because the Load
        /// handler and BloqueaDatos dereference them directly.
        /// </summary>
        public frmBalancedeMasa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is first shown, after the constructor. It attaches the range
        /// hints and then computes the single derived value that is shown before any input changes.
        /// </summary>
        private void frmBalancedeMasa_Load(object sender, System.EventArgs e)
        {
            // Any exception from the block, such as a control that InitializeComponent did not
            // create, skips the remaining tooltips and the txtSolSusDes value and is reported in a
            // message box instead of ending the program.
            try
            {
                #region " Mensajes de ToolTip "

                // Each SetToolTip call replaces any earlier hint on the same control, so repeating
                // a call is harmless. 27 spin boxes get a hint here; nudPesEsp is the only
                // declared NumericUpDown without one.
                totMensajes.SetToolTip(nudDBOAflu, "Rango de [100 - 1000]");
                totMensajes.SetToolTip(nudAflSolSus, "Rango de [100 - 1000]");
                totMensajes.SetToolTip(nudCanAre, "Rango de [0.0075 - 0.090]");
                totMensajes.SetToolTip(nudConLodPri, "Rango de [1 - 6]");
                totMensajes.SetToolTip(nudConLodAct, "Rango de [3 - 5]");
                totMensajes.SetToolTip(nudTotLod, "Rango de [4 - 6]");
                totMensajes.SetToolTip(nudDBOEfl, "Rango de [0 - 75]");
                totMensajes.SetToolTip(nudSolSus, "Rango de [0 - 75]");
                totMensajes.SetToolTip(nudDBOEli, "Rango de [25 - 35]");
                totMensajes.SetToolTip(nudSolEli, "Rango de [65 - 75]");
                totMensajes.SetToolTip(nudFraSolSus, "Rango de [60 - 70]");
                totMensajes.SetToolTip(nudFraVolAre, "Rango de [8 - 12]");
                totMensajes.SetToolTip(nudFraVolSol, "Rango de [80 - 90]");
                totMensajes.SetToolTip(nudSolSusLiqMez, "Rango de [2000 - 6000]");
                totMensajes.SetToolTip(nudFraVolSus, "Rango de [0.75 - 0.85]");
                totMensajes.SetToolTip(nudYObs, "Rango de [0.3000 - 0.3300]");
                totMensajes.SetToolTip(nudDBOSolEfl, "Rango de [5 - 20]");
                totMensajes.SetToolTip(nudConLod, "Rango de [3 - 6]");
                totMensajes.SetToolTip(numRecSol, "Rango de [85 - 95]");
                totMensajes.SetToolTip(numPesEspEsp, "Rango de [0.90 - 1.10]");
                totMensajes.SetToolTip(nudTieRet, "Rango de [8 - 15]");
                totMensajes.SetToolTip(nudDesSol, "Rango de [40 - 60]");
                totMensajes.SetToolTip(nudDBOSob, "Rango de [4000 - 6000]");
                totMensajes.SetToolTip(nudSolTot, "Rango de [4000 - 6000]");
                totMensajes.SetToolTip(nudSolTotLod, "Rango de [40000 - 60000]");
                totMensajes.SetToolTip(nudTorLod, "Rango de [15 - 25]");
                totMensajes.SetToolTip(nudCapSol, "Rango de [90 - 95]");
                #endregion

                // Subtracting a tenth leaves 90 % of the value, kept in decimal so there is no
                // binary rounding. For example, 250 gives 250 - 25.0 = 225.0, and 333 gives 333 -
                // 33.3 = 299.7.
                decimal iSolSus = nudAflSolSus.Value - (nudAflSolSus.Value * 0.1m);
                // "#,#0.0" always shows one decimal place and groups thousands with the current
                // culture's separators, because no format provider is passed. For example, 900
                // becomes "900.0" and 1000 becomes "1,000.0" under an English culture.
                string formatSolSus = String.Format("{0:#,#0.0}", iSolSus);
                // The value is written once, at load. Later changes to nudAflSolSus do not update
                // txtSolSusDes through this handler.
                this.txtSolSusDes.Text = formatSolSus;
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, with an OK button and the error icon; the
                // form stays open with whatever was set before the failure.
                MessageBox.Show(ex.Message, "Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }

        #region " Botones "

        /// <summary>
        /// Moves the caret back to the first input, txtCauMed, so a new set of values can be typed;
        /// it clears nothing.
        /// </summary>
        private void btnNuevoCalculo_Click(object sender, System.EventArgs e)
        {
            // Focus returns false and does nothing if txtCauMed cannot take focus, for example
            // when it is hidden or disabled. The return value is ignored here.
            this.txtCauMed.Focus();
        }
        #endregion

        #region " Metodos "

        /// <summary>
        /// Passing true locks all inputs and false unlocks them. It covers txtCauMed and every one
        /// of the 28 NumericUpDown fields the form declares, so any new input control has to be
        /// added here to be locked along with the rest.
        /// </summary>
        private void BloqueaDatos(bool bandera)
        {
            // A read-only TextBox blocks typing by the user, but code can still set its Text.
            txtCauMed.ReadOnly = bandera;
            // For a NumericUpDown, ReadOnly only blocks typing in its text area; the up/down
            // buttons and arrow keys can still change Value.
            nudDBOAflu.ReadOnly = bandera;
            nudAflSolSus.ReadOnly = bandera;
            nudCanAre.ReadOnly = bandera;
            nudConLodPri.ReadOnly = bandera;
            nudConLodAct.ReadOnly = bandera;
            nudTotLod.ReadOnly = bandera;
            // nudPesEsp is locked with the others even though the Load handler gives it no range
            // tooltip.
            nudPesEsp.ReadOnly = bandera;
            nudDBOEfl.ReadOnly = bandera;
            nudSolSus.ReadOnly = bandera;
            nudDBOEli.ReadOnly = bandera;
            nudSolEli.ReadOnly = bandera;
            nudFraSolSus.ReadOnly = bandera;
            nudFraVolAre.ReadOnly = bandera;
            nudFraVolSol.ReadOnly = bandera;
            nudSolSusLiqMez.ReadOnly = bandera;
            nudFraVolSus.ReadOnly = bandera;
            nudYObs.ReadOnly = bandera;
            nudDBOSolEfl.ReadOnly = bandera;
            nudConLod.ReadOnly = bandera;
            numRecSol.ReadOnly = bandera;
            numPesEspEsp.ReadOnly = bandera;
            nudTieRet.ReadOnly = bandera;
            nudDesSol.ReadOnly = bandera;
            nudDBOSob.ReadOnly = bandera;
            nudSolTot.ReadOnly = bandera;
            nudSolTotLod.ReadOnly = bandera;
            nudTorLod.ReadOnly = bandera;
            nudCapSol.ReadOnly = bandera;
        }
        #endregion
    }
}
