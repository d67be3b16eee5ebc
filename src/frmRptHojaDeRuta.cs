/*
 * Shows a Crystal Reports report in a viewer that fills the form. The eight-argument constructor
 * stores the connection details and three report values, then calls CargarReporte. CargarReporte
 * loads the report file, logs on its first table, sets three parameters, overwrites formula fields
 * from Formulas.txt and hands the report to the viewer. Each step catches its own exceptions and
 * shows the stack trace in a message box, so a failure in parameters or formulas still lets the
 * report reach the viewer.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace AplicacionReportes
{
    public partial class frmRptHojaDeRuta : Form
    {
        private ReportDocument reporte = new ReportDocument();
        private ConnectionInfo conexInfo = new ConnectionInfo();
        private CrystalDecisions.CrystalReports.Engine.Table tabla;
        private List<Parametro> Parametros = new List<Parametro>();
        private string NombreReporte;
        private string Fuente;
        private string Base;
        private string Usuario;
        private string Password;
        private string Empresa;
        private string Servicio;
        private string Fecha;

        /// <summary>
        /// Leaves every field null and never calls CargarReporte, so the viewer stays empty.
        /// </summary>
        public frmRptHojaDeRuta()
        {
            InitializeComponent();
        }

        public frmRptHojaDeRuta(string _nombreReporte, string _fuente, string _base, string _usuario, string _password, string _empresa, string _servicio, string _fecha)
        {
            InitializeComponent();

            NombreReporte = _nombreReporte;
            Fuente = _fuente;
            Base = _base;
            Usuario = _usuario;
            Password = _password;
            Empresa = _empresa;
            Servicio = _servicio;
            Fecha = _fecha;

            // Appends the product version in parentheses to the caption, with no space before the
            // parenthesis.
            this.Text = this.Text + "(" + Application.ProductVersion + ")";

            // The report loads inside the constructor, before Application.Run shows the form.
            CargarReporte();
        }

        private void CargarReporte()
        {
            try
            {
                // NombreReporte is relative to the executable's folder; if the file is missing
                // this throws and skips parameters, formulas and viewer binding.
                reporte.Load(Application.StartupPath + "\\" + NombreReporte);

                ParametrosHojaDeRuta();
                LeerFormulas();

                visorCR.ReportSource = reporte;
                visorCR.Zoom(1);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Ha ocurrido un error al cargar el reporte.\n" 
                    + ex.StackTrace, "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void ParametrosHojaDeRuta()
        {
            try
            {
                conexInfo.ServerName = Fuente;
                conexInfo.DatabaseName = Base;
                conexInfo.UserID = Usuario;
                conexInfo.Password = Password;

                // Only the first table gets these credentials; any other tables keep the logon
                // stored in the report.
                tabla = reporte.Database.Tables[0];
                tabla.LogOnInfo.ConnectionInfo = conexInfo;
                tabla.ApplyLogOnInfo(tabla.LogOnInfo);

                // Each name must exist in the report; an unknown name throws, and the parameters
                // after it are not set.
                reporte.ParameterFields["@xEmpresa"].CurrentValues.AddValue(Empresa);
                reporte.ParameterFields["@xServicio"].CurrentValues.AddValue(Servicio);
                reporte.ParameterFields["@xFecha"].CurrentValues.AddValue(Fecha);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Ha ocurrido un error al cargar los parámetros.\n"
                    + ex.StackTrace, "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void LeerFormulas()
        {
            try
            {
                string linea;
                string[] palabras;
                Parametro p;

                using (StreamReader fichero = new StreamReader(Application.StartupPath + "\\Formulas.txt"))
                {
                    while ((linea = fichero.ReadLine()) != null)
                    {
                        // A line without '=' makes palabras[1] throw, which stops reading and
                        // applies no formulas; with several '=' only the text up to the second one
                        // is kept, so "A=b=c" gives Valor "b".
                        palabras = linea.Split('=');
                        p = new Parametro();
                        p.Nombre = palabras[0];
                        p.Valor = palabras[1];
                        // The list is a field and is never cleared, so each call adds to what
                        // earlier calls read.
                        Parametros.Add(p);
                    }
                }

                // With no formula fields the file is still read, but nothing is applied.
                if (reporte.DataDefinition.FormulaFields.Count > 0)
                {
                    foreach (Parametro par in Parametros)
                    {
                        // Quoting makes the formula a string literal, so the line "Titulo=Ruta"
                        // sets formula Titulo to 'Ruta'; an unknown name throws and skips the
                        // remaining entries.
                        reporte.DataDefinition.FormulaFields[par.Nombre].Text = "'" + par.Valor + "'";
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Ha ocurrido un error al leer las fórmulas.\n"
                    + ex.StackTrace, "Atención", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
