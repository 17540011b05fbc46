/*
 * Event handlers for the form's input controls, plus its Dispose override. Every input handler
 * shown sets btnCalcular.Enabled to true, so editing any input makes the calculate button usable
 * again. The handler for nudAflSolSus also computes a derived value: it reduces the input by 10
 * percent and writes the formatted result into txtSolSusDes, without waiting for the calculate
 * button. Dispose frees the designer's components container before the base Form cleans up.
 */
using System;
using System.Windows.Forms;

namespace _BalancedeMasa
{
    public partial class frmBalancedeMasa : Form
    {
        /// <summary>
        /// Runs on each change of nudAflSolSus, so txtSolSusDes always shows the reduced form of
        /// the latest value. The calculate button is enabled first, which keeps this handler
        /// consistent with the others.
        /// </summary>
        private void nudAflSolSus_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
            // Subtracts a tenth of the input, which leaves 90 percent of it. For example, 250
            // becomes 250 - 25 = 225. Decimal arithmetic keeps the result exact, with no binary
            // rounding.
            decimal result = (nudAflSolSus.Value - (nudAflSolSus.Value * 0.1m));
            // The format "#,#0.0" adds group separators and rounds to one decimal place. For
            // example, 225 shows as "225.0" and 1234.56 shows as "1,234.6". No format provider is
            // passed, so the separators follow the current culture.
            string strResult = string.Format("{0:#,#0.0}", result);
            txtSolSusDes.Text = strResult;
        }

        /// <summary>
        /// Only re-enables the button. The text is not parsed or checked here.
        /// </summary>
        private void txtPesAre_TextChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudConLodPri_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudConLodAct_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudTotLod_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudPesEsp_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudDBOEfl_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudSolSus_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudDBOEli_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudSolEli_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudFraSolSus_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudFraVolAre_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudFraVolSol_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudSolSusLiqMez_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudFraVolSus_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudYObs_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudDBOSolEfl_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudConLod_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void numRecSol_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void numPesEspEsp_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudTieRet_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudDesSol_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudDBOSob_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudSolTot_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudSolTotLod_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudTorLod_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        private void nudCapSol_ValueChanged(object sender, EventArgs e)
        {
            btnCalcular.Enabled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no container, so the null test keeps
            // Dispose from throwing. Managed parts are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, even when disposing is false, so the Form base class still releases
            // its own resources.
            base.Dispose(disposing);
        }
    }
}
