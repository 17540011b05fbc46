/*
 * Drives the mass-balance form end to end: it finds controls by name, types a flow, clicks buttons
 * and reads the result text boxes. xUnit builds a new instance for each test, so each test gets a
 * fresh form, shown in the constructor and disposed afterwards. The helpers stack up: Control
 * finds a control, Pulsa clicks and collects dialogs, Calcula resets and calculates, and Converge
 * iterates. Lookup by name works because the designer copies each control field's name into its
 * Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _BalancedeMasa;
using Xunit;

// Drives the form as the user does, shown under Xvfb, through its controls.
public class PantallaTests : IDisposable
{
    private readonly frmBalancedeMasa form = new frmBalancedeMasa();

    public PantallaTests()
    {
        form.Show();
        // Pumps pending messages so the form's Load and Activated handlers have run before any
        // test reads its state.
        Application.DoEvents();
    }

    public void Dispose()
    {
        form.Dispose();
    }

    private T Control<T>(string nombre) where T : Control
    {
        // With searchAll set to true, Find also looks inside nested tab pages. Single throws when
        // the name is missing or used twice, so a renamed field fails here.
        return (T)form.Controls.Find(nombre, true).Single();
    }

    private string Texto(string nombre)
    {
        return Control<Control>(nombre).Text;
    }

    // Presses the button; each dialog it opens is closed and returned as "caption|text".
    private List<string> Pulsa(string boton)
    {
        var dialogos = new List<string>();
        // PerformClick blocks while a modal dialog runs its own message loop. This timer ticks
        // inside that loop, so every 50 ms it records and closes whatever modal forms are open.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form dialogo in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                // When the dialog type has no msgbox_text field, the ?. yields null and only
                // "caption|" is recorded.
                dialogos.Add(dialogo.Text + "|" + dialogo.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialogo));
                dialogo.Close();
            }
        };
        timer.Start();
        Control<Button>(boton).PerformClick();
        // Stops the timer once the click returns, so it cannot close dialogs opened by later
        // steps.
        timer.Stop();
        return dialogos;
    }

    private List<string> Calcula(string caudal)
    {
        // Calcular starts out hidden, and pressing "Nuevos datos" makes it visible.
        Pulsa("btnNueDat");
        Control<TextBox>("txtCauMed").Text = caudal;
        return Pulsa("btnCalcular");
    }

    // Calculates for 1000 m³/d, then iterates until "Siguiente iteración" is hidden.
    private void Converge()
    {
        Calcula("1000");
        // The cap of 10 ends a run that never converges, and no iteration may open a dialog.
        for (int i = 0; i < 10 && Control<Button>("btnSigIter").Visible; i++)
            Assert.Empty(Pulsa("btnSigIter"));
    }

    private string[] BotonesVisibles()
    {
        return new[] { "btnNueDat", "btnCalcular", "btnSigIter", "btnAyuda", "btnSalir" }.Where(b => Control<Button>(b).Visible).ToArray();
    }

    [Fact]
    public void AlIniciar_MuestraLaIntroduccionYLosBotonesIniciales()
    {
        Assert.Equal("tabIntro", Control<TabControl>("tabControl").SelectedTab.Name);
        Assert.Equal(new[] { "btnNueDat", "btnAyuda", "btnSalir" }, BotonesVisibles());
        // The default suspended solids of 100 mg/L lose 10% in the grit chamber, leaving 90.0.
        Assert.Equal("90.0", Texto("txtSolSusDes"));
    }

    [Fact]
    public void Calcular_LlenaElBalanceDeTodaLaPlanta()
    {
        Assert.Empty(Calcula("1000"));

        // 1000 m³/d × 100 mg/L ÷ 1000 = 100 kg/d.
        Assert.Equal("100.0", Texto("txtDBOAfl"));
        // 1000 m³/d × 90 mg/L ÷ 1000 = 90 kg/d, and 65% of that (the default removal) is 58.5.
        Assert.Equal("58.5", Texto("txtSolSusEli"));
        Assert.Equal("18.0", Texto("txtCanLodEsp"));
        Assert.Equal("8.5", Texto("txtRecCabPla"));
        Assert.Equal("1.7", Texto("txtDBORecFin"));
        Assert.Equal("14.8", Texto("txtSumCau"));
        Assert.Equal("25.7", Texto("txtSumDBO"));
        Assert.Equal("28.3", Texto("txtSumSol"));
    }

    [Fact]
    public void SiguienteIteracion_ConvergeCuandoTodasLasDiferenciasBajanDel5()
    {
        Converge();

        Assert.Equal("3", Texto("txtIteraciones"));
        Assert.Equal("22.1", Texto("txtSumCau"));
        Assert.Equal("36.0", Texto("txtSumDBO"));
        Assert.Equal("40.0", Texto("txtSumSol"));
        Assert.Equal(new[] { "btnNueDat", "btnAyuda", "btnSalir" }, BotonesVisibles());
        // After convergence the inputs are locked until "Nuevos datos" is pressed.
        Assert.True(Control<TextBox>("txtCauMed").ReadOnly);
        Assert.True(Control<NumericUpDown>("nudDBOAflu").ReadOnly);
        foreach (string fila in new[] { "Esp", "Sob", "Fil" })
            foreach (string columna in new[] { "Cau", "DBO", "Sol" })
                Assert.True(decimal.Parse(Texto("txtp" + fila + columna)) < 5, "txtp" + fila + columna);
    }

    [Fact]
    public void NuevosDatos_DevuelveLosValoresInicialesEditables()
    {
        Converge();

        Pulsa("btnNueDat");

        Assert.Equal(100, Control<NumericUpDown>("nudDBOAflu").Value);
        Assert.False(Control<NumericUpDown>("nudDBOAflu").ReadOnly);
        Assert.False(Control<TextBox>("txtCauMed").ReadOnly);
        Assert.Equal("", Texto("txtCauMed"));
        Assert.Equal("", Texto("txtDBOAfl"));
        Assert.Equal("", Texto("txtSumCau"));
        Assert.Equal("0", Texto("txtIteraciones"));
        Assert.Equal("tabPage1", Control<TabControl>("tabControl").SelectedTab.Name);
        Assert.Equal(new[] { "btnCalcular", "btnSigIter", "btnAyuda", "btnSalir" }, BotonesVisibles());
    }

    [Fact]
    public void CaudalMedio_SoloAceptaNumerosDesde200()
    {
        // ErrorProvider is not a Control, so Find cannot reach it and reflection reads the field
        // instead.
        var errCaptura = (ErrorProvider)typeof(frmBalancedeMasa).GetField("errCaptura", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        TextBox caudal = Control<TextBox>("txtCauMed");

        caudal.Text = "abc";
        Assert.Equal("Digito invalido (solo acepta números)", errCaptura.GetError(caudal));
        caudal.Text = "1000";
        Assert.Equal("", errCaptura.GetError(caudal));

        // A flow below 200 produces exactly one dialog, with an empty caption.
        Assert.Equal(new[] { "|El valor de caudal debe ser mayor o igual a 200" }, Calcula("150"));
    }

    [Fact]
    public void Calcular_ConLetrasEnElCaudal_MuestraElErrorSinResultados()
    {
        List<string> dialogos = Calcula("abc");

        Assert.StartsWith("Error |", Assert.Single(dialogos));
        Assert.Equal("", Texto("txtDBOAfl"));
        Assert.Equal("", Texto("txtSumCau"));
    }

    [Fact]
    public void SolidosDelAfluente_DescuentaEl10PorCientoEnElDesarenador()
    {
        Control<NumericUpDown>("nudAflSolSus").Value = 250;

        Assert.Equal("225.0", Texto("txtSolSusDes"));
    }
}
