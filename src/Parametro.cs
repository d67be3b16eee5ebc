/*
 * Name-value pair; frmRptHojaDeRuta fills one from each Formulas.txt line.
 */
namespace AplicacionReportes
{
    public class Parametro
    {
        public string Nombre { get; set; }
        public string Valor { get; set; }
    }
}
