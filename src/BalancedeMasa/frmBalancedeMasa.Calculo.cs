/*
 * Runs an iterative mass balance on one Windows Forms window. btnCalcular_Click reads the flow
 * text and the numeric inputs, derives a long chain of loads and flows, and ends with flow, DBO
 * and solids totals for three groups (Esp, Sob, Fil). btnSigIter_Click adds those totals to the
 * first iteration's flow and loads and feeds the new concentrations back into the inputs. It then
 * reruns the calculation and compares each of the nine group values with the previous row of the
 * datos array until all change by less than 5 percent. The counter fil, the saved first-iteration
 * values and the last percentage changes are form fields shared by these handlers, and
 * btnNueDat_Click resets them together with default inputs.
 */
using System;
using System.Windows.Forms;

namespace _BalancedeMasa
{
    public partial class frmBalancedeMasa : Form
    {
        /// <summary>
        /// Each result is formatted to one decimal with group separators, written to a text box,
        /// and then parsed back from that text by later steps, so every downstream value uses the
        /// rounded figure. Because most lines read boxes filled a few lines earlier, the order of
        /// the steps must be kept. The worked numbers below assume the btnNueDat_Click defaults and
        /// a flow of 1000.
        /// </summary>
        void btnCalcular_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled until txtCauMed_TextChanged or one of the ValueChanged
                // handlers below enables it again.
                btnCalcular.Enabled = false;
                // Convert.ToDecimal throws FormatException on empty or non-numeric text, and the
                // catch at the end reports it.
                if (Convert.ToDecimal(txtCauMed.Text) < 200)
                {
                    MessageBox.Show("El valor de caudal debe ser mayor o igual a 200");
                    txtCauMed.Focus();
                }
                // Load is flow times concentration divided by 1000, for example 1000 × 100 / 1000
                // = 100.0.
                decimal aux1 = Convert.ToDecimal(txtCauMed.Text) * (nudDBOAflu.Value / 1000);
                string FDBOAfl = String.Format("{0:#,#0.0}", aux1);
                txtDBOAfl.Text = FDBOAfl;
                decimal aux2 = Convert.ToDecimal(txtCauMed.Text) * (nudAflSolSus.Value / 1000);
                string FSolSusAfl = String.Format("{0:#,#0.0}", aux2);
                txtSolSusAfl.Text = FSolSusAfl;
                // This reads txtSolSusDes rather than nudAflSolSus, and that box holds 90% of
                // nudAflSolSus, so the result is 1000 × 90 / 1000 = 90.0.
                decimal aux3 = Convert.ToDecimal(txtCauMed.Text) * (Convert.ToDecimal(txtSolSusDes.Text) / 1000);
                string FSolSusAflDes = String.Format("{0:#,#0.0}", aux3);
                txtSolSusAflDes.Text = FSolSusAflDes;
                // 25% of 100.0 gives 25.0 removed, and the next step leaves 75.0.
                decimal aux4 = Convert.ToDecimal(txtDBOAfl.Text) * (nudDBOEli.Value / 100);
                string FDBOEli = String.Format("{0:#,#0.0}", aux4);
                txtDBOEli.Text = FDBOEli;
                decimal aux5 = Convert.ToDecimal(txtDBOAfl.Text) - Convert.ToDecimal(txtDBOEli.Text);
                string FDBOSec = String.Format("{0:#,#0.0}", aux5);
                txtDBOSec.Text = FDBOSec;
                // 65% of 90.0 gives 58.5 removed, and the next step leaves 31.5.
                decimal aux6 = Convert.ToDecimal(txtSolSusAflDes.Text) * (nudSolEli.Value / 100);
                string FSolSusEli = String.Format("{0:#,#0.0}", aux6);
                txtSolSusEli.Text = FSolSusEli;
                decimal aux7 = Convert.ToDecimal(txtSolSusAflDes.Text) - Convert.ToDecimal(txtSolSusEli.Text);
                string FSolSusSec = String.Format("{0:#,#0.0}", aux7);
                txtSolSusSec.Text = FSolSusSec;
                decimal aux8 = Convert.ToDecimal(txtSolSusAfl.Text) * (nudFraSolSus.Value / 100);
                string FSolSusVolAflu = String.Format("{0:#,#0.0}", aux8);
                txtSolSusVolAflu.Text = FSolSusVolAflu;
                // (100.0 − 90.0) × 8% = 0.8.
                decimal aux9 = (Convert.ToDecimal(txtSolSusAfl.Text) - Convert.ToDecimal(txtSolSusAflDes.Text)) * (nudFraVolAre.Value / 100);
                string FSolSusVolEli = String.Format("{0:#,#0.0}", aux9);
                txtSolSusVolEli.Text = FSolSusVolEli;
                decimal aux10 = Convert.ToDecimal(txtSolSusSec.Text) * (nudFraVolSol.Value / 100);
                string FSolSusVolSec = String.Format("{0:#,#0.0}", aux10);
                SolSusVolSec.Text = FSolSusVolSec;
                // 60.0 − 0.8 − 25.2 = 34.0.
                decimal aux11 = Convert.ToDecimal(txtSolSusVolAflu.Text) - Convert.ToDecimal(txtSolSusVolEli.Text) - Convert.ToDecimal(SolSusVolSec.Text);
                string FSolSusLod = String.Format("{0:#,#0.0}", aux11);
                txtSolSusLod.Text = FSolSusLod;
                // A SolSusEli of 0.0 throws DivideByZeroException, which the catch handles; with
                // the defaults 34.0 / 58.5 × 100 gives 58.1.
                decimal aux12 = Convert.ToDecimal(txtSolSusLod.Text) / Convert.ToDecimal(txtSolSusEli.Text) * 100;
                string FracVol = String.Format("{0:#,#0.0}", aux12);
                txtFracVol.Text = FracVol;
                // Converts the load back to a concentration: 75.0 × 1000 / 1000 = 75.0.
                decimal aux13 = Convert.ToDecimal(txtDBOSec.Text) * 1000 / Convert.ToDecimal(txtCauMed.Text);
                string FconDBOSec = String.Format("{0:#,#0.0}", aux13);
                txtConDBOSec.Text = FconDBOSec;
                decimal aux14 = Convert.ToDecimal(txtCauMed.Text) * nudDBOEfl.Value / 1000;
                string FDBOTotEfl = String.Format("{0:#,#0.0}", aux14);
                txtDBOTotEfl.Text = FDBOTotEfl;
                decimal aux15 = Convert.ToDecimal(txtCauMed.Text) * nudSolSus.Value / 1000;
                string FSolSusTotEfl = String.Format("{0:#,#0.0}", aux15);
                txtSolSusTotEfl.Text = FSolSusTotEfl;
                // 0.3 × 1000 × (75.0 − 5) / 1000 = 21.0.
                decimal aux16 = nudYObs.Value * Convert.ToDecimal(txtCauMed.Text) * (Convert.ToDecimal(txtConDBOSec.Text) - nudDBOSolEfl.Value) / 1000;
                string FmaSolVol = String.Format("{0:#,#0.0}", aux16);
                txtMasSolVol.Text = FmaSolVol;
                decimal aux17 = Convert.ToDecimal(txtMasSolVol.Text) / nudFraVolSus.Value;
                string FSolVolPur = String.Format("{0:#,#0.0}", aux17);
                txtSolVolPur.Text = FSolVolPur;
                decimal aux18 = Convert.ToDecimal(txtSolVolPur.Text) - Convert.ToDecimal(txtSolSusTotEfl.Text);
                string FcanLodEsp = String.Format("{0:#,#0.0}", aux18);
                txtCanLodEsp.Text = FcanLodEsp;
                // 18.0 × 1000 / 2000 = 9.0.
                decimal aux19 = Convert.ToDecimal(txtCanLodEsp.Text) * 1000 / nudSolSusLiqMez.Value;
                string FcauLodPur = String.Format("{0:#,#0.0}", aux19);
                txtCauLodPur.Text = FcauLodPur;
                decimal aux20 = Convert.ToDecimal(txtCanLodEsp.Text) * (numRecSol.Value / 100) / (1000 * (nudConLod.Value / 100));
                string FCauLodEsp = String.Format("{0:#,#0.0}", aux20);
                txtCauLodEsp.Text = FCauLodEsp;
                decimal aux21 = Convert.ToDecimal(txtCauLodPur.Text) - Convert.ToDecimal(txtCauLodEsp.Text);
                string FRecCabPla = String.Format("{0:#,#0.0}", aux21);
                txtRecCabPla.Text = FRecCabPla;
                decimal aux22 = Convert.ToDecimal(txtCanLodEsp.Text) * (numRecSol.Value / 100);
                string FSolSusAli = String.Format("{0:#,#0.0}", aux22);
                txtSolSusAli.Text = FSolSusAli;
                decimal aux23 = Convert.ToDecimal(txtCanLodEsp.Text) - Convert.ToDecimal(txtSolSusAli.Text);
                string FSolSusRec = String.Format("{0:#,#0.0}", aux23);
                txtSolSusRec.Text = FSolSusRec;
                // 2.7 × 1000 / 8.5 = 317.647, stored as 317.6.
                decimal aux24 = Convert.ToDecimal(txtSolSusRec.Text) * 1000 / Convert.ToDecimal(txtRecCabPla.Text);
                string FDBORec = String.Format("{0:#,#0.0}", aux24);
                txtDBORec.Text = FDBORec;
                decimal aux25 = Convert.ToDecimal(txtDBORec.Text) * 0.65m * 1.42m * 0.68m;
                string FDBOSolSus = String.Format("{0:#,#0.0}", aux25);
                txtDBOSolSus.Text = FDBOSolSus;
                decimal aux26 = Convert.ToDecimal(txtDBOSolSus.Text) + nudDBOSolEfl.Value;
                string FconDBOTot = String.Format("{0:#,#0.0}", aux26);
                txtConDBOTot.Text = FconDBOTot;
                decimal aux27 = Convert.ToDecimal(txtConDBOTot.Text) * Convert.ToDecimal(txtRecCabPla.Text) / 1000;
                string FDBORecFin = String.Format("{0:#,#0.0}", aux27);
                txtDBORecFin.Text = FDBORecFin;
                decimal aux28 = nudDBOSob.Value / 10000;
                string FDBOSob = String.Format("{0:#,#0.0}", aux28);
                txtDBOSob.Text = FDBOSob;
                decimal aux29 = nudSolTot.Value / 10000;
                string FSolTot = String.Format("{0:#,#0.0}", aux29);
                txtSolTot.Text = FSolTot;
                decimal aux30 = nudSolTotLod.Value / 10000;
                string FSolTotLod = String.Format("{0:#,#0.0}", aux30);
                txtSolTotLod.Text = FSolTotLod;
                decimal aux31 = Convert.ToDecimal(txtSolSusEli.Text) + Convert.ToDecimal(txtSolSusAli.Text);
                string FSolTotEli = String.Format("{0:#,#0.0}", aux31);
                txtSolTotEli.Text = FSolTotEli;
                // 58.5 / (1% × 1000) + 15.3 / (3% × 1000) = 5.85 + 0.51 = 6.36, shown as 6.4.
                decimal aux32 = Convert.ToDecimal(txtSolSusEli.Text) / (nudConLodPri.Value / 100 * 1000) + Convert.ToDecimal(txtSolSusAli.Text) / (nudConLodAct.Value / 100 * 1000);
                string FCauTot = String.Format("{0:#,#0.0}", aux32);
                txtCauTot.Text = FCauTot;
                // txtFracVol is a percentage and is divided by 100, while nudFraVolSus is used
                // directly as a fraction: 0.581 × 58.5 + 0.75 × 15.3 ≈ 45.5.
                decimal aux33 = Convert.ToDecimal(txtFracVol.Text) / 100 * Convert.ToDecimal(txtSolSusEli.Text) + nudFraVolSus.Value * Convert.ToDecimal(txtSolSusAli.Text);
                string FSolVolTot = String.Format("{0:#,#0.0}", aux33);
                txtSolVolTot.Text = FSolVolTot;
                decimal aux34 = Convert.ToDecimal(txtSolVolTot.Text) / Convert.ToDecimal(txtSolTotEli.Text) * 100;
                string FporSolVol = String.Format("{0:#,#0.0}", aux34);
                txtPorSolVol.Text = FporSolVol;
                decimal aux35 = nudDesSol.Value / 100 * Convert.ToDecimal(txtSolVolTot.Text);
                string SolVolDes = String.Format("{0:#,#0.0}", aux35);
                txtSolVolDes.Text = SolVolDes;
                decimal aux36 = Convert.ToDecimal(txtSolSusEli.Text) / (nudConLodPri.Value / 100);
                string FCauMasDig = String.Format("{0:#,#0.0}", aux36);
                txtCauMasDig.Text = FCauMasDig;
                decimal aux37 = Convert.ToDecimal(txtSolSusAli.Text) / (nudConLod.Value / 100);
                string FPurLodAct = String.Format("{0:#,#0.0}", aux37);
                txtPurLodAct.Text = FPurLodAct;
                decimal aux38 = Convert.ToDecimal(txtCauMasDig.Text) + Convert.ToDecimal(txtPurLodAct.Text);
                string FCauMasTot = String.Format("{0:#,#0.0}", aux38);
                txtCauMasTot.Text = FCauMasTot;
                decimal aux39 = Convert.ToDecimal(txtSolTotEli.Text) - Convert.ToDecimal(txtSolVolTot.Text);
                string FSolFij = String.Format("{0:#,#0.0}", aux39);
                txtSolFij.Text = FSolFij;
                // The fixed solids 73.8 − 45.5 = 28.3 plus 40% of 45.5 (18.2) gives 46.5.
                decimal aux40 = Convert.ToDecimal(txtSolFij.Text) + nudDesSol.Value / 100 * Convert.ToDecimal(txtSolVolTot.Text);
                string FSolTotLodDig = String.Format("{0:#,#0.0}", aux40);
                txtSolTotLodDig.Text = FSolTotLodDig;
                // This is a product of five factors: 1.12 × 0.4 × 45.5 × 0.86 × 1.202 ≈ 21.07,
                // shown as 21.1.
                decimal aux41 = Convert.ToDecimal(txtProdGas.Text) * (nudDesSol.Value / 100) * Convert.ToDecimal(txtSolVolTot.Text) * Convert.ToDecimal(txtDenGas.Text) * Convert.ToDecimal(txtPesVolAir.Text);
                string FProGas = String.Format("{0:#,#0.0}", aux41);
                txtProGas.Text = FProGas;
                // The rAli and rPer boxes copy earlier results so that rSal = 6360.0 − 21.1 =
                // 6338.9.
                txtrAli.Text = txtCauMasTot.Text;
                txtrPer.Text = txtProGas.Text;
                decimal aux42 = Convert.ToDecimal(txtrAli.Text) - Convert.ToDecimal(txtrPer.Text);
                string Frsal = String.Format("{0:#,#0.0}", aux42);
                txtrSal.Text = Frsal;
                // The split is solved as (rSal − t3) / (t2 − t4), where t2 and t4 are reciprocals
                // of the two solids fractions. With the defaults, t2 = 250, t4 = 25 and t3 = 46.5
                // / 0.04 = 1162.5, so (6338.9 − 1162.5) / 225 ≈ 23.0. Equal txtSolTot and
                // txtSolTotLod values make the denominator zero and throw.
                decimal t2 = 1 / (Convert.ToDecimal(txtSolTot.Text) / 100);
                decimal t3 = Convert.ToDecimal(txtSolTotLodDig.Text) / (Convert.ToDecimal(txtSolTotLod.Text) / 100);
                decimal t4 = 1 / (Convert.ToDecimal(txtSolTotLod.Text) / 100);
                decimal denominador = t2 - t4;
                decimal t1 = Convert.ToDecimal(txtrSal.Text) - t3;
                decimal total = t1 / denominador;
                string FDisCauSob = String.Format("{0:#,#0.0}", total);
                txtDisCauSob.Text = FDisCauSob;
                // 46.5 − 23.0 = 23.5 remains in txtSolDig.
                decimal aux43 = Convert.ToDecimal(txtSolTotLodDig.Text) - Convert.ToDecimal(txtDisCauSob.Text);
                string FSolDig = String.Format("{0:#,#0.0}", aux43);
                txtSolDig.Text = FSolDig;
                // The percentage is turned into a fraction and multiplied by 1000, so with 0.4 the
                // divisor is 4.
                decimal aux44 = Convert.ToDecimal(txtDisCauSob.Text) / (Convert.ToDecimal(txtSolTot.Text) / 100 * 1000);
                string FcauSob = String.Format("{0:#,#0.0}", aux44);
                txtCauSob.Text = FcauSob;
                decimal aux45 = Convert.ToDecimal(txtSolDig.Text) / (Convert.ToDecimal(txtSolTotLod.Text) / 100 * 1000);
                string FCauLodDig = String.Format("{0:#,#0.0}", aux45);
                txtCauLodDig.Text = FCauLodDig;
                txtCauRecCab.Text = txtCauSob.Text;
                decimal aux46 = Convert.ToDecimal(txtCauRecCab.Text) * (nudDBOSob.Value / 1000);
                string FCauRecDBO = String.Format("{0:#,#0.0}", aux46);
                txtCauRecDBO.Text = FCauRecDBO;
                decimal aux47 = Convert.ToDecimal(txtCauRecCab.Text) * (nudSolTot.Value / 1000);
                string FCauRecSol = String.Format("{0:#,#0.0}", aux47);
                txtCauRecSol.Text = FCauRecSol;
                decimal aux48 = Convert.ToDecimal(txtSolDig.Text) * (nudCapSol.Value / 100);
                string FsolTor = String.Format("{0:#,#0.0}", aux48);
                txtSolTor.Text = FsolTor;
                // A zero nudTorLod or a zero txtDenRelLod makes the divisor zero and throws.
                decimal aux49 = Convert.ToDecimal(txtSolTor.Text) / (nudTorLod.Value / 100 * 1000 * Convert.ToDecimal(txtDenRelLod.Text));
                string FvolTor = String.Format("{0:#,#0.0}", aux49);
                txtVolTor.Text = FvolTor;
                decimal aux50 = Convert.ToDecimal(txtCauLodDig.Text) - Convert.ToDecimal(txtVolTor.Text);
                string FCauFil = String.Format("{0:#,#0.0}", aux50);
                txtCauFil.Text = FCauFil;
                decimal aux51 = Convert.ToDecimal(txtDBOFilLod.Text) * (Convert.ToDecimal(txtCauFil.Text)/ 1000);
                string FDBOFil = String.Format("{0:#,#0.0}", aux51);
                txtDBOFil.Text = FDBOFil;
                decimal aux52 = Convert.ToDecimal(txtSolDig.Text) * (1-(nudCapSol.Value / 100));
                string FSolSusFil = String.Format("{0:#,#0.0}", aux52);
                txtSolSusFil.Text = FSolSusFil;
                // These lines copy the nine results into a three-by-three summary of flow, DBO and
                // solids for the Esp, Sob and Fil groups, and btnSigIter_Click reads them from
                // there.
                txtEspCau.Text = txtRecCabPla.Text;
                txtEspDBO.Text = txtDBORecFin.Text;
                txtEspSol.Text = txtSolSusRec.Text;
                txtSobCau.Text = txtCauSob.Text;
                txtSobDBO.Text = txtCauRecDBO.Text;
                txtSobSol.Text = txtCauRecSol.Text;
                txtFilCau.Text = txtCauFil.Text;
                txtFilDBO.Text = txtDBOFil.Text;
                txtFilSol.Text = txtSolSusFil.Text;
                // The three totals are what btnSigIter_Click adds back to the first-iteration flow
                // and loads.
                decimal aux53 = Convert.ToDecimal(txtEspCau.Text) + Convert.ToDecimal(txtSobCau.Text) + Convert.ToDecimal(txtFilCau.Text);
                string FsumCau = String.Format("{0:#,#0.0}", aux53);
                txtSumCau.Text = FsumCau;
                decimal aux54 = Convert.ToDecimal(txtEspDBO.Text) + Convert.ToDecimal(txtSobDBO.Text) + Convert.ToDecimal(txtFilDBO.Text);
                string FsumDBO = String.Format("{0:#,#0.0}", aux54);
                txtSumDBO.Text = FsumDBO;
                decimal aux55 = Convert.ToDecimal(txtEspSol.Text) + Convert.ToDecimal(txtSobSol.Text) + Convert.ToDecimal(txtFilSol.Text);
                string FsumSol = String.Format("{0:#,#0.0}", aux55);
                txtSumSol.Text = FsumSol;
                // Only the first calculation seeds row 1 of datos. Later rows are written by
                // btnSigIter_Click after its PerformClick, because fil is already above 1 by then.
                if (fil == 1)
                {
                    datos[1, 1] = Convert.ToDecimal(txtEspCau.Text);
                    datos[1, 2] = Convert.ToDecimal(txtEspDBO.Text);
                    datos[1, 3] = Convert.ToDecimal(txtEspSol.Text);
                    datos[1, 4] = Convert.ToDecimal(txtSobCau.Text);
                    datos[1, 5] = Convert.ToDecimal(txtSobDBO.Text);
                    datos[1, 6] = Convert.ToDecimal(txtSobSol.Text);
                    datos[1, 7] = Convert.ToDecimal(txtFilCau.Text);
                    datos[1, 8] = Convert.ToDecimal(txtFilDBO.Text);
                    datos[1, 9] = Convert.ToDecimal(txtFilSol.Text);
                }
            }
            catch (Exception ex)
            {
                // Parse, range and divide errors all land here. The reset through
                // btnNueDat.PerformClick raises Click only while btnNueDat is visible and enabled.
                MessageBox.Show(ex.Message, "Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnNueDat.PerformClick();
            }
        }
        /// <summary>
        /// This needs a prior run of btnCalcular_Click, because it reads the sum boxes and result
        /// boxes directly.
        /// </summary>
        private void btnSigIter_Click(object sender, EventArgs e)
        {
            try
            {
                // The count is shown before the increment, so the first click displays 1.
                string Fite = String.Format("{0:#,#0}", fil);
                txtIteraciones.Text = Fite;
                // The first iteration's flow and loads are saved so that every later iteration
                // adds the recycled amounts to the same base. Without this, they would be added to
                // an already enlarged flow.
                if (fil == 1)
                {                    
                    oCauMed = Convert.ToDecimal(txtCauMed.Text);
                    oDBOAfl = Convert.ToDecimal(txtDBOAfl.Text);
                    oSolSusAfl = Convert.ToDecimal(txtSolSusAfl.Text);
                }
                fil++;
                // For example, a base flow of 1000 and a SumCau of 12.3 give 1012.3.
                decimal auxCauMed = Convert.ToDecimal(txtSumCau.Text) + oCauMed;
                decimal auxDBOAfl = Convert.ToDecimal(txtSumDBO.Text) + oDBOAfl;
                decimal auxSolSusAfl = Convert.ToDecimal(txtSumSol.Text) + oSolSusAfl;
                // Assigning a value outside the control's Minimum and Maximum throws
                // ArgumentOutOfRangeException, which the catch below shows.
                nudDBOAflu.Value = auxDBOAfl * 1000 / auxCauMed;
                nudAflSolSus.Value = auxSolSusAfl * 1000 / auxCauMed;
                // Applies the same 90% rule that btnNueDat_Click uses for txtSolSusDes.
                decimal aux3 = nudAflSolSus.Value - 0.1m * nudAflSolSus.Value;
                string Fsol1 = String.Format("{0:#,#0.0}", aux3);
                txtSolSusDes.Text = Fsol1;
                string Fcaumed = String.Format("{0:#,#0.0}", auxCauMed);
                // Writing a changed flow raises txtCauMed_TextChanged, which enables btnCalcular
                // again. PerformClick raises Click only for an enabled button, so this line must
                // come before it.
                txtCauMed.Text = Fcaumed; //Almacena
                btnCalcular.PerformClick();
                // Each click fills one more row of datos, indexed by the already incremented fil.
                datos[fil, 1] = Convert.ToDecimal(txtEspCau.Text);
                datos[fil, 2] = Convert.ToDecimal(txtEspDBO.Text);
                datos[fil, 3] = Convert.ToDecimal(txtEspSol.Text);
                datos[fil, 4] = Convert.ToDecimal(txtSobCau.Text);
                datos[fil, 5] = Convert.ToDecimal(txtSobDBO.Text);
                datos[fil, 6] = Convert.ToDecimal(txtSobSol.Text);
                datos[fil, 7] = Convert.ToDecimal(txtFilCau.Text);
                datos[fil, 8] = Convert.ToDecimal(txtFilDBO.Text);
                datos[fil, 9] = Convert.ToDecimal(txtFilSol.Text);

                // Change is (new − old) / old × 100; for example, 10.4 against 10.0 gives 4.00. A
                // previous value of zero throws DivideByZeroException.
                if(fil > 1)
                {
                    EspCau = ((datos[fil, 1] - datos[fil - 1, 1]) / datos[fil - 1, 1]) * 100;
                    EspDBO = ((datos[fil, 2] - datos[fil - 1, 2]) / datos[fil - 1, 2]) * 100;
                    EspSol = ((datos[fil, 3] - datos[fil - 1, 3]) / datos[fil - 1, 3]) * 100;
                    string FpEspCau = String.Format("{0:#,#0.00}", EspCau);
                    txtpEspCau.Text = FpEspCau;
                    string FpEspDBO = String.Format("{0:#,#0.00}", EspDBO);
                    txtpEspDBO.Text = FpEspDBO;
                    string FpEspSol = String.Format("{0:#,#0.00}", EspSol);
                    txtpEspSol.Text = FpEspSol;

                    SobCau = ((datos[fil, 4] - datos[fil - 1, 4]) / datos[fil - 1, 4]) * 100;
                    SobDBO = ((datos[fil, 5] - datos[fil - 1, 5]) / datos[fil - 1, 5]) * 100;
                    SobSol = ((datos[fil, 6] - datos[fil - 1, 6]) / datos[fil - 1, 6]) * 100;
                    string FpSobCau = String.Format("{0:#,#0.00}", SobCau);
                    txtpSobCau.Text = FpSobCau;
                    string FpSobDBO = String.Format("{0:#,#0.00}", SobDBO);
                    txtpSobDBO.Text = FpSobDBO;
                    string FpSobSol = String.Format("{0:#,#0.00}", SobSol);
                    txtpSobSol.Text = FpSobSol;

                    FilCau = ((datos[fil, 7] - datos[fil - 1, 7]) / datos[fil - 1, 7]) * 100;
                    FilDBO = ((datos[fil, 8] - datos[fil - 1, 8]) / datos[fil - 1, 8]) * 100;
                    FilSol = ((datos[fil, 9] - datos[fil - 1, 9]) / datos[fil - 1, 9]) * 100;
                    string FpFilCau = String.Format("{0:#,#0.00}", FilCau);
                    txtpFilCau.Text = FpFilCau;
                    string FpFilDBO = String.Format("{0:#,#0.00}", FilDBO);
                    txtpFilDBO.Text = FpFilDBO;
                    string FpFilSol = String.Format("{0:#,#0.00}", FilSol);
                    txtpFilSol.Text = FpFilSol;

                    // A decrease in any of the nine values shows the warning, and it stays visible
                    // until btnNueDat_Click hides it.
                    if (EspCau < 0 || EspDBO < 0 || EspSol < 0 || SobCau < 0 || SobDBO < 0 || SobSol < 0 || FilCau < 0 || FilDBO < 0 || FilSol < 0)
                    {
                        this.lblMsg.Visible = true;
                        this.lblMsg.Text = "Datos incorrectos en el diseño";
                    }
                    
                    // The series converges when all nine changes are below 5 percent, and negative
                    // changes also count as below. The & operators evaluate every comparison but
                    // give the same result as &&.
                    decimal tolerancia = 5;
                    // Aqui se hace la comparacion de los datos
                    if (EspCau < tolerancia & EspDBO < tolerancia & EspSol < tolerancia & SobCau < tolerancia & SobDBO < tolerancia & SobSol < tolerancia & FilCau < tolerancia & FilDBO < tolerancia & FilSol < tolerancia)
                    {
                        // After convergence, only btnNueDat remains available to start a new
                        // series.
                        btnSigIter.Visible = false;
                        btnCalcular.Visible = false;
                        btnNueDat.Visible = true;
                    }
                }
                // BloqueaDatos receives true after each iteration, while btnNueDat_Click passes
                // false.
                this.BloqueaDatos(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }

        }
        /// <summary>
        /// Restores the starting state for a new series. Clearing txtCauMed through LimpiaTextBox
        /// raises its TextChanged, which disables btnCalcular until a flow is typed or a watched
        /// numeric value changes.
        /// </summary>
        private void btnNueDat_Click(object sender, EventArgs e)
        {
            try
            {
                this.BloqueaDatos(false);
                LimpiaTextBox(this);               
                this.lblMsg.Visible = false;
            /*DANDO FORMATO A VAR CONTROL 1*/
                nudDBOAflu.Value = 100;
            /*DANDO FORMATO A VAR CONTROL 2*/
                nudAflSolSus.Value = 100;
            /*DANDO FORMATO A VAR CONTROL 3*/
                nudCanAre.Value = 0.0075m;
            /*DANDO FORMATO A VAR CONTROL 4*/
                nudConLodPri.Value = 1;
            /*DANDO FORMATO A VAR CONTROL 5*/
                nudConLodAct.Value = 3;
            /*DANDO FORMATO A VAR CONTROL 6*/
                nudTotLod.Value = 4;
            /*DANDO FORMATO A VAR CONTROL 7*/
                nudPesEsp.Value = 1;
            /*DANDO FORMATO A VAR CONTROL 8*/
                nudDBOEfl.Value = 10;
            /*DANDO FORMATO A VAR CONTROL 9*/
                nudSolSus.Value = 10;
            /*DANDO FORMATO A VAR CONTROL 10*/
                nudDBOEli.Value = 25;
            /*DANDO FORMATO A VAR CONTROL 11*/
                nudSolEli.Value = 65;
            /*DANDO FORMATO A VAR CONTROL 12*/
                nudFraSolSus.Value = 60;
            /*DANDO FORMATO A VAR CONTROL 13*/
                nudFraVolAre.Value = 8;
            /*DANDO FORMATO A VAR CONTROL 14*/
                nudFraVolSol.Value = 80;
            /*DANDO FORMATO A VAR CONTROL 15*/
                nudSolSusLiqMez.Value = 2000;
            /*DANDO FORMATO A VAR CONTROL 16*/
                nudFraVolSus.Value = 0.75m;
            /*DANDO FORMATO A VAR CONTROL 17*/
                nudYObs.Value = 0.3m;
            /*DANDO FORMATO A VAR CONTROL 18*/
                nudDBOSolEfl.Value = 5;
            /*DANDO FORMATO A VAR CONTROL 19*/
                nudConLod.Value = 3;
            /*DANDO FORMATO A VAR CONTROL 20*/
                numRecSol.Value = 85;
            /*DANDO FORMATO A VAR CONTROL 21*/
                numPesEspEsp.Value = 0.9m;
            /*DANDO FORMATO A VAR CONTROL 22*/
                nudTieRet.Value = 8;
            /*DANDO FORMATO A VAR CONTROL 23*/
                nudDesSol.Value = 40;
            /*DANDO FORMATO A VAR CONTROL 24*/
                nudDBOSob.Value = 4000;
            /*DANDO FORMATO A VAR CONTROL 25*/
                nudSolTot.Value = 4000;
            /*DANDO FORMATO A VAR CONTROL 26*/
                nudSolTotLod.Value = 40000;
            /*DANDO FORMATO A VAR CONTROL 27*/
                nudTorLod.Value = 15;
            /*DANDO FORMATO A VAR CONTROL 28*/
                nudCapSol.Value = 90;
                // Convert.ToString formats these doubles with the current culture, which is the
                // same culture Convert.ToDecimal uses to read them back.
                txtProdGas.Text = Convert.ToString(1.12);
                txtPesVolAir.Text = Convert.ToString(1.202);
                txtDenGas.Text = Convert.ToString(0.86);
                txtDenRelLod.Text = Convert.ToString(1.06);
                txtDBOFilLod.Text = Convert.ToString(1500);
                txtpEspCau.Text = Convert.ToString(0);
                txtpEspDBO.Text = Convert.ToString(0);
                txtpEspSol.Text = Convert.ToString(0);
                txtpSobCau.Text = Convert.ToString(0);
                txtpSobDBO.Text = Convert.ToString(0);
                txtpSobSol.Text = Convert.ToString(0);
                txtpFilCau.Text = Convert.ToString(0);
                txtpFilDBO.Text = Convert.ToString(0);
                txtpFilSol.Text = Convert.ToString(0);
                txtIteraciones.Text = Convert.ToString(0);
                decimal ax = nudAflSolSus.Value - nudAflSolSus.Value * 0.1m;
                string Fsol = String.Format("{0:#,#0.0}", ax);
                txtSolSusDes.Text = Fsol;
                btnCalcular.Visible = true;
                btnNueDat.Visible = false;
                btnSigIter.Visible = true;
                // Setting fil to 1 makes the next btnCalcular_Click seed row 1. Array.Clear zeroes
                // every element of datos, whatever its rank.
                fil = 1;
                oCauMed = 0;
                oDBOAfl = 0;
                oSolSusAfl = 0;
                Array.Clear(datos, 0, datos.Length);
                EspCau = 0;
                EspDBO = 0;
                EspSol = 0;
                SobDBO = 0;
                SobCau = 0;
                SobSol = 0;
                FilCau = 0;
                FilDBO = 0;
                FilSol = 0;
                // Switches to the tab page at index 1.
                this.tabControl.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Yes ends the message loop of the current thread through ExitThread, while No leaves the
        /// form open.
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            DialogResult res = DialogResult.None;
            res = MessageBox.Show("Esta seguro de salir?", "Confirmar", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                Application.ExitThread();
            }
        }
        /// <summary>
        /// Enter, character 13, moves focus forward as Tab does.
        /// </summary>
        private void frmBalancedeMasa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals((char)13))
            {
                SendKeys.Send("{Tab}");
            }
        }
        /// <summary>
        /// Down and PageDown (Keys.Next) move focus forward, while Up and PageUp (Keys.Prior) send
        /// Shift+Tab to move it back.
        /// </summary>
        private void frmBalancedeMasa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Next)
            {
                SendKeys.Send("{Tab}");
            }
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Prior)
            {
                SendKeys.Send("+{Tab}");
            }
        }
        /// <summary>
        /// Each time the window is activated, focus returns to the flow box.
        /// </summary>
        private void frmBalancedeMasa_Activated(object sender, EventArgs e)
        {
            txtCauMed.Focus();
        }
        /// <summary>
        /// Clears only controls whose exact type is TextBox, so derived types are skipped. It
        /// recurses into any child that has controls, which reaches boxes inside containers.
        /// </summary>
        public void LimpiaTextBox(System.Windows.Forms.Control owner)
        {
            for (int i = 0; i < owner.Controls.Count; i++)
            {
                if (typeof(TextBox) == owner.Controls[i].GetType())
                {
                    ((TextBox)owner.Controls[i]).Clear();
                }
                if (owner.Controls[i].Controls.Count > 0)
                    LimpiaTextBox(owner.Controls[i]);


            }
        }
        /// <summary>
        /// Points the help provider at aAyuda and opens that help with Me as the parent control.
        /// </summary>
        private void btnAyuda_Click(object sender, EventArgs e)
        {
            helpProvider1.HelpNamespace = aAyuda;
            Help.ShowHelp(this.Me, aAyuda);
        }        
        public System.Windows.Forms.Control Me { get; set; }
        /// <summary>
        /// The pattern accepts digits with an optional point and one or two decimals, so "250.5"
        /// passes while "250.555" and "1,000" fail. The button is enabled for any non-empty text,
        /// whether or not it matches.
        /// </summary>
        private void txtCauMed_TextChanged(object sender, EventArgs e)
        {
            //validacion expresion regular
            if (!System.Text.RegularExpressions.Regex.IsMatch(txtCauMed.Text, "^[0-9]+(\\.[0-9]{1,2})?$"))
            {
                this.errCaptura.SetError(txtCauMed, "Digito invalido (solo acepta números)");
            }
            else
            {
                this.errCaptura.SetError(txtCauMed, string.Empty);
            }
            btnCalcular.Enabled = txtCauMed.Text.Length > 0;
        }
        /// <summary>
        /// A change to this value enables btnCalcular again after a calculation has disabled it.
        /// </summary>
        private void nudCanAre_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        /// <summary>
        /// Also fires when btnSigIter_Click assigns a new concentration, which helps the following
        /// PerformClick run.
        /// </summary>
        private void nudDBOAflu_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }
    }
}
