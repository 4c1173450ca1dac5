using System;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;

namespace Model
{  
    public class Enviar_correo_electronico
    {
        /// <summary>
        /// Sends the client's name, email and dni to a fixed recipient. Returns 1 on success and
        /// throws on failure, never returning any other value.
        /// </summary>
        public int Enviar_Email(Datos_Correo datos)
        {                   
                       
                //Creamos un nuevo Objeto de mensaje
                System.Net.Mail.MailMessage mmsg = new System.Net.Mail.MailMessage();

                //Direccion de correo electronico desde la que enviamos el mensaje
                mmsg.From = new System.Net.Mail.MailAddress("correo@gmail.com");

                //Añadimos una direccion de correo electronico que recibira el mensaje
                mmsg.To.Add("correo@hotmail.com");
                

                //Asunto
                mmsg.Subject = "Registro de Pago";
            // A null field is concatenated as an empty string, so the body still builds.
            string cliente = datos.nombre_cliente;
            string correo=datos.correo;
            string dni=datos.dni;

            //Cuerpo del Mensaje
            mmsg.Body = "Cliente: " + cliente + "\n" +
                           "Correo: " + correo + "\n" +
                           "Dni: " + dni;

            SmtpClient MiSmtpClient = new SmtpClient();
                    // Falls back to smtp.gmail.com when the servidor_smtp app setting is absent.
                    MiSmtpClient.Host = WebConfigurationManager.AppSettings["servidor_smtp"] ?? "smtp.gmail.com"; //Ingresar servidor de envio 
                    // With EnableSsl, SmtpClient connects in plain text and upgrades with
                    // STARTTLS, which is what port 587 expects.
                    MiSmtpClient.Port = 587;
                    MiSmtpClient.Credentials = new System.Net.NetworkCredential("correo@gmail.com", "+++++++"); //cuenta de correo electronico que sera usado para envio
                    //si el servidor utiliza SSL hay que colocar true, sino desactivarla con false
                    MiSmtpClient.EnableSsl = true;

            
            try
            {
                //Enviamos el mensaje      
                MiSmtpClient.Send(mmsg);
            }
            catch (Exception ex)//Si el mensaje no ha podido ser enviado, mostramos un mensaje de error
            {
                // Every failure is wrapped under this fixed message, with the original exception
                // kept as the inner one. The tests match on both.
                throw new Exception("No se ha podido enviar el email", ex);
            }
            finally
            {
                //Si se ha enviado o no, limpiamos la instancia del objeto cliente de correo
                MiSmtpClient.Dispose();
            }
            return 1;
        }
    }
}
