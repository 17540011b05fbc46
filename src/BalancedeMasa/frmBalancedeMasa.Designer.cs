using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace _BalancedeMasa
{
    public partial class frmBalancedeMasa
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errCaptura = new ErrorProvider(this.components);
            this.totMensajes = new ToolTip(this.components);
            this.helpProvider1 = new HelpProvider();
            this.components.Add(this.helpProvider1);
            this.SuspendLayout();

            this.tabControl = new TabControl { Dock = DockStyle.Top, Height = 500 };
            this.tabControl.TabPages.AddRange(new[] {
                tabIntro = new TabPage("Introducción"), tabPage1 = new TabPage("Datos"), tabPage2 = new TabPage("Afluente"),
                tabPage3 = new TabPage("Sedimentador primario"), tabPage4 = new TabPage("Sólidos volátiles"),
                tabPage5 = new TabPage("Lodos activados"), tabPage6 = new TabPage("Espesador"), tabPage7 = new TabPage("Digestor"),
                tabPage8 = new TabPage("Balance del digestor"), tabPage9 = new TabPage("Filtro banda"), tabPage10 = new TabPage("Recirculación") });

            // 0. Introducción
            this.label194 = new Label { Text = "Balance de doble masa en una planta de tratamiento de aguas residuales\n(caudales, líquido, sólido)", Font = new Font(Font.FontFamily, 14, FontStyle.Bold), Location = new Point(20, 20), Size = new Size(940, 60) };
            this.picPTAR = new PictureBox { Location = new Point(20, 90), Size = new Size(940, 360), SizeMode = PictureBoxSizeMode.Zoom };
            this.tabIntro.Controls.AddRange(new Control[] { label194, picPTAR });

            // 1. Datos
            txtCauMed = Campo(tabPage1, 0, "Caudal medio (m³/d)", new TextBox());
            nudDBOAflu = Campo(tabPage1, 1, "DBO del afluente (mg/L)", Nud(100, 1000, 100, 1, nudDBOAflu_ValueChanged));
            nudAflSolSus = Campo(tabPage1, 2, "Sólidos suspendidos del afluente (mg/L)", Nud(100, 1000, 100, 1, nudAflSolSus_ValueChanged));
            txtSolSusDes = Campo(tabPage1, 3, "SS después del desarenador (mg/L)", Resultado());
            nudCanAre = Campo(tabPage1, 4, "Cantidad de arena (m³/10³ m³)", Nud(0.0075m, 0.090m, 0.0075m, 4, nudCanAre_ValueChanged));
            nudConLodPri = Campo(tabPage1, 5, "Concentración del lodo primario (%)", Nud(1, 6, 1, 0, nudConLodPri_ValueChanged));
            nudConLodAct = Campo(tabPage1, 6, "Concentración del lodo activado (%)", Nud(3, 5, 3, 0, nudConLodAct_ValueChanged));
            nudTotLod = Campo(tabPage1, 7, "Sólidos totales del lodo (%)", Nud(4, 6, 4, 0, nudTotLod_ValueChanged));
            nudPesEsp = Campo(tabPage1, 8, "Peso específico del lodo", Nud(0, 100, 1, 2, nudPesEsp_ValueChanged));
            nudDBOEfl = Campo(tabPage1, 9, "DBO del efluente (mg/L)", Nud(0, 75, 10, 0, nudDBOEfl_ValueChanged));
            nudSolSus = Campo(tabPage1, 10, "SS del efluente (mg/L)", Nud(0, 75, 10, 0, nudSolSus_ValueChanged));

            // 2. Afluente
            txtDBOAfl = Campo(tabPage2, 0, "DBO del afluente (kg/d)", Resultado());
            txtSolSusAfl = Campo(tabPage2, 1, "SS del afluente (kg/d)", Resultado());
            txtSolSusAflDes = Campo(tabPage2, 2, "SS después del desarenador (kg/d)", Resultado());

            // 3. Sedimentador primario
            nudDBOEli = Campo(tabPage3, 0, "DBO eliminada (%)", Nud(25, 35, 25, 0, nudDBOEli_ValueChanged));
            txtDBOEli = Campo(tabPage3, 1, "DBO eliminada (kg/d)", Resultado());
            txtDBOSec = Campo(tabPage3, 2, "DBO al tratamiento secundario (kg/d)", Resultado());
            nudSolEli = Campo(tabPage3, 3, "SS eliminados (%)", Nud(65, 75, 65, 0, nudSolEli_ValueChanged));
            txtSolSusEli = Campo(tabPage3, 4, "SS eliminados (kg/d)", Resultado());
            txtSolSusSec = Campo(tabPage3, 5, "SS al tratamiento secundario (kg/d)", Resultado());

            // 4. Sólidos volátiles
            nudFraSolSus = Campo(tabPage4, 0, "Fracción volátil de los SS del afluente (%)", Nud(60, 70, 60, 0, nudFraSolSus_ValueChanged));
            nudFraVolAre = Campo(tabPage4, 1, "Fracción volátil de la arena (%)", Nud(8, 12, 8, 0, nudFraVolAre_ValueChanged));
            nudFraVolSol = Campo(tabPage4, 2, "Fracción volátil de los SS al secundario (%)", Nud(80, 90, 80, 0, nudFraVolSol_ValueChanged));
            txtSolSusVolAflu = Campo(tabPage4, 3, "SSV del afluente (kg/d)", Resultado());
            txtSolSusVolEli = Campo(tabPage4, 4, "SSV eliminados con la arena (kg/d)", Resultado());
            SolSusVolSec = Campo(tabPage4, 5, "SSV al secundario (kg/d)", Resultado());
            txtSolSusLod = Campo(tabPage4, 6, "SSV del lodo primario (kg/d)", Resultado());
            txtFracVol = Campo(tabPage4, 7, "Fracción volátil del lodo primario (%)", Resultado());

            // 5. Lodos activados
            nudSolSusLiqMez = Campo(tabPage5, 0, "SS del licor mezclado (mg/L)", Nud(2000, 6000, 2000, 0, nudSolSusLiqMez_ValueChanged));
            nudFraVolSus = Campo(tabPage5, 1, "Fracción volátil del licor mezclado", Nud(0.75m, 0.85m, 0.75m, 2, nudFraVolSus_ValueChanged));
            nudYObs = Campo(tabPage5, 2, "Rendimiento observado Yobs", Nud(0.3m, 0.33m, 0.3m, 4, nudYObs_ValueChanged));
            nudDBOSolEfl = Campo(tabPage5, 3, "DBO soluble del efluente (mg/L)", Nud(5, 20, 5, 0, nudDBOSolEfl_ValueChanged));
            txtConDBOSec = Campo(tabPage5, 4, "DBO al secundario (mg/L)", Resultado());
            txtDBOTotEfl = Campo(tabPage5, 5, "DBO del efluente (kg/d)", Resultado());
            txtSolSusTotEfl = Campo(tabPage5, 6, "SS del efluente (kg/d)", Resultado());
            txtMasSolVol = Campo(tabPage5, 7, "Sólidos volátiles producidos (kg/d)", Resultado());

            // 6. Espesador
            txtSolVolPur = Campo(tabPage6, 0, "Sólidos totales producidos (kg/d)", Resultado());
            txtCanLodEsp = Campo(tabPage6, 1, "Lodo purgado al espesador (kg/d)", Resultado());
            txtCauLodPur = Campo(tabPage6, 2, "Caudal de lodo purgado (m³/d)", Resultado());
            nudConLod = Campo(tabPage6, 3, "Concentración del lodo espesado (%)", Nud(3, 6, 3, 0, nudConLod_ValueChanged));
            numRecSol = Campo(tabPage6, 4, "Recuperación de sólidos (%)", Nud(85, 95, 85, 0, numRecSol_ValueChanged));
            numPesEspEsp = Campo(tabPage6, 5, "Peso específico del lodo espesado", Nud(0.9m, 1.1m, 0.9m, 2, numPesEspEsp_ValueChanged));
            txtCauLodEsp = Campo(tabPage6, 6, "Caudal de lodo espesado (m³/d)", Resultado());
            txtRecCabPla = Campo(tabPage6, 7, "Caudal recirculado a cabeza de planta (m³/d)", Resultado());
            txtSolSusAli = Campo(tabPage6, 8, "SS al digestor (kg/d)", Resultado());
            txtSolSusRec = Campo(tabPage6, 9, "SS recirculados (kg/d)", Resultado());
            txtDBORec = Campo(tabPage6, 12, "SS del recirculado (mg/L)", Resultado());
            txtDBOSolSus = Campo(tabPage6, 13, "DBO de los SS (mg/L)", Resultado());
            txtConDBOTot = Campo(tabPage6, 14, "DBO total del recirculado (mg/L)", Resultado());
            txtDBORecFin = Campo(tabPage6, 15, "DBO recirculada (kg/d)", Resultado());

            // 7. Digestor
            nudTieRet = Campo(tabPage7, 0, "Tiempo de retención (d)", Nud(8, 15, 8, 0, nudTieRet_ValueChanged));
            nudDesSol = Campo(tabPage7, 1, "Destrucción de sólidos volátiles (%)", Nud(40, 60, 40, 0, nudDesSol_ValueChanged));
            nudDBOSob = Campo(tabPage7, 2, "DBO del sobrenadante (mg/L)", Nud(4000, 6000, 4000, 0, nudDBOSob_ValueChanged));
            nudSolTot = Campo(tabPage7, 3, "SS del sobrenadante (mg/L)", Nud(4000, 6000, 4000, 0, nudSolTot_ValueChanged));
            nudSolTotLod = Campo(tabPage7, 4, "Sólidos del lodo digerido (mg/L)", Nud(40000, 60000, 40000, 0, nudSolTotLod_ValueChanged));
            txtDBOSob = Campo(tabPage7, 5, "DBO del sobrenadante (%)", Resultado());
            txtSolTot = Campo(tabPage7, 6, "SS del sobrenadante (%)", Resultado());
            txtSolTotLod = Campo(tabPage7, 7, "Sólidos del lodo digerido (%)", Resultado());
            txtSolTotEli = Campo(tabPage7, 8, "Sólidos al digestor (kg/d)", Resultado());
            txtCauTot = Campo(tabPage7, 9, "Caudal de lodo al digestor (m³/d)", Resultado());
            txtSolVolTot = Campo(tabPage7, 10, "Sólidos volátiles al digestor (kg/d)", Resultado());
            txtPorSolVol = Campo(tabPage7, 12, "Sólidos volátiles (%)", Resultado());
            txtSolVolDes = Campo(tabPage7, 13, "Sólidos volátiles destruidos (kg/d)", Resultado());
            txtCauMasDig = Campo(tabPage7, 14, "Lodo primario (kg/d)", Resultado());
            txtPurLodAct = Campo(tabPage7, 15, "Lodo activado (kg/d)", Resultado());
            txtCauMasTot = Campo(tabPage7, 16, "Lodo total al digestor (kg/d)", Resultado());
            txtSolFij = Campo(tabPage7, 17, "Sólidos fijos (kg/d)", Resultado());
            txtSolTotLodDig = Campo(tabPage7, 18, "Sólidos del lodo digerido (kg/d)", Resultado());
            txtProdGas = Campo(tabPage7, 19, "Producción de gas (m³/kg SSV destruidos)", Resultado());
            txtDenGas = Campo(tabPage7, 20, "Densidad relativa del gas", Resultado());
            txtPesVolAir = Campo(tabPage7, 21, "Peso volumétrico del aire (kg/m³)", Resultado());

            // 8. Balance del digestor
            txtProGas = Campo(tabPage8, 0, "Gas producido (kg/d)", Resultado());
            txtrAli = Campo(tabPage8, 1, "Entrada (kg/d)", Resultado());
            txtrPer = Campo(tabPage8, 2, "Gas (kg/d)", Resultado());
            txtrSal = Campo(tabPage8, 3, "Salida (kg/d)", Resultado());
            txtDisCauSob = Campo(tabPage8, 4, "Sólidos en el sobrenadante (kg/d)", Resultado());
            txtSolDig = Campo(tabPage8, 5, "Sólidos en el lodo digerido (kg/d)", Resultado());
            txtCauSob = Campo(tabPage8, 6, "Caudal de sobrenadante (m³/d)", Resultado());
            txtCauLodDig = Campo(tabPage8, 7, "Caudal de lodo digerido (m³/d)", Resultado());
            txtCauRecCab = Campo(tabPage8, 8, "Caudal recirculado (m³/d)", Resultado());
            txtCauRecDBO = Campo(tabPage8, 9, "DBO recirculada (kg/d)", Resultado());
            txtCauRecSol = Campo(tabPage8, 10, "SS recirculados (kg/d)", Resultado());

            // 9. Filtro banda
            nudCapSol = Campo(tabPage9, 0, "Captura de sólidos (%)", Nud(90, 95, 90, 0, nudCapSol_ValueChanged));
            nudTorLod = Campo(tabPage9, 1, "Sólidos en la torta (%)", Nud(15, 25, 15, 0, nudTorLod_ValueChanged));
            txtDenRelLod = Campo(tabPage9, 2, "Densidad relativa de la torta", Resultado());
            txtDBOFilLod = Campo(tabPage9, 3, "DBO del filtrado (mg/L)", Resultado());
            txtSolTor = Campo(tabPage9, 4, "Sólidos en la torta (kg/d)", Resultado());
            txtVolTor = Campo(tabPage9, 5, "Volumen de torta (m³/d)", Resultado());
            txtCauFil = Campo(tabPage9, 6, "Caudal de filtrado (m³/d)", Resultado());
            txtDBOFil = Campo(tabPage9, 7, "DBO del filtrado (kg/d)", Resultado());
            txtSolSusFil = Campo(tabPage9, 8, "SS del filtrado (kg/d)", Resultado());

            // 10. Recirculación: filas Espesador, Sobrenadante, Filtrado, Suma; columnas Caudal, DBO, SS y sus diferencias
            TextBox[,] tabla = {
                { txtEspCau = Resultado(), txtEspDBO = Resultado(), txtEspSol = Resultado(), txtpEspCau = Resultado(), txtpEspDBO = Resultado(), txtpEspSol = Resultado() },
                { txtSobCau = Resultado(), txtSobDBO = Resultado(), txtSobSol = Resultado(), txtpSobCau = Resultado(), txtpSobDBO = Resultado(), txtpSobSol = Resultado() },
                { txtFilCau = Resultado(), txtFilDBO = Resultado(), txtFilSol = Resultado(), txtpFilCau = Resultado(), txtpFilDBO = Resultado(), txtpFilSol = Resultado() },
                { txtSumCau = Resultado(), txtSumDBO = Resultado(), txtSumSol = Resultado(), null, null, null } };
            string[] filas = { "Espesador", "Sobrenadante", "Filtrado", "Suma" };
            string[] columnas = { "Caudal (m³/d)", "DBO (kg/d)", "SS (kg/d)" };
            tabPage10.Controls.Add(new Label { Text = "Diferencia con la iteración anterior (%)", Location = new Point(530, 14), AutoSize = true });
            for (int j = 0; j < 6; j++)
                tabPage10.Controls.Add(new Label { Text = columnas[j % 3], Location = new Point(150 + j * 120 + j / 3 * 40, 40), AutoSize = true });
            for (int i = 0; i < 4; i++)
            {
                tabPage10.Controls.Add(new Label { Text = filas[i], Location = new Point(12, 70 + i * 34), AutoSize = true });
                for (int j = 0; j < 6 && tabla[i, j] != null; j++)
                {
                    tabla[i, j].Location = new Point(150 + j * 120 + j / 3 * 40, 66 + i * 34);
                    tabla[i, j].Width = 100;
                    tabPage10.Controls.Add(tabla[i, j]);
                }
            }
            txtIteraciones = Campo(tabPage10, 6, "Iteración", Resultado());
            this.lblMsg = new Label { Location = new Point(12, 270), AutoSize = true, ForeColor = Color.Red, Visible = false };
            tabPage10.Controls.Add(lblMsg);

            // Botones debajo de las pestañas
            Button[] botones = {
                btnNueDat = new Button { Text = "Nuevos datos" }, btnCalcular = new Button { Text = "Calcular", Visible = false },
                btnSigIter = new Button { Text = "Siguiente iteración", Visible = false }, btnAyuda = new Button { Text = "Ayuda" }, btnSalir = new Button { Text = "Salir" } };
            for (int i = 0; i < botones.Length; i++)
            {
                botones[i].SetBounds(12 + i * 160, 512, 150, 30);
                this.Controls.Add(botones[i]);
            }
            this.Controls.Add(this.tabControl);

            foreach (FieldInfo campo in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (campo.GetValue(this) is Control control)
                    control.Name = campo.Name;

            this.btnNueDat.Click += new EventHandler(this.btnNueDat_Click);
            this.btnCalcular.Click += new EventHandler(this.btnCalcular_Click);
            this.btnSigIter.Click += new EventHandler(this.btnSigIter_Click);
            this.btnAyuda.Click += new EventHandler(this.btnAyuda_Click);
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            this.txtCauMed.TextChanged += new EventHandler(this.txtCauMed_TextChanged);
            this.Load += new EventHandler(this.frmBalancedeMasa_Load);
            this.Activated += new EventHandler(this.frmBalancedeMasa_Activated);
            this.KeyPress += new KeyPressEventHandler(this.frmBalancedeMasa_KeyPress);
            this.KeyDown += new KeyEventHandler(this.frmBalancedeMasa_KeyDown);

            this.ClientSize = new Size(1000, 555);
            this.KeyPreview = true;
            this.Name = "frmBalancedeMasa";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Balance de doble masa (caudales, líquido, sólido)";
            this.ResumeLayout(false);
        }

        // Leyenda y campo en la fila n de una página (12 filas por columna).
        private T Campo<T>(TabPage pagina, int n, string leyenda, T campo) where T : Control
        {
            int x = 12 + n / 12 * 490, y = 14 + n % 12 * 36;
            pagina.Controls.Add(new Label { Text = leyenda, Location = new Point(x, y + 3), Size = new Size(330, 20) });
            campo.SetBounds(x + 335, y, 130, campo.Height);
            pagina.Controls.Add(campo);
            return campo;
        }

        private static TextBox Resultado()
        {
            return new TextBox { ReadOnly = true };
        }

        private static NumericUpDown Nud(decimal minimo, decimal maximo, decimal valor, int decimales, EventHandler alCambiar)
        {
            NumericUpDown nud = new NumericUpDown { Maximum = maximo, Minimum = minimo, Value = valor, DecimalPlaces = decimales, Increment = Math.Min(1, (maximo - minimo) / 10) };
            nud.ValueChanged += alCambiar;
            return nud;
        }
    }
}
