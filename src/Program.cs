using System;
using System.Windows.Forms;

namespace AplicacionReportes
{
    static class Program
    {
        [STAThread]
        static void Main(string[] Parametros)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Requires the request word and eight more arguments; fewer throws before the
            // form opens.
            if (Parametros.Length != 0 && Parametros[0].Equals("ImprimirHojaDeRuta"))
            {
                Application.Run(new frmRptHojaDeRuta(Parametros[1], Parametros[2], Parametros[3], Parametros[4], Parametros[5], Parametros[6], Parametros[7], Parametros[8]));
            }

            // Reached when the form closes or the first argument is not the expected request.
            Application.Exit();
        }
    }
}
