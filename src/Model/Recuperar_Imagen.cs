/*
 * Carries two strings, imagen_1 and imagen_2, as settable properties with no checks or logic.
 */
using System.Net.Mail;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;

namespace Model
{
    public class Recuperar_Imagen
    {
        public string imagen_1 { get; set; }
        public string imagen_2 { get; set; }
    }
}
