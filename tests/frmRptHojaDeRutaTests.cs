/*
 * Tests the report window by building it with Main-style arguments through Abrir. Each test first
 * writes or deletes Prueba.rpt and Formulas.txt, then checks how many message boxes appeared and
 * which lines the viewer shows. While the constructor runs, a timer closes every window titled
 * "Atención" and counts it. The tests share those files and the avisos field, so they stay in one
 * class.
 */
using AplicacionReportes;
using CrystalDecisions.Windows.Forms;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// One class, so that its tests do not write the report and Formulas.txt at the same time.
public class frmRptHojaDeRutaTests
{
    /// <summary>
    /// The number of "Atención" windows closed during the last Abrir; Abrir resets it to zero.
    /// </summary>
    private int avisos;

    /// <summary>
    /// Writes the report and Formulas.txt beside the tests (null deletes them), builds the form
    /// with the arguments as Program.Main does and closes each message box, counting it.
    /// </summary>
    private frmRptHojaDeRuta Abrir(string reporte, string formulas)
    {
        Escribir("Prueba.rpt", reporte);
        Escribir("Formulas.txt", formulas);
        avisos = 0;
        // A WinForms Timer ticks only through a message loop, so it reaches a box shown modally
        // inside the constructor, which would otherwise wait for a click.
        Timer reloj = new Timer { Interval = 50 };
        reloj.Tick += (s, e) =>
        {
            // ToList copies the matches first, because closing a form changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form aviso in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Atención").ToList())
            {
                aviso.Close();
                avisos++;
            }
        };
        reloj.Start();
        // The last three arguments reappear as the values of @xEmpresa, @xServicio and @xFecha, in
        // that order.
        frmRptHojaDeRuta form = new frmRptHojaDeRuta("Prueba.rpt", "servidor", "Rutas", "usuario", "clave", "1", "3", "2026-12-13");
        // Disposing stops the timer, so a box shown later is neither closed nor counted.
        reloj.Dispose();
        return form;
    }

    private static void Escribir(string nombre, string texto)
    {
        string ruta = Path.Combine(Application.StartupPath, nombre);
        if (texto == null)
            File.Delete(ruta);
        else
            File.WriteAllText(ruta, texto);
    }

    private static CrystalReportViewer Visor(Form form)
    {
        // Single throws unless the form has exactly one control, so the viewer must be its only
        // control.
        return (CrystalReportViewer)form.Controls.Cast<Control>().Single();
    }

    private const string Reporte = "table Rutas\nparameter @xEmpresa\nparameter @xServicio\nparameter @xFecha\nformula Chofer\nformula Movil\n";

    [Fact]
    public void MuestraElReporteConLoginParametrosYFormulas()
    {
        using (frmRptHojaDeRuta form = Abrir(Reporte, "Chofer=Juan Perez\nMovil=12\n"))
        {
            Assert.Equal(0, avisos);
            Assert.Equal("Hoja de ruta(" + Application.ProductVersion + ")", form.Text);
            Assert.NotNull(Visor(form).ReportSource);
            // The viewer lists the file name, then each field in file order; formula values are
            // quoted, so Juan Perez shows as 'Juan Perez'.
            Assert.Equal(new[] { "Prueba.rpt", "table Rutas: servidor, Rutas, usuario", "parameter @xEmpresa: 1", "parameter @xServicio: 3",
                "parameter @xFecha: 2026-12-13", "formula Chofer: 'Juan Perez'", "formula Movil: '12'" }, Visor(form).Lines);
        }
    }

    [Fact]
    public void CadaErrorMuestraUnAvisoYElVisorQuedaConLoCargado()
    {
        // A null report deletes Prueba.rpt, so loading fails: one notice, no source and no lines.
        using (frmRptHojaDeRuta form = Abrir(null, ""))
        {
            Assert.Equal(1, avisos);
            Assert.Null(Visor(form).ReportSource);
            Assert.Empty(Visor(form).Lines);
        }

        // Without @xServicio, one notice appears, @xEmpresa keeps its value and @xFecha stays
        // empty, so nothing after the failing step is applied.
        using (frmRptHojaDeRuta form = Abrir("table Rutas\nparameter @xEmpresa\nparameter @xFecha\n", ""))
        {
            Assert.Equal(1, avisos);
            Assert.Equal(new[] { "Prueba.rpt", "table Rutas: servidor, Rutas, usuario", "parameter @xEmpresa: 1", "parameter @xFecha: " }, Visor(form).Lines);
        }

        // A line without '=' and a missing Formulas.txt each give one notice and leave both
        // formulas empty, even Chofer, whose line is valid.
        foreach (string formulas in new[] { "Chofer=Juan\nMovil\n", null })
        {
            using (frmRptHojaDeRuta form = Abrir(Reporte, formulas))
            {
                Assert.Equal(1, avisos);
                Assert.Equal(new[] { "Prueba.rpt", "table Rutas: servidor, Rutas, usuario", "parameter @xEmpresa: 1", "parameter @xServicio: 3",
                    "parameter @xFecha: 2026-12-13", "formula Chofer: ", "formula Movil: " }, Visor(form).Lines);
                // Formulas.txt is closed again, so it can be written while the window is open.
                Escribir("Formulas.txt", formulas);
            }
        }

        // Program.Main opens no window for another request, or none.
        foreach (string[] argumentos in new[] { new[] { "Otra" }, new string[0] })
            typeof(frmRptHojaDeRuta).Assembly.EntryPoint.Invoke(null, new object[] { argumentos });
    }
}
