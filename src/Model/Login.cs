/*
 * Carries two strings, usuario and clave, as settable properties with no checks or logic.
 */
using System.Net.Mail;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;

namespace Model
{
    public class Login
    {
        public string usuario { get; set; }
        public string clave { get; set; }
    }
}
