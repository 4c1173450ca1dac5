/*
 * Carries client data as strings for Enviar_Email, which copies nombre_cliente, correo and dni
 * into the message body.
 */
using System.Net.Mail;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;

using Model;

namespace Model
{
    public class Datos_Correo
    {
        public string correo { get; set; }
        public string nombre_cliente { get; set; }
        public string dni { get; set; }
        /// <summary>
        /// Enviar_Email does not read this or the next two properties.
        /// </summary>
        public string nro_operacion { get; set; }
        public string tipo_servicio { get; set; }
        public string distrito { get; set; }
    }
}
